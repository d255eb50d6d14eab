#!/usr/bin/env bash
# Starts the service with its stand-ins: MariaDB (for SQL Server) on a data folder of its own,
# the schema and the attendance device's database, and the site under mono-fastcgi-server4 behind nginx.
# ./start.sh --fresh recreates the databases from the schema first.
set -euo pipefail
cd "$(dirname "$0")"
ROOT=$(pwd)
HTTP_PORT=${HTTP_PORT:-8080}
FASTCGI_PORT=${FASTCGI_PORT:-9000}
RUN="$ROOT/.run"
SITE="$ROOT/src/WcfDailyWorkEntry"
SQL="mariadb --protocol=socket --socket=$RUN/mysqld.sock -uroot"
mkdir -p "$RUN"
[ -f "$RUN/fastcgi.pid" ] && kill "$(cat "$RUN/fastcgi.pid")" 2>/dev/null || true
[ -f "$RUN/nginx.pid" ] && kill "$(cat "$RUN/nginx.pid")" 2>/dev/null || true
sleep 1

if ! mariadb-admin --protocol=socket --socket="$RUN/mysqld.sock" -uroot ping >/dev/null 2>&1; then
  [ -d "$RUN/mysql" ] || mariadb-install-db --user=root --datadir="$RUN/mysql" >"$RUN/mariadb-install.log" 2>&1
  mariadbd --user=root --datadir="$RUN/mysql" --socket="$RUN/mysqld.sock" --pid-file="$RUN/mysqld.pid" \
    --bind-address=127.0.0.1 --port=3306 --skip-name-resolve \
    --sql-mode=MSSQL,STRICT_TRANS_TABLES,ERROR_FOR_DIVISION_BY_ZERO,NO_ENGINE_SUBSTITUTION \
    >"$RUN/mariadb.log" 2>&1 &
  for _ in $(seq 60); do mariadb-admin --protocol=socket --socket="$RUN/mysqld.sock" -uroot ping >/dev/null 2>&1 && break; sleep 1; done
fi

if [ "${1:-}" = "--fresh" ]; then
  $SQL -e 'DROP DATABASE IF EXISTS Master; DROP DATABASE IF EXISTS `Transaction`; DROP DATABASE IF EXISTS dbo;'
fi
if [ -z "$($SQL -N -e "SHOW DATABASES LIKE 'Master'")" ]; then
  cat src/Database/*.sql stubs/ThumbDevice.sql | $SQL
fi

dotnet build "$SITE/WcfDailyWorkEntry.csproj" -nologo -v q

fastcgi-mono-server4 --applications=/:"$SITE" --socket=tcp:127.0.0.1:$FASTCGI_PORT >"$RUN/fastcgi.log" 2>&1 &
echo $! >"$RUN/fastcgi.pid"
sed -e "s|@RUN@|$RUN|g" -e "s|@SITE@|$SITE|g" -e "s|@HTTP_PORT@|$HTTP_PORT|g" -e "s|@FASTCGI_PORT@|$FASTCGI_PORT|g" \
  nginx.conf >"$RUN/nginx.conf"
nginx -c "$RUN/nginx.conf"

URL="http://127.0.0.1:$HTTP_PORT/DailyWorkEntry.svc"
for _ in $(seq 120); do curl -sf "$URL?wsdl" >/dev/null && break; sleep 1; done
curl -sf "$URL?wsdl" >/dev/null
echo "Service: $URL"
