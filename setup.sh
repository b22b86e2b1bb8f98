#!/usr/bin/env bash
# Installs what is missing (Debian packages, NuGet restore), sets up the PDF printer and builds everything.
set -e
cd "$(dirname "$0")"
need=""
for p in mono-devel libgdiplus xvfb xauth libmono-sqlite4.0-cil libsqlite3-0 cups printer-driver-cups-pdf python3; do
    dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"
done
if [ -n "$need" ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need >/dev/null
fi
# The printer is a device: a CUPS PDF printer stands in for it (print previews need one under Mono)
pgrep -x cupsd >/dev/null || /usr/sbin/cupsd
for i in 1 2 3 4 5 6 7 8 9 10; do lpstat -r 2>/dev/null | grep -q "is running" && break; sleep 1; done
lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -v cups-pdf:/ -E -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd
lpstat -d 2>/dev/null | grep -q PDF || lpadmin -d PDF
dotnet build tests/PropertyManager.Tests/PropertyManager.Tests.csproj -nologo -v q
