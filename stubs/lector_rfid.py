#!/usr/bin/env python3
"""Stand-in for the RFID card reader on the serial line COM3: (a device, not rebuilt here).

    python3 stubs/lector_rfid.py [port] [card-file]      (COM3: and RFID_card by default)

It makes a pseudo-terminal and links it as `port` in the current folder, where the program opens
COM3: (the program needs LD_PRELOAD=libptyioctl.so for the pty's modem lines). It answers the
reader commands the program sends: frames STX, opcode, argument count, arguments, checksum (the
low byte of the sum of opcode, count and arguments), ETX.

A card is presented while `card-file` exists: copy one of stubs/tarjetas/*.txt there, delete it
to take the card away. The file holds the card's UID and its 16-byte blocks (NN=text); what the
program writes to the card is written back into it. A presented card is announced (0x90, its
UID) every second until the program halts it (0x12); a halted card stays silent until it is taken
away and presented again. With no card, select and login fail.
"""
import os
import select
import sys
import time
import tty

puerto = sys.argv[1] if len(sys.argv) > 1 else "COM3:"
fichero = sys.argv[2] if len(sys.argv) > 2 else "RFID_card"


def leer_tarjeta():
    try:
        with open(fichero, encoding="latin-1") as f:
            lineas = [l.rstrip("\r\n") for l in f if "=" in l and not l.startswith("#")]
    except OSError:
        return None
    tarjeta = {}
    for l in lineas:
        clave, valor = l.split("=", 1)
        tarjeta[clave.strip().upper()] = valor
    return tarjeta


def escribir_bloque(bloque, datos):
    with open(fichero, encoding="latin-1") as f:
        lineas = f.read().splitlines()
    clave = "%02X" % bloque
    nueva = clave + "=" + datos.decode("latin-1")
    for i, l in enumerate(lineas):
        if l.split("=", 1)[0].strip().upper() == clave:
            lineas[i] = nueva
            break
    else:
        lineas.append(nueva)
    with open(fichero, "w", encoding="latin-1") as f:
        f.write("\n".join(lineas) + "\n")


def trama(opcode, args=b""):
    cuerpo = bytes([opcode, len(args)]) + bytes(args)
    return b"\x02" + cuerpo + bytes([sum(cuerpo) & 0xFF]) + b"\x03"


maestro, esclavo = os.openpty()
tty.setraw(esclavo)
if os.path.lexists(puerto):
    os.remove(puerto)
os.symlink(os.ttyname(esclavo), puerto)
print("-- reader on %s, card file %s" % (puerto, fichero), flush=True)

pendiente = b""
detenida = None          # UID of the card halted while it stays in the field
seleccionada = None      # UID of the card selected, the one a halt applies to
anuncio = 0.0


def responder(opcode, args):
    global detenida, seleccionada
    tarjeta = leer_tarjeta()
    activa = tarjeta is not None and tarjeta.get("UID") != detenida
    if opcode == 0x00:                              # test
        return trama(0x80)
    if opcode == 0x3A:                              # read configuration parameter
        return trama(0xBA, [args[0] if args else 0, 0])
    if opcode == 0x11:                              # select
        seleccionada = tarjeta.get("UID") if activa else None
        return trama(0x91, [0x01 if activa else 0x00])
    if opcode == 0x21:                              # login
        return trama(0xA1, [0x00 if activa else 0x01])
    if opcode == 0x22 and args:                     # read block
        if not activa:
            return trama(0xA2, [0x01])
        texto = tarjeta.get("%02X" % args[0], "")
        return trama(0xA2, texto.encode("latin-1")[:16].ljust(16))
    if opcode == 0x23 and len(args) == 17:          # write block
        if not activa:
            return trama(0xA3, [0x01])
        escribir_bloque(args[0], bytes(args[1:]))
        return trama(0xA3, [0x00])
    if opcode == 0x12:                              # halt
        if activa and tarjeta.get("UID") == seleccionada:
            detenida = seleccionada
        seleccionada = None
        return trama(0x92, [0x00])
    return b""                                      # LEDs and buzzer: no answer


while True:
    listo, _, _ = select.select([maestro], [], [], 0.2)
    if listo:
        pendiente += os.read(maestro, 256)
    while b"\x02" in pendiente:
        pendiente = pendiente[pendiente.index(b"\x02"):]
        if len(pendiente) < 3 or len(pendiente) < pendiente[2] + 5:
            break
        n = pendiente[2]
        marco, pendiente = pendiente[:n + 5], pendiente[n + 5:]
        if marco[-1] != 0x03 or (sum(marco[1:-2]) & 0xFF) != marco[-2]:
            continue
        print("<< %s" % marco.hex(" "), flush=True)
        respuesta = responder(marco[1], marco[3:3 + n])
        if respuesta:
            os.write(maestro, respuesta)
    tarjeta = leer_tarjeta()
    if tarjeta is None:
        detenida = seleccionada = None
    elif tarjeta.get("UID") != detenida and time.time() - anuncio >= 1:
        anuncio = time.time()
        uid = bytes.fromhex(tarjeta.get("UID", "00 00 00 00 00"))
        os.write(maestro, trama(0x90, uid))
