#!/usr/bin/env bash
# Installs what is missing, builds, and runs the tests under Mono on a virtual screen.
set -e
cd "$(dirname "$0")"
bash setup.sh
out=tests/PropertyManager.Tests/bin/Debug/net48
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: *//')
runner="${packages%/}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
home=$(mktemp -d)
mkdir -p "$home/.local/share"
set +e
HOME="$home" MONO_IOMAP=all LANG=en_US.UTF-8 timeout 1500 xvfb-run -a mono "$runner" "$out/PropertyManager.Tests.dll" -parallel none -noappdomain -xml "$home/results.xml" 2>&1 | tee "$home/output.txt"
rc=${PIPESTATUS[0]}
set -e
count() { grep -o '<assembly [^>]*' "$home/results.xml" 2>/dev/null | grep -o " $1=\"[0-9]*\"" | grep -o '[0-9]*' | awk '{s+=$1} END {print s+0}'; }
passed=$(count passed)
failed=$(count failed)
[ -f "$home/results.xml" ] || failed=$((failed + 1))
echo "$passed passed, $failed failed"
# Mono can crash while finalizing forms at exit, after the results are written: the results decide
[ "$rc" = 0 ] || echo "runner exit code $rc"
[ "$failed" = 0 ] && [ "$passed" -gt 0 ]
