#!/usr/bin/env python3
# Stand-in for the web servers the program reaches by fixed host names: the YouTube watch pages,
# thumbnails and video streams (www.youtube.com), the free content-pack index and packs plus the
# manual/FAQ pages (downloads.example), and the update information (updates.example).
# It is a local HTTP proxy on 127.0.0.1 (programs use http_proxy=http://127.0.0.1:8431/) and
# answers only for those three host names; any other host gets 502. The media is made with
# ffmpeg into a temporary folder at start.
#
# Start: python3 webstandin.py [port]   (or env WEBSTANDIN_PORT; default 8431)
# Prints "ready" on stdout when listening; stops on SIGTERM.

import html
import os
import re
import shutil
import signal
import subprocess
import sys
import tempfile
import zipfile
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, quote, urlsplit

HOSTS = ("www.youtube.com", "downloads.example", "updates.example")
VIDEO_ID = re.compile(r"^[A-Za-z0-9_-]{11}$")  # YouTube video ids are 11 characters long

# Two content packs: zip name, description, picture category, audio category.
PACKS = [
    ("smideo-pack-nature", "Nature pictures and calm music", "Nature", "Calm"),
    ("smideo-pack-city", "City pictures and party music", "City", "Party"),
]

UPDATE_INFO = """<?xml version="1.0" encoding="utf-8"?>
<UpdateInfo><AppName>Smideo</AppName><Version>1.0</Version><SettingsVersion>0</SettingsVersion>
<DownloadUrl>http://updates.example/downloads/Smideo/setup.exe</DownloadUrl><Description>Smideo 1.0 is the current version.</Description></UpdateInfo>
"""

WATCH_PAGE = """<!DOCTYPE html>
<html>
<head>
<title>{title} - YouTube</title>
<meta name="title" content="{title}">
<meta property="og:image" content="http://www.youtube.com/vi/{id}/hqdefault.jpg">
<meta itemprop="duration" content="PT0M05S">
</head>
<body>
<h1>{title}</h1>
<script>var ytplayer = {{"args": {{"url_encoded_fmt_stream_map": "{map}"}}}};</script>
</body>
</html>
"""

INFO_PAGE = """<!DOCTYPE html>
<html><head><title>Smideo</title></head>
<body><h1>Smideo</h1><p>Local stand-in page for {path}</p></body></html>
"""


def ffmpeg(*args):
    subprocess.run(["ffmpeg", "-y", "-loglevel", "error"] + list(args), check=True)


def make_data(folder):
    """Makes the media and the packs; returns a dict name -> bytes."""
    video = os.path.join(folder, "clip.mp4")
    thumb = os.path.join(folder, "thumb.jpg")
    picture = os.path.join(folder, "picture.jpg")
    sound = os.path.join(folder, "sound.mp3")
    ffmpeg("-f", "lavfi", "-i", "testsrc=duration=5:size=640x360:rate=25",
           "-f", "lavfi", "-i", "sine=frequency=440:duration=5",
           "-c:v", "libx264", "-pix_fmt", "yuv420p", "-c:a", "aac", "-shortest",
           "-movflags", "+faststart", video)
    ffmpeg("-ss", "1", "-i", video, "-frames:v", "1", "-s", "480x360", thumb)
    ffmpeg("-f", "lavfi", "-i", "smptebars=size=640x480", "-frames:v", "1", picture)
    ffmpeg("-f", "lavfi", "-i", "sine=frequency=330:duration=5", "-c:a", "libmp3lame", sound)

    data = {}
    for name, path in (("video", video), ("thumb", thumb)):
        with open(path, "rb") as f:
            data[name] = f.read()

    entries = []
    for name, desc, pic_cat, audio_cat in PACKS:
        zip_path = os.path.join(folder, name + ".zip")
        with zipfile.ZipFile(zip_path, "w", zipfile.ZIP_DEFLATED) as z:
            z.write(picture, "Content Library/Pictures/%s/%s.jpg" % (pic_cat, pic_cat.lower()))
            z.write(sound, "Content Library/Audio/%s/%s.mp3" % (audio_cat, audio_cat.lower()))
        with open(zip_path, "rb") as f:
            data["/downloads/%s.zip" % name] = f.read()
        size = "%d KB" % max(1, (len(data["/downloads/%s.zip" % name]) + 1023) // 1024)
        entries.append("<entry><description>%s</description>"
                       "<url>http://downloads.example/downloads/%s.zip</url>"
                       "<size>%s</size></entry>" % (html.escape(desc), name, size))
    data["index"] = ('<?xml version="1.0" encoding="utf-8"?>\n<contentpacks>\n%s\n</contentpacks>\n'
                     % "\n".join(entries)).encode("utf-8")
    return data


def watch_page(video_id):
    def entry(quality, itag, extra):
        url = "http://www.youtube.com/videoplayback?id=%s&itag=%d%s" % (video_id, itag, extra)
        return ("quality=%s\\u0026type=video%%2Fmp4\\u0026sig=SIG%d\\u0026"
                "fallback_host=fallback.youtube.com\\u0026url=%s" % (quality, itag, quote(url, safe="")))
    stream_map = ",".join([entry("hd720", 22, "&ratebypass=yes"), entry("medium", 18, "")])
    page = WATCH_PAGE.format(title="Test clip " + video_id, id=video_id, map=stream_map)
    return page.encode("utf-8")


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"
    data = {}

    def do_HEAD(self):
        self.handle_request(False)

    def do_GET(self):
        self.handle_request(True)

    def handle_request(self, with_body):
        if self.path.startswith("http://"):
            parts = urlsplit(self.path)
            host = parts.hostname or ""
        else:
            parts = urlsplit("http://x" + self.path)
            host = (self.headers.get("Host") or "").split(":")[0]
        host = host.lower()
        status, ctype, body = self.answer(host, parts.path, parts.query)
        self.send_response(status)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        if with_body:
            self.wfile.write(body)

    def answer(self, host, path, query):
        html_type = "text/html; charset=utf-8"
        if host not in HOSTS:
            return 502, html_type, b"<html><body>502 Bad Gateway</body></html>\n"
        if host == "www.youtube.com":
            if path == "/watch":
                video_id = (parse_qs(query).get("v") or [""])[0]
                if VIDEO_ID.match(video_id):
                    return 200, html_type, watch_page(video_id)
            elif re.match(r"^/vi/[A-Za-z0-9_-]+/hqdefault\.jpg$", path):
                return 200, "image/jpeg", self.data["thumb"]
            elif path == "/videoplayback":
                return 200, "video/mp4", self.data["video"]
        elif host == "updates.example":
            if path == "/updatedata/v2/Smideo/UpdateInfo.xml":
                return 200, "text/xml; charset=utf-8", UPDATE_INFO.encode("utf-8")
        elif path == "/downloads/smideocontent.xml":
            return 200, "text/xml; charset=utf-8", self.data["index"]
        elif path in self.data:
            return 200, "application/zip", self.data[path]
        else:
            return 200, html_type, INFO_PAGE.format(path=html.escape(path)).encode("utf-8")
        return 404, html_type, b"<html><body>404 Not Found</body></html>\n"

    def log_request(self, code="-", size="-"):
        sys.stderr.write("%s %s %s\n" % (self.command, self.path, code))

    def log_message(self, format, *args):
        sys.stderr.write((format % args) + "\n")


def main():
    port = int(sys.argv[1] if len(sys.argv) > 1 else os.environ.get("WEBSTANDIN_PORT", "8431"))
    folder = tempfile.mkdtemp(prefix="webstandin-")
    try:
        Handler.data = make_data(folder)
        server = ThreadingHTTPServer(("127.0.0.1", port), Handler)
        server.daemon_threads = True
        signal.signal(signal.SIGTERM, lambda signum, frame: sys.exit(0))
        print("ready", flush=True)
        try:
            server.serve_forever()
        finally:
            server.server_close()
    except KeyboardInterrupt:
        pass
    finally:
        shutil.rmtree(folder, ignore_errors=True)


if __name__ == "__main__":
    main()
