#!/bin/sh
# Stand-in for the install folder's build script csb35.bat (.NET 3.5): .NET 3.5 runs on the 2.0
# profile, so it builds as csb20.bat does.
exec "$(dirname "$0")/csb20.bat" "$@"
