#!/usr/bin/env python3
"""Stand-in for Technical Support's upload service: python3 upload_server.py PORT FOLDER

Serves on 127.0.0.1:PORT. POST /api/report/upload?email=<id> with the multipart body that
WebClient.UploadFile sends stores the uploaded file in FOLDER/<id>/ and answers 200; with no email
or no file it answers 400.
"""
import os
import sys
from email.parser import BytesParser
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit


class UploadHandler(BaseHTTPRequestHandler):
    def do_POST(self):
        url = urlsplit(self.path)
        email = parse_qs(url.query).get("email", [""])[0]
        body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        message = BytesParser().parsebytes(
            b"Content-Type: " + self.headers.get("Content-Type", "").encode() + b"\r\n\r\n" + body)
        files = [part for part in message.walk() if part.get_filename()]
        if url.path != "/api/report/upload" or not email or not files:
            return self.answer(400)
        folder = os.path.join(sys.argv[2], os.path.basename(email))
        os.makedirs(folder, exist_ok=True)
        for part in files:
            with open(os.path.join(folder, os.path.basename(part.get_filename())), "wb") as stored:
                stored.write(part.get_payload(decode=True))
        self.answer(200)

    def answer(self, status):
        self.send_response(status)
        self.send_header("Content-Length", "0")
        self.end_headers()


ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), UploadHandler).serve_forever()
