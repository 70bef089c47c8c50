#!/usr/bin/env bash
# Starts the server stand-ins (stubs/Server) with the sample data in the background, then the app
# (stubs/AndroidHost) through them; the app reads touches on standard input. Extras such as
# `--ez OPEN_FROM_NOTIF true --es site toutsurlimmobilier` are handed on to the app.
cd "$(dirname "$0")/.." || exit 1
port=${PORT:-8089}
mono stubs/Server/bin/Debug/net48/Server.exe "$port" stubs/Server/sample.json >&2 &
server=$!
trap 'kill $server' EXIT
sleep 1
http_proxy=http://127.0.0.1:$port mono stubs/AndroidHost/bin/Debug/net48/AndroidHost.exe "$@"
