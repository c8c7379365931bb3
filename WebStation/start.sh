#!/usr/bin/env bash
# Starts WebStation on http://127.0.0.1:$PORT/WebStation/ : Mono's ASP.NET (fastcgi-mono-server4) on
# 127.0.0.1:$FASTCGI_PORT behind nginx on 127.0.0.1:$PORT. Build the site first
# (dotnet build WebStation/WebStation.csproj). Variables: PORT (8089), FASTCGI_PORT (9009),
# SITE (the site folder, this one), RUN_DIR (nginx's config, pid, log and buffers; a new folder
# under /tmp). Runs until Ctrl-C or SIGTERM, then stops both servers.
set -euo pipefail
PATH="$PATH:/usr/sbin"
SITE="${SITE:-$(cd "$(dirname "$0")" && pwd)}"
PORT="${PORT:-8089}"
FASTCGI_PORT="${FASTCGI_PORT:-9009}"
RUN_DIR="${RUN_DIR:-$(mktemp -d /tmp/webstation.XXXXXX)}"
mkdir -p "$RUN_DIR"
chmod 755 "$RUN_DIR"
sed -e "s|@PORT@|$PORT|g" -e "s|@FASTCGI_PORT@|$FASTCGI_PORT|g" -e "s|@RUN_DIR@|$RUN_DIR|g" \
    "$SITE/nginx.conf" > "$RUN_DIR/nginx.conf"
# The code names files with backslashes (customization files, default images): Mono maps them.
export MONO_IOMAP=all
# Mono's ASP.NET loads bin/'s assemblies from a shadow copy, where the dllmap of
# Pelreria.SmartLinkSDK.dll.config still applies but libSmartSDKDll.so (the native stand-in) is not
# beside them: the loader finds it here.
export LD_LIBRARY_PATH="$SITE/bin${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
fastcgi-mono-server4 /applications=/WebStation:"$SITE/" /socket=tcp:127.0.0.1:"$FASTCGI_PORT" &
FASTCGI=$!
nginx -p "$RUN_DIR" -e "$RUN_DIR/error.log" -c "$RUN_DIR/nginx.conf" &
NGINX=$!
trap 'kill $FASTCGI $NGINX 2>/dev/null || true' EXIT
trap 'exit 143' INT TERM
echo "WebStation: http://127.0.0.1:$PORT/WebStation/Login.aspx"
wait -n
