#!/usr/bin/env bash
# Builds the module and serves it at http://127.0.0.1:8080/ (fastcgi-mono-server4 behind nginx) until stopped.
set -e
cd "$(dirname "$0")"
app=$PWD/src/framework.web.seguridad
dotnet build "$app" -nologo -v q
run=$(mktemp -d)
mkdir "$run/tmp"
fastcgi-mono-server4 /applications=/:"$app" /socket=tcp:127.0.0.1:9000 &
mono_pid=$!
nginx -p "$run" -c "$PWD/nginx.conf" &
nginx_pid=$!
trap 'kill $nginx_pid $mono_pid 2>/dev/null; rm -rf "$run"' EXIT
trap 'exit 0' INT TERM
wait
