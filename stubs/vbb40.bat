#!/bin/sh
# Stand-in for the install folder's build script vbb40.bat (VB, .NET 4.0), which needs the Windows
# .NET Framework compiler: compiles with the .NET SDK's Roslyn vbc against Mono's 4.0 profile.
# Arguments: source, log, d (console program) or DLL (library), output path.
if [ "$3" = DLL ]; then target=library; else target=exe; fi
vbc=$(ls "$(dirname "$(readlink -f "$(command -v dotnet)")")"/sdk/*/Roslyn/bincore/vbc.dll | tail -n 1)
dotnet "$vbc" -nologo -sdkpath:/usr/lib/mono/4.5 '-vbruntime*' -target:$target -out:"$4" "$1" > "$2" 2>&1
