#!/bin/bash
# ./run.sh test | start | stop   (see README.md)
set -e
cd "$(dirname "$0")"
ROOT=$PWD
DATA=$ROOT/db/data
SOCK=$DATA/mysqld.sock
RUN=$ROOT/.run
URL=http://127.0.0.1:8080/FensatroWebService.asmx

install() {
    local missing=""
    for p in mono-devel mariadb-server mono-fastcgi-server4 nginx-light curl; do
        dpkg -s $p >/dev/null 2>&1 || missing="$missing $p"
    done
    if [ -n "$missing" ]; then
        apt-get update -q
        DEBIAN_FRONTEND=noninteractive apt-get install -y -q $missing
    fi
}

sql() {
    mariadb --no-defaults --socket="$SOCK" -uroot "$@"
}

start_db() {
    mkdir -p "$RUN"
    if [ ! -d "$DATA/mysql" ]; then
        mariadb-install-db --no-defaults --user=root --datadir="$DATA" >"$RUN/mariadb-install.log"
    fi
    if ! mariadb-admin --no-defaults --socket="$SOCK" -uroot ping >/dev/null 2>&1; then
        mariadbd --no-defaults --user=root --datadir="$DATA" --socket="$SOCK" --port=3306 \
            --bind-address=127.0.0.1 --pid-file="$RUN/mariadb.pid" \
            --sql-mode=ANSI_QUOTES,STRICT_TRANS_TABLES,ERROR_FOR_DIVISION_BY_ZERO,NO_ENGINE_SUBSTITUTION \
            --character-set-server=utf8mb4 --collation-server=utf8mb4_unicode_ci >"$RUN/mariadb.log" 2>&1 &
        for i in $(seq 60); do
            mariadb-admin --no-defaults --socket="$SOCK" -uroot ping >/dev/null 2>&1 && return
            sleep 1
        done
        echo "MariaDB did not start; see $RUN/mariadb.log" >&2
        exit 1
    fi
}

build() {
    dotnet build src/WebService.csproj -v q -nologo
}

case "$1" in
test)
    install
    start_db
    sql -e "DROP DATABASE IF EXISTS fensatro_test"
    sed 's/fensatro/fensatro_test/g' db/schema.sql | sql
    build
    dotnet test tests/WebService.Tests -nologo
    ;;
start)
    install
    start_db
    sql -e "USE fensatro" 2>/dev/null || sql <db/schema.sql
    build
    fastcgi-mono-server4 /applications=/:"$ROOT/src/" /socket=tcp:127.0.0.1:9000 /printlog=false >"$RUN/fastcgi.log" 2>&1 &
    echo $! >"$RUN/fastcgi.pid"
    mkdir -p "$RUN/tmp"
    nginx -p "$ROOT" -c conf/nginx.conf
    for i in $(seq 120); do
        if curl -sf "$URL?WSDL" >/dev/null; then
            echo "Service: $URL"
            exit 0
        fi
        sleep 1
    done
    echo "The service did not answer; see $RUN/fastcgi.log" >&2
    exit 1
    ;;
stop)
    [ -f "$RUN/nginx.pid" ] && kill "$(cat "$RUN/nginx.pid")" 2>/dev/null || true
    [ -f "$RUN/fastcgi.pid" ] && kill "$(cat "$RUN/fastcgi.pid")" 2>/dev/null || true
    [ -f "$RUN/mariadb.pid" ] && kill "$(cat "$RUN/mariadb.pid")" 2>/dev/null || true
    rm -f "$RUN"/*.pid
    ;;
*)
    echo "usage: ./run.sh test|start|stop" >&2
    exit 2
    ;;
esac
