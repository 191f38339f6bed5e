#!/usr/bin/env python3
"""Stand-in for the maker's servers (www.lorrinor.com, lorrinor.com), which cannot be had here.
AutoDialer.exe.config sends the program's HTTP through the proxy http://127.0.0.1:8089, where this answers:
- the licence server (GET /license/*.aspx: register, unregister, check): always refuses (status "invalid");
- the launch check (SOAP AllowLaunch, /services/application.asmx): always false, a trial start is refused;
- the demo-account sign-up (POST /demo/account.aspx): refused, PHONE_IS_NOT_SPECIFIED when the form has
  no phone, else DEMO_MODE_IS_DISABLED;
- the products log (SOAP AddRecord, /d5s1/logws/productslog.asmx): keeps each error or feedback report it
  receives by printing it on the standard output.
Run: python3 stubs/maker_server.py [port]"""
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs
from xml.etree import ElementTree

SOAP = "http://schemas.xmlsoap.org/soap/envelope/"


class MakerServer(BaseHTTPRequestHandler):
    def answer(self, body):
        data = ('<?xml version="1.0" encoding="utf-8"?>' + body).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "text/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_GET(self):
        self.answer("<response><status>invalid</status></response>")

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0))).decode("utf-8")
        if "/demo/" in self.path:
            phone = parse_qs(body).get("phone", [""])[0].strip()
            self.answer('<account status="%s" />' % ("DEMO_MODE_IS_DISABLED" if phone else "PHONE_IS_NOT_SPECIFIED"))
        elif "SOAPAction" in self.headers:
            call = ElementTree.fromstring(body).find("{%s}Body" % SOAP)[0]
            namespace, name = call.tag[1:].split("}")
            result = ""
            if name == "AllowLaunch":
                result = "<AllowLaunchResult>false</AllowLaunchResult>"
            else:
                print("%s: %s" % (name, " | ".join(field.text or "" for field in call)), flush=True)
            self.answer('<soap:Envelope xmlns:soap="%s"><soap:Body><%sResponse xmlns="%s">%s</%sResponse></soap:Body></soap:Envelope>'
                        % (SOAP, name, namespace, result, name))
        else:
            self.do_GET()


HTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 8089), MakerServer).serve_forever()
