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
mkdir -p "$DEST" /FFSDISK/WinCE /FFSDISK/Games
cp -rn "$OUT/datos/." "$DEST/"
cp -rn stubs/WinCE/. /FFSDISK/WinCE/
cp -rn stubs/Games/. /FFSDISK/Games/
cd "$OUT"
python3 ../../../../stubs/lector_rfid.py COM3: RFID_card > lector_rfid.log 2>&1 &
LECTOR=$!
trap 'kill $LECTOR 2>/dev/null' EXIT INT TERM
export MONO_IOMAP=all LD_PRELOAD="$OUT/libptyioctl.so"
# A reboot (stubs/WinCE/BatN10_EV/Reboot.bat) ends the program and leaves "reiniciar": start again.
rm -f reiniciar
while :; do
    if [ -z "$DISPLAY" ]; then
        xvfb-run -a -s "-screen 0 800x600x24" mono WCE_CHAdeMO.exe || true
    else
        mono WCE_CHAdeMO.exe || true
    fi
    [ -e reiniciar ] || break
    rm -f reiniciar
done
