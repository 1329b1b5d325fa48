#!/bin/bash
# Builds the site and serves it on 127.0.0.1:$PORT (8080 unless set) until stopped:
# nginx in front of fastcgi-mono-server4 (on 127.0.0.1:$FASTCGI_PORT, 9000 unless set).
set -e
here=$(cd "$(dirname "$0")" && pwd)
root=$(cd "$here/../src" && pwd)
port=${PORT:-8080}
fastcgi=${FASTCGI_PORT:-9000}
run=${RUN_DIR:-/tmp/quanlysanxuat-host}
dotnet build "$root/QuanLySanXuat.csproj" -nologo -v quiet
mkdir -p "$run"
sed -e "s|@PORT@|$port|; s|@ROOT@|$root|; s|@RUN@|$run|; s|@FASTCGI@|$fastcgi|" "$here/nginx.conf" > "$run/nginx.conf"
fastcgi-mono-server4 /applications=/:"$root" /socket=tcp:127.0.0.1:$fastcgi &
server=$!
nginx -c "$run/nginx.conf"
trap 'nginx -c "$run/nginx.conf" -s stop; kill $server 2>/dev/null' EXIT
trap 'exit 0' INT TERM
echo "Serving http://127.0.0.1:$port/"
wait $server
