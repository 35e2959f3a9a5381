#!/bin/sh
# Builds and runs the tests under Mono on a virtual display. MONO_IOMAP=all maps the program's
# \FFSDISK\... paths; LD_PRELOAD gives the serial-line stand-ins' pseudo-terminals modem lines;
# the tests give the program a fresh copy of the registry stand-in (stubs/registro) there.
set -e
cd "$(dirname "$0")"
dotnet build tests/WCE_CHAdeMO.Tests.csproj -v q -nologo
export MONO_IOMAP=all LD_PRELOAD="$PWD/tests/bin/Debug/net48/libptyioctl.so" MONO_REGISTRY_PATH="$PWD/tests/bin/Debug/net48/registro"
# The jobs that end the program (CierreTests) run last, on a program of their own.
xvfb-run -a dotnet test tests/WCE_CHAdeMO.Tests.csproj --no-build --filter "FullyQualifiedName!~CierreTests"
exec xvfb-run -a dotnet test tests/WCE_CHAdeMO.Tests.csproj --no-build --filter "FullyQualifiedName~CierreTests"
