#!/usr/bin/env bash
# Builds if needed, starts the stand-in servers from stubs/ and then the program under Mono.
set -e
cd "$(dirname "$0")"
bash setup.sh
python3 stubs/smtp_server.py --port 2525 --dir "${TMPDIR:-/tmp}/propertymanager-mail" &
smtp=$!
python3 -m http.server 8765 --bind 127.0.0.1 --directory stubs/updates >/dev/null 2>&1 &
web=$!
trap 'kill $smtp $web 2>/dev/null' EXIT
# The program is written for US dollars and dates
export MONO_IOMAP=all LANG=en_US.UTF-8
exe=PropertyManager/bin/Debug/net48/PropertyManager.exe
if [ -n "$DISPLAY" ]; then mono "$exe"; else xvfb-run -a mono "$exe"; fi
