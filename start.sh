#!/usr/bin/env bash
# Starts FileListViewer on Mono with what it needs from stubs/: the update site's stand-in, reached
# as the HTTP proxy of the version check, and the Windows shell's stand-in (libshell32.so, built
# beside the program). With no display it runs on Xvfb.
# Usage: ./start.sh [LIST_FILE...]
set -euo pipefail
top=$(cd "$(dirname "$0")" && pwd)
dotnet build "$top/FileListViewer/FileListViewer.csproj" -nologo -v q
port=8631
python3 "$top/stubs/version-server/server.py" "$port" &
server=$!
trap 'kill $server' EXIT
export http_proxy="http://127.0.0.1:$port" MONO_IOMAP=all
run=(mono "$top/FileListViewer/bin/Debug/net48/FileListViewer.exe" "$@")
if [ -z "${DISPLAY:-}" ]; then
  run=(xvfb-run -a -s "-screen 0 1280x800x24" "${run[@]}")
fi
"${run[@]}"
