#!/usr/bin/env bash
# Builds update.exe, serves its files on 127.0.0.1 and runs it twice in one new folder, as a user would.
set -u
cd "$(dirname "$0")"
dotnet build -c Release -nologo -v q || exit 1
exe=$PWD/bin/Release/net48/update.exe
served=$(mktemp -d) run=$(mktemp -d)
python3 -m http.server 8765 --bind 127.0.0.1 --directory "$served" >/dev/null 2>&1 &
server=$!
trap 'kill $server; rm -rf "$served" "$run"' EXIT
for _ in {1..50}; do (: </dev/tcp/127.0.0.1/8765) 2>/dev/null && break; sleep 0.1; done
passed=0 failed=0
update() {
  for f in roq.exe compiler.exe Siticone.Desktop.UI.dll version; do echo "$1 $f" >"$served/$f"; done
  (cd "$run" && MONO_IOMAP=all UPDATE_URL=http://127.0.0.1:8765/ mono "$exe" </dev/null >/dev/null)
  for f in roq.exe compiler.exe Siticone.Desktop.UI.dll data/version; do
    if [ "$(cat "$run/$f" 2>/dev/null)" = "$1 ${f#data/}" ]; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAIL: $1 run, $f"; fi
  done
}
update first
update second
echo "$passed passed, $failed failed"
[ "$failed" = 0 ]
