#!/usr/bin/env bash
# Builds Data Downloader and starts it together with the data server stand-in (stubs/DataServer).
# Without a display, the program runs under xvfb-run.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build DataDownloader.sln -v q -nologo
export MONO_IOMAP=all
export DATASERVER_ROOT="${DATASERVER_ROOT:-$PWD/stubs/DataServer/files}"
mkdir -p "$DATASERVER_ROOT"
mono stubs/DataServer/bin/Debug/net48/DataServer.exe &
server=$!
trap 'kill $server' EXIT
display=()
if [ -z "${DISPLAY:-}" ]; then display=(xvfb-run -a); fi
# Mono names every program it runs mono-sgen. Run through a copy of mono named after the program,
# so that the program's one-instance check finds its own name.
cp -u "$(readlink -f "$(command -v mono)")" 001_bratarex/bin/Debug/net48/bratarex
"${display[@]}" 001_bratarex/bin/Debug/net48/bratarex 001_bratarex/bin/Debug/net48/bratarex.exe
