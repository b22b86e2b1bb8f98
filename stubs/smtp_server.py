"""Stand-in for the maker's mail server: a minimal SMTP server that writes each message it
accepts to DIR as a .eml file. Usage: python3 smtp_server.py --port N --dir DIR"""
import argparse
import os
import socketserver
import time


class SMTPHandler(socketserver.StreamRequestHandler):
    def reply(self, line):
        self.wfile.write((line + "\r\n").encode())

    def handle(self):
        self.reply("220 localhost SMTP stand-in")
        while True:
            line = self.rfile.readline()
            if not line:
                return
            command = line.decode(errors="replace").strip().upper()
            if command.startswith("EHLO") or command.startswith("HELO"):
                self.reply("250 localhost")
            elif command == "DATA":
                self.reply("354 End data with <CR><LF>.<CR><LF>")
                lines = []
                while True:
                    data = self.rfile.readline()
                    if not data or data.rstrip(b"\r\n") == b".":
                        break
                    lines.append(data[1:] if data.startswith(b"..") else data)
                name = "%d-%d.eml" % (time.time() * 1000000, os.getpid())
                with open(os.path.join(self.server.folder, name), "wb") as f:
                    f.writelines(lines)
                self.reply("250 OK")
            elif command == "QUIT":
                self.reply("221 Bye")
                return
            else:
                self.reply("250 OK")


if __name__ == "__main__":
    parser = argparse.ArgumentParser()
    parser.add_argument("--port", type=int, required=True)
    parser.add_argument("--dir", required=True)
    args = parser.parse_args()
    os.makedirs(args.dir, exist_ok=True)
    socketserver.ThreadingTCPServer.allow_reuse_address = True
    server = socketserver.ThreadingTCPServer(("127.0.0.1", args.port), SMTPHandler)
    server.folder = args.dir
    server.serve_forever()
