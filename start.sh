#!/usr/bin/env bash
# Builds the site and serves it at http://127.0.0.1:$PORT/ (default 8080): nginx in front of
# fastcgi-mono-server4, both on loopback. Stops both when it ends.
set -e
cd "$(dirname "$0")"
PORT="${PORT:-8080}"
dotnet build src -nologo -v q
run=$(mktemp -d)
stop() { kill $(jobs -p) 2>/dev/null; wait; rm -rf "$run"; exit; }
trap stop EXIT INT TERM
sed -e "s|@USER@|$(id -un)|; s|@PORT@|$PORT|; s|@ROOT@|$PWD/src|; s|@RUN@|$run|g" nginx.conf > "$run/nginx.conf"
fastcgi-mono-server4 --applications=/:"$PWD/src" --socket=unix --filename="$run/fastcgi.sock" &
nginx -p "$run" -e "$run/error.log" -c "$run/nginx.conf" &
echo "Serving http://127.0.0.1:$PORT/"
wait
