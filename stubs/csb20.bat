#!/bin/sh
# Stand-in for the install folder's build script csb20.bat (C#, .NET 2.0), which needs the Windows
# .NET Framework compiler: compiles with Mono's mcs against the 2.0 profile.
# Arguments: source, log, d (console program) or DLL (library), output path.
if [ "$3" = DLL ]; then target=library; else target=exe; fi
mcs -sdk:2 -target:$target -out:"$4" "$1" > "$2" 2>&1
