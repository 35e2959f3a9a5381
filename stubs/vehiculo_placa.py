#!/usr/bin/env python3
"""Stand-in for the two devices on the charger's CAN buses (not rebuilt here): the power board on
CID1: and the electric vehicle on CID2:, through the CAN stand-in's loopback convention
(stubs/CanPort.cs: the program's port CIDn: receives on 47000 + 10n and sends to 47000 + 10n + 1).

    python3 stubs/vehiculo_placa.py

The board answers what the charger commands in frame 0x008 (byte 0 current, byte 1 contactors:
bit 1 D2, bit 2 connector lock; byte 2 bit 0 run) and 0x009 (insulation test): its status frame
0x001 (every 200 ms) reports the lock, the vehicle's charge-enable line (opto J), the output
voltage (the battery's, once D2 is closed) and current (the vehicle's request, while running);
0x006 power, DC link and temperatures; 0x004 the energy delivered, counted from 0 again at the
start of each charge's insulation test (0x009); 0x00A, 0x002 and 0x003 (result
3, passed) answer an insulation test. An emergency stop opens the board's power contactor, which
0x001 reports in flag2 bit 2 until the charger's reset (frame 0x00C) comes with the emergency
released. The vehicle sends 0x100, 0x101 and 0x102 every 100 ms from
the charger's charge-start line (D1, byte 1 bit 0 of 0x008) while the charger talks to it: maximum voltage, 60 min maximum charge time, the current it
requests, charging enabled, and its state of charge, which rises 1 % every 2 s while current flows.

Commands, one a line on standard input:
  start / stop          press the board's START or STOP button
  emergencia / rearme   press / release the emergency stop
  vehiculo_para         the vehicle ends the charge (charging enabled off, no current)
  soc N                 the vehicle's state of charge, in %
  desconectar / conectar  unplug / plug the vehicle
  pausa / sigue         stop / resume sending the board's and the vehicle's frames
  ultima ID             prints the last frame the charger sent with that id (hex) and its age
Frames the charger sends are printed when they change.
"""
import select
import socket
import struct
import sys
import threading
import time

BASE = 47000
BATERIA_V = 360         # battery voltage
BATERIA_MAX_V = 410     # maximum battery voltage
CAPACIDAD = 100         # total battery capacity (the vehicle's units)
IREQ = 50               # current the vehicle requests, A

envio = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
escucha = []
for n in (1, 2):
    s = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
    s.bind(("127.0.0.1", BASE + 10 * n + 1))
    escucha.append((n, s))

cerrojo = threading.Lock()
estado = {
    "enchufado": True, "emergencia": False, "pulsado": 0, "hasta": 0.0, "pausa": False,
    "ireq_cargador": 0, "contactores": 0, "marcha": 0, "iso": None, "ultimo_ev": 0.0,
    "habilitado": True, "soc": 30.0, "energia": 0.0, "contactor_abierto": False,
}
ultimas = {}


def enviar(puerto, ident, datos):
    envio.sendto(struct.pack("<IBB", ident, 0, len(datos)) + bytes(datos), ("127.0.0.1", BASE + 10 * puerto))


def recibir():
    while True:
        listos, _, _ = select.select([s for _, s in escucha], [], [], 0.05)
        for s in listos:
            d = s.recv(64)
            ident, _, n = struct.unpack("<IBB", d[:6])
            datos = d[6:6 + n]
            with cerrojo:
                if ultimas.get(ident, (None,))[0] != datos:
                    print("<< %03X %s" % (ident, datos.hex(" ")), flush=True)
                ultimas[ident] = (datos, time.time())
                if ident == 0x008:
                    estado["ireq_cargador"], estado["contactores"], estado["marcha"] = datos[0], datos[1], datos[2]
                elif ident == 0x009 and datos[0] == 1 and estado["iso"] is None:
                    estado["iso"], estado["energia"] = time.time(), 0.0
                elif ident == 0x00C and not estado["emergencia"]:
                    estado["contactor_abierto"] = False
                elif ident in (0x108, 0x109):
                    estado["ultimo_ev"] = time.time()


def placa(ahora, dt):
    e = estado
    d2 = e["contactores"] & 0x02 and e["enchufado"]
    vo = BATERIA_V if d2 else 0
    io = min(e["ireq_cargador"], IREQ if e["habilitado"] else 0) if d2 and e["marcha"] & 0x01 else 0
    e["energia"] += vo * io * dt
    flags = e["pulsado"] if ahora < e["hasta"] else 0
    flags |= (0x04 if e["emergencia"] else 0) | (0x10 if e["enchufado"] else 0)
    flags |= 0x40 if e["contactores"] & 0x04 else 0
    enviar(1, 0x001, [flags, 0x04 if e["contactor_abierto"] else 0, 0, io, 12, vo >> 8, vo & 0xFF, 34])
    potencia = min(vo * io, 0xFFFF)
    enviar(1, 0x006, [potencia >> 8, potencia & 0xFF, 600 >> 8, 600 & 0xFF, 0, 125, 0, 125])
    bruto = int(e["energia"] * 1e6 / 0.1460432292)
    enviar(1, 0x004, [0, (bruto >> 24) & 0xFF, (bruto >> 32) & 0xFF, (bruto >> 40) & 0xFF,
                      (bruto >> 16) & 0xFF, (bruto >> 8) & 0xFF, 0, bruto & 0xFF])
    if e["iso"] is not None:
        t = ahora - e["iso"]
        if t > 0.3:
            enviar(1, 0x00A, [1])
            enviar(1, 0x007, [400 >> 8, 400 & 0xFF])
        if t > 0.6:
            enviar(1, 0x002, [1])
        if t > 1.5:
            enviar(1, 0x003, [0, 0, 0, 0, 0, 0, 0, 3])
            e["iso"] = None
    return io


def vehiculo(ahora, dt, io):
    e = estado
    if not e["enchufado"] or not (e["contactores"] & 0x01 or ahora - e["ultimo_ev"] < 1.0):
        return
    if io > 0:
        e["soc"] = min(100.0, e["soc"] + dt / 2)
    soc = int(e["soc"] * CAPACIDAD / 100)
    enviar(2, 0x100, [0, 0, 0, 0, BATERIA_MAX_V & 0xFF, BATERIA_MAX_V >> 8, CAPACIDAD, 0])
    enviar(2, 0x101, [0, 0xFF, 60, 0, 0, 0, 0, 0])
    ireq = IREQ if e["habilitado"] else 0
    enviar(2, 0x102, [1, 400 & 0xFF, 400 >> 8, ireq, 0, 0x01 if e["habilitado"] else 0, soc, 0])


def bucle():
    antes = time.time()
    paso = 0
    while True:
        time.sleep(0.1)
        ahora = time.time()
        with cerrojo:
            if not estado["pausa"]:
                io = placa(ahora, ahora - antes) if paso % 2 == 0 else None
                vehiculo(ahora, ahora - antes, io if io is not None else estado.get("io", 0))
                if io is not None:
                    estado["io"] = io
        antes = ahora
        paso += 1


threading.Thread(target=recibir, daemon=True).start()
threading.Thread(target=bucle, daemon=True).start()
print("-- power board on CID1:, vehicle on CID2:", flush=True)
for linea in sys.stdin:
    orden = linea.split()
    if not orden:
        continue
    with cerrojo:
        e = estado
        if orden[0] in ("start", "stop"):
            e["pulsado"], e["hasta"] = (0x01 if orden[0] == "start" else 0x02), time.time() + 0.5
        elif orden[0] in ("emergencia", "rearme"):
            e["emergencia"] = orden[0] == "emergencia"
            e["contactor_abierto"] |= e["emergencia"]
        elif orden[0] == "vehiculo_para":
            e["habilitado"] = False
        elif orden[0] == "soc" and len(orden) > 1:
            e["soc"] = float(orden[1])
        elif orden[0] in ("conectar", "desconectar"):
            e["enchufado"] = orden[0] == "conectar"
            e["habilitado"] = True
        elif orden[0] in ("pausa", "sigue"):
            e["pausa"] = orden[0] == "pausa"
        elif orden[0] == "ultima" and len(orden) > 1:
            datos, cuando = ultimas.get(int(orden[1], 16), (b"", 0.0))
            print("== %s %d %s" % (orden[1].upper(), int((time.time() - cuando) * 1000), datos.hex(" ")), flush=True)
            continue
        else:
            print("-- unknown command", flush=True)
            continue
    print("-- " + linea.strip(), flush=True)
