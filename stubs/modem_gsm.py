#!/usr/bin/env python3
"""Stand-in for the GSM/GPRS modem on the serial line COM2: (a device, not rebuilt here).

    python3 stubs/modem_gsm.py [port] [pin] [sms-file]      (COM2:, 1234 and SMS_enviados by default)

It makes a pseudo-terminal and links it as `port` in the current folder, where the program opens
COM2: (the program needs LD_PRELOAD=libptyioctl.so for the pty's modem lines), the same way as
stubs/lector_rfid.py. It answers the AT commands the program sends as a modem does, echoing each
command line: AT+CPIN? gives the SIM's state (+CPIN: SIM PIN until the right PIN is entered, then
+CPIN: READY; with pin "" the SIM has no PIN, with pin "nosim" there is no SIM and it answers
+CME ERROR: 10), AT+CPIN="pin" unlocks the SIM or answers +CME ERROR: 16, AT+CMGF=1 selects text
mode, and AT+CMGS=number prompts "> " and takes the text up to Ctrl-Z, which it keeps as a line
"number: text" in `sms-file` and answers +CMGS: n. The escape "+++" is ignored (it is always in
command mode); any other AT command gets OK.
"""
import os
import select
import sys
import tty

puerto = sys.argv[1] if len(sys.argv) > 1 else "COM2:"
pin = sys.argv[2] if len(sys.argv) > 2 else "1234"
fichero = sys.argv[3] if len(sys.argv) > 3 else "SMS_enviados"

maestro, esclavo = os.openpty()
tty.setraw(esclavo)
if os.path.lexists(puerto):
    os.remove(puerto)
os.symlink(os.ttyname(esclavo), puerto)
print("-- modem on %s, SIM PIN %r, SMS file %s" % (puerto, pin, fichero), flush=True)

desbloqueada = pin == ""
modo_texto = False
destino = None            # number of the SMS whose text is being taken, after AT+CMGS
enviados = 0
pendiente = b""


def responder(linea):
    global desbloqueada, modo_texto, destino
    orden = linea.upper()
    if orden == "AT+CPIN?":
        if pin == "nosim":
            return "+CME ERROR: 10"
        return "+CPIN: READY\r\n\r\nOK" if desbloqueada else "+CPIN: SIM PIN\r\n\r\nOK"
    if orden.startswith("AT+CPIN="):
        if pin != "nosim" and linea[8:].strip('"') == pin:
            desbloqueada = True
            return "OK"
        return "+CME ERROR: 16"
    if orden.startswith("AT+CMGF="):
        modo_texto = linea[8:] == "1"
        return "OK"
    if orden.startswith("AT+CMGS="):
        if not (modo_texto and desbloqueada):
            return "+CMS ERROR: 302"
        destino = linea[8:].strip('"')
        return None
    if orden.startswith("AT"):
        return "OK"
    return "ERROR"


while True:
    select.select([maestro], [], [])
    pendiente += os.read(maestro, 256)
    while True:
        if destino is not None:
            if b"\x1a" not in pendiente:
                break
            texto, pendiente = pendiente.split(b"\x1a", 1)
            enviados += 1
            with open(fichero, "a", encoding="latin-1") as f:
                f.write("%s: %s\n" % (destino, texto.decode("latin-1")))
            print("SMS %d to %s: %s" % (enviados, destino, texto.decode("latin-1")), flush=True)
            destino = None
            os.write(maestro, b"\r\n+CMGS: %d\r\n\r\nOK\r\n" % enviados)
            continue
        pendiente = pendiente.replace(b"+++", b"").lstrip(b"\n\x00")
        if b"\r" not in pendiente:
            break
        linea, pendiente = pendiente.split(b"\r", 1)
        pendiente = pendiente[1:] if pendiente.startswith(b"\n") else pendiente
        linea = linea.decode("latin-1").strip()
        if not linea:
            continue
        print("<< %s" % linea, flush=True)
        respuesta = responder(linea)
        os.write(maestro, linea.encode("latin-1") + b"\r")
        os.write(maestro, b"\r\n> " if respuesta is None else ("\r\n%s\r\n" % respuesta).encode("latin-1"))
