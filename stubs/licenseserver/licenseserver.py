#!/usr/bin/env python3
"""Stand-in for the licence web service (SOAP 1.1) that LicenseManagement's DLKEnabler calls.

It knows no licence key, so it refuses every call, with the service's result computed from the
request (ResultCode / ErrDetails, as LicenseManagement's Program reads them):
  an empty licenseKey                      ResultCode 3, ErrDetails 3004 (invalid key)
  an empty installID (the calls that send one) ResultCode 5, ErrDetails 3003 (install ID)
  otherwise                                ResultCode 2, ErrDetails 3001 (key not registered)
An unknown operation or a body that is no SOAP envelope gets a SOAP fault (HTTP 500).
Each call is printed as "<operation> <ResultCode> <ErrDetails>".

Usage: licenseserver.py [--port N]   (listens on 127.0.0.1; N=0 picks a free port; the port is
printed on the first line)
"""
import argparse
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

SOAP = "http://schemas.xmlsoap.org/soap/envelope/"
NS = "http://lms-enabler.dradevio.com/"
RESULTS = {  # operation -> (result element type, sends an install ID)
    "GetAppLicenseInfo": ("AppLicenseCodeInfo", False),
    "ValidateAppLicenseKey": ("ValidateAppLicenseKeyInfo", True),
    "SetUsedAppLicenseKey": ("SetUsedAppLicenseKeyInfo", True),
    "DeleteUsedAppLicenseKey": ("DeleteUsedAppLicenseKeyInfo", True),
}


def envelope(body):
    return ('<?xml version="1.0" encoding="utf-8"?><soap:Envelope xmlns:soap="%s"><soap:Body>%s'
            '</soap:Body></soap:Envelope>' % (SOAP, body)).encode("utf-8")


def refusal(call):
    operation = call.tag[len(NS) + 2:] if call.tag.startswith("{%s}" % NS) else None
    if operation not in RESULTS:
        raise ValueError("unknown operation %s" % call.tag)
    key = call.findtext("{%s}licenseKey" % NS) or ""
    install_id = call.findtext("{%s}installID" % NS) or ""
    if not key.strip():
        code, detail = 3, "3004"
    elif RESULTS[operation][1] and not install_id.strip():
        code, detail = 5, "3003"
    else:
        code, detail = 2, "3001"
    return operation, code, detail


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        data = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        try:
            call = ET.fromstring(data).find("{%s}Body" % SOAP)[0]
            operation, code, detail = refusal(call)
        except Exception as error:  # no envelope, no body element, unknown operation
            self.answer(500, '<soap:Fault><faultcode>soap:Client</faultcode><faultstring>%s'
                             '</faultstring></soap:Fault>' % str(error).replace("<", "&lt;"))
            return
        print(operation, code, detail, flush=True)
        self.answer(200, '<%sResponse xmlns="%s"><%sResult><ResultCode>%d</ResultCode>'
                         '<ErrDetails>%s</ErrDetails></%sResult></%sResponse>'
                    % (operation, NS, operation, code, detail, operation, operation))

    def answer(self, status, body):
        data = envelope(body)
        self.send_response(status)
        self.send_header("Content-Type", "text/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, *args):
        pass


def main():
    parser = argparse.ArgumentParser()
    parser.add_argument("--port", type=int, default=8731)
    server = ThreadingHTTPServer(("127.0.0.1", parser.parse_args().port), Handler)
    print(server.server_address[1], flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
