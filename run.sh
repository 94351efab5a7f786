#!/usr/bin/env bash
# Builds the site, creates its database from the shipped schema where there is none, and serves it on
# http://127.0.0.1:${PORT:-8080}/Main/Dashboard.aspx: nginx in front of fastcgi-mono-server4, both bound to
# 127.0.0.1. Ctrl-C ends both.
set -euo pipefail
cd "$(dirname "$0")"
site="$PWD/src"
port="${PORT:-8080}"
fastcgi_port="${FASTCGI_PORT:-9000}"

dotnet build src/ISCMS.csproj
[ -f src/App_Data/ISCMS.db ] || sqlite3 src/App_Data/ISCMS.db < src/App_Data/schema.sql

run=$(mktemp -d)
cat > "$run/nginx.conf" <<CONF
daemon off;
pid $run/nginx.pid;
events {}
http {
    access_log off;
    server {
        listen 127.0.0.1:$port;
        root $site;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_pass 127.0.0.1:$fastcgi_port;
        }
    }
}
CONF

fastcgi-mono-server4 /applications=/:"$site" /socket=tcp:127.0.0.1:"$fastcgi_port" &
pids=$!
nginx -p "$run" -e "$run/error.log" -c "$run/nginx.conf" &
pids="$pids $!"
trap 'kill $pids 2>/dev/null; rm -rf "$run"' INT TERM EXIT
echo "Serving http://127.0.0.1:$port/Main/Dashboard.aspx (Ctrl-C ends it)"
wait
