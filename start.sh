#!/bin/sh
# Starts the charger program under Mono, with the stand-ins of stubs/.
# The program's files live under \FFSDISK\Program Files\WCE_CHAdeMO\, which MONO_IOMAP=all maps to
# /FFSDISK/Program Files/WCE_CHAdeMO/: the shipped data files are put there once, never over
# a copy already installed. Without a DISPLAY it runs on a virtual one (xvfb-run).
set -e
cd "$(dirname "$0")"
dotnet build src/WCE_CHAdeMO.csproj -v q -nologo
OUT="$PWD/src/bin/Debug/net48"
DEST="/FFSDISK/Program Files/WCE_CHAdeMO"
mkdir -p "$DEST"
cp -rn "$OUT/datos/." "$DEST/"
export MONO_IOMAP=all
cd "$OUT"
if [ -z "$DISPLAY" ]; then
    exec xvfb-run -a -s "-screen 0 800x600x24" mono WCE_CHAdeMO.exe
fi
exec mono WCE_CHAdeMO.exe
