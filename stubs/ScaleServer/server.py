#!/usr/bin/env python3
"""Stand-in for the scale server.

HTTP on 127.0.0.1 at the port it is given. POST /login with the form fields name and password
answers 200 when they match a user of the users file (JSON: {"name": "password"}) and 403
otherwise; GET /scales sends the scales file, a JSON list of scales in the form that
ScaleInfo.toJson writes. Both files are read at every request, so a change shows at once.
"""
import argparse
import json
import urllib.parse
from http.server import BaseHTTPRequestHandler, HTTPServer


class Handler(BaseHTTPRequestHandler):
    def reply(self, code, body, kind='text/plain'):
        self.send_response(code)
        self.send_header('Content-Type', kind)
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_POST(self):
        if self.path != '/login':
            return self.reply(404, b'not found')
        length = int(self.headers.get('Content-Length', 0))
        form = urllib.parse.parse_qs(self.rfile.read(length).decode('utf-8'))
        name = form.get('name', [''])[0]
        password = form.get('password', [''])[0]
        with open(self.server.args.users, encoding='utf-8') as f:
            users = json.load(f)
        if name and users.get(name) == password:
            return self.reply(200, b'OK')
        return self.reply(403, b'refused')

    def do_GET(self):
        if self.path != '/scales':
            return self.reply(404, b'not found')
        with open(self.server.args.scales, 'rb') as f:
            self.reply(200, f.read(), 'application/json')


def main():
    p = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    p.add_argument('--port', type=int, default=8710)
    p.add_argument('--users', required=True)
    p.add_argument('--scales', required=True)
    args = p.parse_args()
    server = HTTPServer(('127.0.0.1', args.port), Handler)
    server.args = args
    print('scale server on 127.0.0.1:%d' % args.port, flush=True)
    server.serve_forever()


if __name__ == '__main__':
    main()
