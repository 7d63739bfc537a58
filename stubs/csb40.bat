#!/bin/sh
# Stand-in for the install folder's build script csb40.bat (C#, .NET 4.0), which needs the Windows
# .NET Framework compiler: compiles with Mono's mcs against the 4.0 profile.
# Arguments: source, log, d (console program) or DLL (library), output path.
if [ "$3" = DLL ]; then target=library; else target=exe; fi
mcs -sdk:4 -target:$target -out:"$4" "$1" > "$2" 2>&1
