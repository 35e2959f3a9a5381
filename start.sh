#!/bin/sh
# Starts the charger program under Mono, with the stand-ins of stubs/.
# The program's files live under \FFSDISK\Program Files\WCE_CHAdeMO\, which MONO_IOMAP=all maps to
# /FFSDISK/Program Files/WCE_CHAdeMO/: the shipped data files are put there once, never over
# a copy already installed. The RFID reader stand-in answers on COM3: in the program's folder
# (src/bin/Debug/net48); present a card by copying one of stubs/tarjetas/*.txt to RFID_card
# there. Without a DISPLAY the program runs on a virtual one (xvfb-run).
set -e
cd "$(dirname "$0")"
dotnet build src/WCE_CHAdeMO.csproj -v q -nologo
OUT="$PWD/src/bin/Debug/net48"
DEST="/FFSDISK/Program Files/WCE_CHAdeMO"
mkdir -p "$DEST"
cp -rn "$OUT/datos/." "$DEST/"
cd "$OUT"
python3 ../../../../stubs/lector_rfid.py COM3: RFID_card > lector_rfid.log 2>&1 &
LECTOR=$!
trap 'kill $LECTOR 2>/dev/null' EXIT INT TERM
export MONO_IOMAP=all LD_PRELOAD="$OUT/libptyioctl.so"
if [ -z "$DISPLAY" ]; then
    xvfb-run -a -s "-screen 0 800x600x24" mono WCE_CHAdeMO.exe
else
    mono WCE_CHAdeMO.exe
fi
