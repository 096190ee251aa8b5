#!/usr/bin/env python3
"""Stand-in for the maker's download site, https://downloads.example/: serves the files of a
folder (update.php and the installer stand-ins) over https on 127.0.0.1:443.
Usage: downloads.py FOLDER CERT KEY"""
import functools, http.server, ssl, sys

folder, cert, key = sys.argv[1:4]
handler = functools.partial(http.server.SimpleHTTPRequestHandler, directory=folder)
server = http.server.ThreadingHTTPServer(("127.0.0.1", 443), handler)
context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
context.load_cert_chain(cert, key)
server.socket = context.wrap_socket(server.socket, server_side=True)
server.serve_forever()
