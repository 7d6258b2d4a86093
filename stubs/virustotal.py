#!/usr/bin/env python3
"""Stand-in for the VirusTotal service's old JSON API, on 127.0.0.1, for Mole.exe and TalteTec.exe.

POST /api/scan_file.json        multipart form (key, file): keeps the file's MD5 and the verdicts of
                                the checks below over its bytes; answers {"scan_id": ..., "result": 1}.
POST /api/get_file_report.json  form (resource = MD5, key): the report of a file it has seen,
                                {"result": 0} for one it has not, {"result": -1} without a key.
Usage: python3 stubs/virustotal.py [PORT]   (default 8086)
"""
import email.parser
import email.policy
import hashlib
import json
import sys
import time
import urllib.parse
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

EICAR = b"X5O!P%@AP[4\\PZX54(P^)7CC)7}$EICAR-STANDARD-ANTIVIRUS-TEST-FILE!$H+H*"
PE_EXTENSIONS = (".exe", ".dll", ".scr", ".sys", ".com", ".cpl")


def eicar_check(name, data):
    return "EICAR-Test-File" if EICAR in data else ""


def hidden_pe_check(name, data):
    return "Suspicious.HiddenPE" if data[:2] == b"MZ" and not name.lower().endswith(PE_EXTENSIONS) else ""


CHECKS = {"EicarSignature": eicar_check, "HiddenExecutable": hidden_pe_check}
reports = {}  # MD5 -> (scan date, {check: verdict})


class Handler(BaseHTTPRequestHandler):
    def reply(self, answer):
        body = json.dumps(answer).encode("ascii")
        self.send_response(200)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_POST(self):
        length = int(self.headers.get("Content-Length", 0))
        if self.path.endswith("/scan_file.json"):
            head = ("Content-Type: %s\r\n\r\n" % self.headers["Content-Type"]).encode("ascii")
            message = email.parser.BytesParser(policy=email.policy.HTTP).parsebytes(head + self.rfile.read(length))
            parts = {part.get_param("name", header="content-disposition"): part for part in message.iter_parts()}
            if "key" not in parts or not parts["key"].get_payload(decode=True).strip():
                return self.reply({"result": -1})
            name, data = parts["file"].get_filename() or "", parts["file"].get_payload(decode=True)
            md5 = hashlib.md5(data).hexdigest()
            reports[md5] = (time.strftime("%Y-%m-%d %H:%M:%S"), {check: test(name, data) for check, test in CHECKS.items()})
            return self.reply({"scan_id": "%s-%d" % (md5, int(time.time())), "result": 1})
        if self.path.endswith("/get_file_report.json"):
            form = urllib.parse.parse_qs(self.rfile.read(length).decode("utf-8"))
            if not form.get("key", [""])[0]:
                return self.reply({"result": -1})
            md5 = form.get("resource", [""])[0].lower()
            if md5 not in reports:
                return self.reply({"result": 0})
            date, verdicts = reports[md5]
            permalink = "http://%s:%d/file/%s" % (self.server.server_address[0], self.server.server_address[1], md5)
            return self.reply({"report": [date, verdicts], "permalink": permalink, "result": 1})
        self.send_error(404)


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8086
    ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
