#!/usr/bin/env python3
# Stand-in for the program's update server: serves the files below stubs/update/ by their URL
# path over HTTP on 127.0.0.1, also to requests that reach it as a proxy (GET http://host/path
# serves /path; the host is ignored).  Usage: python3 stubs/update_server.py [port]  (default 8089)
import os, sys, urllib.parse
from functools import partial
from http.server import HTTPServer, SimpleHTTPRequestHandler


class Handler(SimpleHTTPRequestHandler):
    def do_GET(self):
        self.path = urllib.parse.urlsplit(self.path).path
        super().do_GET()


port = int(sys.argv[1]) if len(sys.argv) > 1 else 8089
folder = os.path.join(os.path.dirname(os.path.abspath(__file__)), "update")
HTTPServer(("127.0.0.1", port), partial(Handler, directory=folder)).serve_forever()
