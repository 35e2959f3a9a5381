#!/bin/sh
# Starts the charger program under Mono, with the stand-ins of stubs/.
# The program's files live under \FFSDISK\Program Files\WCE_CHAdeMO\, which MONO_IOMAP=all maps to
# /FFSDISK/Program Files/WCE_CHAdeMO/: the shipped data files are put there once, never over
# a copy already installed; the panel's own programs (stubs/WinCE, stubs/Games) are put there each
# time. The RFID reader stand-in answers on COM3: in the program's folder
# (src/bin/Debug/net48); present a card by copying one of stubs/tarjetas/*.txt to RFID_card
# there. The GSM modem stand-in answers on COM2: there (SIM PIN 1234, SMS kept in SMS_enviados).
# The update server (http://update-server.example) is a stand-in serving the folder
# actualizaciones/ there, reached as the program's HTTP proxy (http_proxy).
# The panel's registry is Mono's, kept in /FFSDISK/Registro and seeded once from stubs/registro.
# Without a DISPLAY the program runs on a virtual one (xvfb-run).
set -e
cd "$(dirname "$0")"
dotnet build src/WCE_CHAdeMO.csproj -v q -nologo
OUT="$PWD/src/bin/Debug/net48"
DEST="/FFSDISK/Program Files/WCE_CHAdeMO"
mkdir -p "$DEST" /FFSDISK/WinCE /FFSDISK/Games
cp -rn "$OUT/datos/." "$DEST/"
cp -r stubs/WinCE/. /FFSDISK/WinCE/
cp -r stubs/Games/. /FFSDISK/Games/
mkdir -p /FFSDISK/Registro
cp -rn stubs/registro/. /FFSDISK/Registro/
cd "$OUT"
python3 ../../../../stubs/lector_rfid.py COM3: RFID_card > lector_rfid.log 2>&1 &
LECTOR=$!
python3 ../../../../stubs/modem_gsm.py COM2: 1234 SMS_enviados > modem_gsm.log 2>&1 &
MODEM=$!
mkdir -p actualizaciones
python3 ../../../../stubs/servidor_actualizaciones.py 8088 actualizaciones > servidor_actualizaciones.log 2>&1 &
ACTUALIZA=$!
trap 'kill $LECTOR $MODEM $ACTUALIZA 2>/dev/null' EXIT INT TERM
export MONO_IOMAP=all LD_PRELOAD="$OUT/libptyioctl.so" MONO_REGISTRY_PATH=/FFSDISK/Registro
export http_proxy=http://127.0.0.1:8088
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
