#!/bin/sh
# Stand-in for the install folder's build script vbb35.bat (.NET 3.5): .NET 3.5 runs on the 2.0
# profile, so it builds as vbb20.bat does.
exec "$(dirname "$0")/vbb20.bat" "$@"
