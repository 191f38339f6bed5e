#!/usr/bin/env python3
"""Stand-in for the maker's HTTP servers (www.lorrinor.com): the licence server (LicenseGate's
/license/*.aspx checks) and the demo-account service behind the first page (/demo/account.aspx).
AutoDialer.exe.config sends the program's HTTP through http://127.0.0.1:8089, where this listens.
It refuses everything: a licence key is never valid, a demo account is never granted.
Run: python3 stubs/maker_server.py [port]"""
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer


class MakerServer(BaseHTTPRequestHandler):
    def reply(self):
        if "/demo/" in self.path:
            body = b'<?xml version="1.0"?><account status="DEMO_MODE_IS_DISABLED" />'
        else:
            body = b'<?xml version="1.0"?><response><status>invalid</status></response>'
        self.send_response(200)
        self.send_header("Content-Type", "text/xml")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_GET(self):
        self.reply()

    def do_POST(self):
        self.rfile.read(int(self.headers.get("Content-Length", 0)))
        self.reply()


HTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 8089), MakerServer).serve_forever()
