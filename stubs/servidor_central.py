#!/usr/bin/env python3
"""Stand-in for the central server that the charger logs in to (a server that commands other
machines, not rebuilt here).

    python3 stubs/servidor_central.py [port]        (port 8282 by default, as Parametros.xml)

It listens on this machine, prints each message the charger sends (UTF-8 XML ended by a NUL
byte) on a line of its own, and sends each line typed on its standard input to the charger,
followed by the NUL byte. A new connection from the charger replaces the previous one; an empty
line closes the current connection (the charger then reconnects).
"""
import socket
import sys
import threading

puerto = int(sys.argv[1]) if len(sys.argv) > 1 else 8282
servidor = socket.socket(socket.AF_INET, socket.SOCK_STREAM)
servidor.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
servidor.bind(("127.0.0.1", puerto))
servidor.listen(1)
actual = None


def leer(conexion):
    global actual
    pendiente = b""
    while True:
        try:
            datos = conexion.recv(4096)
        except OSError:
            datos = b""
        if not datos:
            print("-- charger closed the connection", flush=True)
            if actual is conexion:
                actual = None
            return
        pendiente += datos
        while b"\0" in pendiente:
            mensaje, pendiente = pendiente.split(b"\0", 1)
            print("<< " + mensaje.decode("utf-8", "replace"), flush=True)


def aceptar():
    global actual
    while True:
        conexion, origen = servidor.accept()
        if actual:
            actual.close()
        actual = conexion
        print("-- charger connected from %s:%d" % origen, flush=True)
        threading.Thread(target=leer, args=(conexion,), daemon=True).start()


threading.Thread(target=aceptar, daemon=True).start()
print("-- listening on 127.0.0.1:%d" % puerto, flush=True)
for linea in sys.stdin:
    linea = linea.rstrip("\r\n")
    conexion = actual
    if conexion is None:
        print("-- no charger connected", flush=True)
    elif not linea:
        try:
            conexion.shutdown(socket.SHUT_RDWR)     # the close reaches the charger now, not at its next message
        except OSError:
            pass
        conexion.close()
        actual = None
        print("-- connection closed", flush=True)
    else:
        try:
            conexion.sendall(linea.encode("utf-8") + b"\0")
            print(">> " + linea, flush=True)
        except OSError:
            actual = None
            print("-- not sent: the charger has dropped the connection", flush=True)
