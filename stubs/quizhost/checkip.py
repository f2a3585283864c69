#!/usr/bin/python3
"""Stand-in for the address check page: answers every GET on 127.0.0.1 in the page's form,
"Current IP Address: ...", with the caller's own address. usage: checkip.py [PORT]"""
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        body = ("<html><head><title>Current IP Check</title></head><body>Current IP Address: %s</body></html>"
                % self.client_address[0]).encode()
        self.send_response(200)
        self.send_header("Content-Type", "text/html")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, *args):
        pass


if __name__ == "__main__":
    HTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 8245), Handler).serve_forever()
