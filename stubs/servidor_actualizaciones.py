#!/usr/bin/env python3
"""Stand-in for the update server the program names, http://update-server.example (a server that
can't be had here): a plain HTTP server on this machine that serves the files of a folder.

    python3 stubs/servidor_actualizaciones.py [port] [folder]      (8088 and . by default)

The program reaches it as its HTTP proxy: start the program with http_proxy=http://127.0.0.1:port
(start.sh does), and a request for http://update-server.example/<path> is answered with
<folder>/<path>, whatever the host. The folder holds update.xml (<version maj min bld rev/> and
<download>URL of the new exe</download>) and the exe it names.
"""
import http.server
import sys
import urllib.parse

puerto = int(sys.argv[1]) if len(sys.argv) > 1 else 8088
carpeta = sys.argv[2] if len(sys.argv) > 2 else "."


class Peticion(http.server.SimpleHTTPRequestHandler):
    def translate_path(self, path):
        return super().translate_path(urllib.parse.urlsplit(path).path)


servidor = http.server.ThreadingHTTPServer(("127.0.0.1", puerto), lambda *a: Peticion(*a, directory=carpeta))
print("-- update server on 127.0.0.1:%d, files of %s" % (puerto, carpeta), flush=True)
servidor.serve_forever()
