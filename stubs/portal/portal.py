#!/usr/bin/env python3
"""Stand-in for the document portal's REST API (a web server these machines lack).

Answers the calls OBPortalManager and OpenBeeApi.WSRestFacade make, from what they send:
  /browse/authentication/  checks the Basic credentials
  /browse/addList/         adds the posted items (multipart fields listName, items[i]) to the
                           named list, creating it on first use, and answers its id
Wrong credentials get HTTP 401 with an <error> body. Each accepted batch is printed as
"addList <name> <items in batch> <items in list>".

Usage: portal.py --port N --user U --password P   (listens on 127.0.0.1)
"""
import argparse
import base64
import re
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from xml.sax.saxutils import escape

lists = {}  # name -> (id, [items])


def parse_multipart(content_type, body):
    match = re.search(r'boundary=("?)([^";]+)\1', content_type or "")
    if not match:
        return []
    fields = []
    for part in body.split(b"--" + match.group(2).encode()):
        head, sep, value = part.partition(b"\r\n\r\n")
        name = re.search(rb'name="([^"]*)"', head)
        if sep and name:
            if value.endswith(b"\r\n"):
                value = value[:-2]
            fields.append((name.group(1).decode(), value.decode("utf-8")))
    return fields


class Portal(BaseHTTPRequestHandler):
    def answer(self, status, xml):
        data = xml.encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", "application/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def authorized(self):
        header = self.headers.get("Authorization", "")
        if header.startswith("Basic "):
            user, _, password = base64.b64decode(header[6:]).decode("latin-1").partition(":")
            if user == self.server.user and password == self.server.password:
                return True
        self.answer(401, "<response><error><code>INVALID_CREDENTIALS</code>"
                         "<message>Bad login or password</message></error></response>")
        return False

    def handle_call(self, body):
        path = self.path.split("?")[0]
        if path == "/browse/authentication/":
            if self.authorized():
                self.answer(200, "<response><authentication><login>%s</login></authentication></response>"
                            % escape(self.server.user))
        elif path == "/browse/addList/":
            if self.authorized():
                fields = parse_multipart(self.headers.get("Content-Type"), body)
                names = [v for k, v in fields if k == "listName"]
                items = [v for k, v in fields if k.startswith("items[")]
                if not names or not names[0]:
                    self.answer(200, "<response><error><code>EMPTY_PARAMETER</code>"
                                     "<message>listName</message></error></response>")
                    return
                list_id, values = lists.setdefault(names[0], (len(lists) + 1, []))
                values.extend(items)
                print("addList %s %d %d" % (names[0], len(items), len(values)), flush=True)
                self.answer(200, "<response><addList><idList>%d</idList></addList></response>" % list_id)
        else:
            self.answer(404, "<response><error><code>NOT_FOUND</code><message>%s</message></error></response>"
                        % escape(path))

    def do_GET(self):
        self.handle_call(b"")

    def do_POST(self):
        self.handle_call(self.rfile.read(int(self.headers.get("Content-Length", 0))))

    def log_message(self, *args):
        pass


def main():
    parser = argparse.ArgumentParser()
    parser.add_argument("--port", type=int, required=True)
    parser.add_argument("--user", required=True)
    parser.add_argument("--password", required=True)
    args = parser.parse_args()
    server = ThreadingHTTPServer(("127.0.0.1", args.port), Portal)
    server.user, server.password = args.user, args.password
    print("portal listening on 127.0.0.1:%d" % args.port, flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
