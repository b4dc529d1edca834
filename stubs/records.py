#!/usr/bin/env python3
"""Stand-in for the restaurant web service: a record store on 127.0.0.1.

    python3 stubs/records.py PORT

POST /<kind> with a form body stores one record of that kind and answers 1.
GET /<kind>?field=value answers the number of stored records of that kind whose fields equal
the values given (all records of the kind with no query). Anything else answers 404.
"""
import re
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qsl, urlsplit

records = {}


class Handler(BaseHTTPRequestHandler):
    def kind(self):
        match = re.fullmatch(r"/([A-Za-z]+)", urlsplit(self.path).path)
        return match and match.group(1)

    def answer(self, status, text):
        body = text.encode()
        self.send_response(status)
        self.send_header("Content-Type", "text/plain")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_POST(self):
        kind = self.kind()
        body = self.rfile.read(int(self.headers.get("Content-Length") or 0)).decode()
        if not kind:
            return self.answer(404, "not found")
        records.setdefault(kind, []).append(dict(parse_qsl(body, keep_blank_values=True)))
        self.answer(200, "1")

    def do_GET(self):
        kind = self.kind()
        if not kind:
            return self.answer(404, "not found")
        wanted = parse_qsl(urlsplit(self.path).query, keep_blank_values=True)
        count = sum(all(record.get(field) == value for field, value in wanted)
                    for record in records.get(kind, []))
        self.answer(200, str(count))

    def log_message(self, format, *args):
        pass


if __name__ == "__main__":
    if len(sys.argv) != 2:
        sys.exit("usage: records.py PORT")
    HTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
