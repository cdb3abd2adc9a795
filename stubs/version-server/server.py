#!/usr/bin/env python3
"""Stand-in for the program's update site, which cannot be had here.

Answers GET .../version.php?name=NAME with "version=...;id=...;date=..." for the names listed in
versions.txt beside this file, and with an empty page for any other name, so that the program's
VersionsChecker does its own parsing and comparing. It listens on 127.0.0.1 only. Requests sent
to it as an HTTP proxy are answered the same way, so http_proxy=http://127.0.0.1:PORT points the
program at it without changing the site address the program names.

Usage: server.py [PORT]   (default 8631)
"""
import os
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs, urlsplit

VERSIONS = os.path.join(os.path.dirname(os.path.abspath(__file__)), "versions.txt")


def find_version(name):
    """The (version, id, date) listed for the program name, or None."""
    with open(VERSIONS, encoding="utf-8") as versions:
        for line in versions:
            fields = line.strip().split(";")
            if len(fields) == 4 and fields[0] == name:
                return fields[1:]
    return None


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        if not url.path.endswith("/version.php"):
            self.send_error(404)
            return
        found = find_version(parse_qs(url.query).get("name", [""])[0])
        body = ("version=%s;id=%s;date=%s" % tuple(found)).encode() if found else b""
        self.send_response(200)
        self.send_header("Content-Type", "text/plain")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, format, *args):
        pass


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8631
    HTTPServer(("127.0.0.1", port), Handler).serve_forever()
