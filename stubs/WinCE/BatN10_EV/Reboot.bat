#!/bin/sh
# Stand-in for the Windows CE board's Reboot.bat (a host script, not rebuilt): the board reboots,
# which ends the charger program; start.sh, finding the file "reiniciar" in the program's folder,
# starts it again. The program runs this with Process.Start, so its parent is the program.
touch reiniciar
kill -TERM "$PPID"
