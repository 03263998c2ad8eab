#!/usr/bin/env python3
"""Stand-in for the video web site and its image host, reached as an HTTP proxy.

Usage: videosite.py PORT FOLDER [BYTES_PER_SECOND]
Start the program with http_proxy=http://127.0.0.1:PORT. FOLDER holds catalogue.txt with
"CODE<TAB>Title" lines, CODE.mp4 (the high-quality file), CODE.flv (a low-quality file only)
and CODE.jpg (the thumbnail). A video with neither media file counts as removed.
"""
import os
import secrets
import sys
import time
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

PORT, FOLDER = int(sys.argv[1]), sys.argv[2]
RATE = int(sys.argv[3]) if len(sys.argv) > 3 else 1 << 20
CHUNK = 16 * 1024
tokens = {}


def media(code, ext):
    path = os.path.join(FOLDER, os.path.basename(code) + ext)
    return path if os.path.isfile(path) else None


def catalogue():
    with open(os.path.join(FOLDER, "catalogue.txt"), encoding="utf-8") as f:
        return [line.rstrip("\n").split("\t", 1) for line in f if "\t" in line]


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def do_GET(self):
        url = urlsplit(self.path)
        query = {k: v[0] for k, v in parse_qs(url.query).items()}
        parts = url.path.strip("/").split("/")
        if url.path == "/results":
            q = query.get("search_query", "")
            # titles go in raw, as the program reads them between title=" and " alt=
            rows = "".join('<a href="/watch?v=%s" title="%s" alt="%s"></a>\n' % (code, title, title)
                           for code, title in catalogue() if q in code or q in title)
            self.answer(200, rows.encode("utf-8"), "text/html; charset=utf-8")
        elif parts[0] == "v" and len(parts) == 2:
            code = parts[1]
            if not (media(code, ".mp4") or media(code, ".flv")):
                return self.answer(404)
            tokens[code] = secrets.token_hex(8)
            self.answer(303, headers={"Location": "http://youtube.com/player?video_id=%s&t=%s" % (code, tokens[code])})
        elif url.path == "/player":
            self.answer(200, b"<html></html>", "text/html")
        elif url.path == "/get_video":
            code = query.get("video_id", "")
            if query.get("t") is None or tokens.get(code) != query.get("t"):
                return self.answer(403)
            path = media(code, ".mp4")
            if not path:
                return self.answer(415 if media(code, ".flv") else 404)
            self.send_file(path, "video/mp4")
        elif parts[0] == "vi" and len(parts) == 3:
            path = media(parts[1], ".jpg")
            if not path:
                return self.answer(404)
            with open(path, "rb") as f:
                self.answer(200, f.read(), "image/jpeg")
        else:
            self.answer(404)

    def answer(self, status, body=b"", ctype="text/plain", headers=None):
        self.send_response(status)
        for name, value in (headers or {}).items():
            self.send_header(name, value)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def send_file(self, path, ctype):
        # sent in chunks at about RATE bytes a second, as a real site would
        self.send_response(200)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(os.path.getsize(path)))
        self.end_headers()
        try:
            with open(path, "rb") as f:
                while chunk := f.read(CHUNK):
                    self.wfile.write(chunk)
                    time.sleep(len(chunk) / RATE)
        except (BrokenPipeError, ConnectionResetError):
            pass


ThreadingHTTPServer.allow_reuse_address = True
ThreadingHTTPServer(("127.0.0.1", PORT), Handler).serve_forever()
