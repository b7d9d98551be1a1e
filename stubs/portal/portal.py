#!/usr/bin/env python3
"""Stand-in for the document portal's REST API (a web server these machines lack).

Answers the calls OBPortalManager and the OpenBeeApi facades make, from what they send:
  /browse/authentication/  checks the Basic credentials
  /browse/addList/         adds the posted items (multipart fields listName, items[i]) to the
                           named list, creating it on first use, and answers its id
  /browse/getIndexes/      the metadata of a document type (idIndex, idIndexList)
  /browse/getListItems/    the values of a list
  /api/v2/version          the portal version (--version)
  /api/v2/documentTypes    GET lists the types, POST (name) adds one
  /api/v2/documentTypes/T/metadata   POST (name, type, idList, isMandatory) adds a metadata to T
  /api/v2/lists            GET lists the lists; POST /api/v2/lists/L (values[i]) replaces L's values
  /api/v3/browse/lists     POST (name, values[i]) adds a list
  /api/v2/documents, /api/v3/filing/documents   POST a document: the file, its type, folder,
                           metadatas[m] (by metadata id or name) and its SHA-256 checksum, which
                           must match the file; a mandatory metadata must have a value
Wrong credentials get HTTP 401 with an <error> body. Each accepted batch is printed as
"addList <name> <items in batch> <items in list>", each filed document as
"document <id> <name> type=<type> folder=<folder> <metadata>=<value>...".

Usage: portal.py --port N --user U --password P [--version V]   (listens on 127.0.0.1)
"""
import argparse
import base64
import hashlib
import re
from urllib.parse import parse_qs, urlparse
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from xml.sax.saxutils import escape

lists = {}  # name -> (id, [items])
types = []  # {"id", "name", "metadata": [{"id", "name", "type", "idList", "mandatory"}]}
documents = []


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
            fields.append((name.group(1).decode(), value if b"filename=" in head else value.decode("utf-8")))
    return fields


def indexed(form, name):
    """The values of the fields name[0], name[1]... in their order."""
    found = [(int(k[len(name) + 1:-1]), v) for k, v in form.items() if re.fullmatch(re.escape(name) + r"\[\d+\]", k)]
    return [v for _, v in sorted(found)]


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
        elif self.authorized():
            self.handle_api(path, parse_qs(urlparse(self.path).query),
                            dict(parse_multipart(self.headers.get("Content-Type"), body)) if body else {})

    def error(self, code, message):
        self.answer(200, "<response><error><code>%s</code><message>%s</message></error></response>"
                    % (code, escape(message)))

    def list_by_id(self, list_id):
        return next(((n, v) for n, v in lists.items() if str(v[0]) == list_id), None)

    def handle_api(self, path, query, form):
        post = self.command == "POST"
        match = re.fullmatch(r"/api/v2/documentTypes/([^/]+)/metadata", path)
        if path == "/api/v2/version":
            self.answer(200, "<response><version><app><version>%s</version></app></version></response>"
                        % escape(self.server.version))
        elif path == "/api/v2/documentTypes" and not post:
            self.answer(200, "<response><types>%s</types></response>" % "".join(
                "<type><id>%s</id><name>%s</name></type>" % (t["id"], escape(t["name"])) for t in types))
        elif path == "/api/v2/documentTypes":
            if not form.get("name") or any(t["name"] == form["name"] for t in types):
                return self.error("INVALID_PARAMETER", "name")
            t = {"id": str(len(types) + 1), "name": form["name"], "metadata": []}
            types.append(t)
            self.send_created("/api/v2/documentTypes/" + t["id"],
                              "<response><type><id>%s</id><name>%s</name></type></response>" % (t["id"], escape(t["name"])))
        elif match and post:
            t = next((t for t in types if t["id"] == match.group(1)), None)
            if t is None:
                return self.error("NOT_FOUND", "documentType " + match.group(1))
            m = {"id": str(sum(len(x["metadata"]) for x in types) + 1), "name": form.get("name", ""),
                 "type": form.get("type", ""), "idList": form.get("idList", ""),
                 "mandatory": form.get("isMandatory", "").lower() == "true"}
            t["metadata"].append(m)
            self.send_created("/api/v2/documentTypes/%s/metadata/%s" % (t["id"], m["id"]), "<response/>")
        elif path == "/browse/getIndexes/":
            t = next((t for t in types if t["id"] == query.get("idDocumentType", [""])[0]), None)
            if t is None:
                return self.error("NOT_FOUND", "documentType")
            self.answer(200, "<response><indexes>%s</indexes></response>" % "".join(
                "<index><idIndex>%s</idIndex><name>%s</name><idIndexList>%s</idIndexList></index>"
                % (m["id"], escape(m["name"]), m["idList"]) for m in t["metadata"]))
        elif path == "/browse/getListItems/":
            found = self.list_by_id(query.get("idList", [""])[0])
            if found is None:
                return self.error("NOT_FOUND", "list")
            self.answer(200, "<response><items>%s</items></response>" % "".join(
                "<item><metadataListValue>%s</metadataListValue></item>" % escape(v) for v in found[1][1]))
        elif path == "/api/v2/lists" and not post:
            self.answer(200, "<response><lists>%s</lists></response>" % "".join(
                "<list><id>%d</id><name>%s</name></list>" % (v[0], escape(n)) for n, v in lists.items()))
        elif path.startswith("/api/v2/lists/") and post:
            found = self.list_by_id(path.rsplit("/", 1)[1])
            if found is None:
                return self.error("NOT_FOUND", "list")
            found[1][1][:] = indexed(form, "values")
            print("editList %s %d" % (found[0], len(found[1][1])), flush=True)
            self.send_created("/api/v2/lists/%d" % found[1][0], "<response/>")
        elif path == "/api/v3/browse/lists" and post:
            if not form.get("name") or form["name"] in lists:
                return self.error("INVALID_PARAMETER", "name")
            lists[form["name"]] = (len(lists) + 1, indexed(form, "values"))
            self.answer(200, "<response><listAdded>%d</listAdded></response>" % lists[form["name"]][0])
        elif path in ("/api/v2/documents", "/api/v3/filing/documents") and post:
            self.add_document(path, form)
        else:
            self.answer(404, "<response><error><code>NOT_FOUND</code><message>%s</message></error></response>"
                        % escape(path))

    def send_created(self, location, xml):
        data = xml.encode("utf-8")
        self.send_response(201)
        self.send_header("Content-Location", location)
        self.send_header("Content-Type", "application/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def add_document(self, path, form):
        content = form.get("file")
        if not isinstance(content, bytes):
            return self.error("EMPTY_PARAMETER", "file")
        if form.get("checksumAlgo") != "SHA256" or hashlib.sha256(content).hexdigest() != form.get("checksum"):
            return self.error("INVALID_CHECKSUM", "The file does not match its checksum")
        t = next((t for t in types if t["id"] == form.get("type")), None)
        if t is None:
            return self.error("NOT_FOUND", "documentType " + str(form.get("type")))
        values = {}
        for key, value in form.items():
            if key.startswith("metadatas[") and key.endswith("]"):
                m = next((m for m in t["metadata"] if key[10:-1] in (m["id"], m["name"])), None)
                if m is None:
                    return self.error("INVALID_METADATA", key[10:-1])
                values[m["name"]] = value
        missing = [m["name"] for m in t["metadata"] if m["mandatory"] and not values.get(m["name"])]
        if missing:
            return self.error("MANDATORY_METADATA", ", ".join(missing))
        documents.append((form.get("name"), t["name"], values))
        doc_id = len(documents)
        print("document %d %s type=%s folder=%s %s" % (doc_id, form.get("name"), t["name"], form.get("idParentFolder", ""),
              " ".join("%s=%s" % kv for kv in sorted(values.items()))), flush=True)
        if path.startswith("/api/v3/"):
            self.answer(200, "<response><result>%d</result></response>" % doc_id)
        else:
            self.send_created("/api/v2/documents/%d" % doc_id, "<response/>")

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
    parser.add_argument("--version", default="6.6.1")
    args = parser.parse_args()
    server = ThreadingHTTPServer(("127.0.0.1", args.port), Portal)
    server.user, server.password, server.version = args.user, args.password, args.version
    print("portal listening on 127.0.0.1:%d" % args.port, flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
