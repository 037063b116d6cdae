#!/usr/bin/env bash
# Builds and serves the site at http://127.0.0.1:8080/src/AccountingApplicationList.aspx.
# "bash run.sh test" does the same, runs tests/test.sh against it and stops what it started.
set -e
ROOT=$(cd "$(dirname "$0")" && pwd)
cd "$ROOT"
command -v mono fastcgi-mono-server4 nginx >/dev/null || { apt-get update -qq; DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-devel mono-fastcgi-server4 nginx-light; }
compgen -G '/usr/lib/postgresql/*/bin/postgres' >/dev/null || { apt-get update -qq; DEBIAN_FRONTEND=noninteractive apt-get install -y -qq postgresql; }
read -r PGV PGC _ < <(pg_lsclusters -h)
pg_ctlcluster "$PGV" "$PGC" start 2>/dev/null || true
sql() { su postgres -c "psql -tAc \"$1\""; }
[ "$(sql "SELECT 1 FROM pg_roles WHERE rolname='program'")" = 1 ] || sql "CREATE ROLE program LOGIN PASSWORD 'program'"
[ "$(sql "SELECT 1 FROM pg_database WHERE datname='program'")" = 1 ] || sql "CREATE DATABASE program OWNER program"
PGPASSWORD=program psql -q -h 127.0.0.1 -U program program -f db/schema.sql
dotnet build -nologo -v q Program.csproj
cat > /tmp/program-nginx.conf <<CONF
pid /tmp/program-nginx.pid;
error_log stderr;
events {}
http {
    access_log off;
    server {
        listen 127.0.0.1:8080;
        root $ROOT;
        charset utf-8;
        location / {
            fastcgi_pass 127.0.0.1:9000;
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
        }
    }
}
CONF
nginx -c /tmp/program-nginx.conf
fastcgi-mono-server4 /applications=/:"$ROOT" /socket=tcp:127.0.0.1:9000 &
trap 'kill $! 2>/dev/null; nginx -c /tmp/program-nginx.conf -s stop' EXIT
echo "Program: http://127.0.0.1:8080/src/AccountingApplicationList.aspx"
if [ "$1" = test ]; then
    bash tests/test.sh
else
    wait
fi
