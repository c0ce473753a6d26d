#!/usr/bin/env bash
# Starts the program's database for development and tests: MariaDB as a private instance on .db/
# (ignored by git), the database and user the settings name, db/SELDAREL.sql loaded once, and the
# SQL Server stand-in (stubs/SqlServer) on the settings' port; waits until both answer.
# Running it again starts only what is not running. "start-db.sh stop" stops what it started.
set -e
cd "$(dirname "$0")/.."
DATA=$PWD/.db
MARIADB_PORT=3307
TDS_PORT=14330
SOCKET=$DATA/mysqld.sock
SQL="mariadb --no-defaults --socket=$SOCKET -uroot --default-character-set=utf8mb4"

if [ "$1" = stop ]; then
    for pid in "$DATA"/*.pid; do [ -f "$pid" ] && kill "$(cat "$pid")" 2>/dev/null || true; done
    exit 0
fi

answers() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }
wait_for() { for _ in $(seq 60); do answers "$1" && return 0; sleep 1; done; echo "port $1 does not answer" >&2; exit 1; }

mkdir -p "$DATA"
if ! answers $MARIADB_PORT; then
    if [ ! -d "$DATA/data/mysql" ]; then
        mariadb-install-db --no-defaults --datadir="$DATA/data" --user="$(id -un)" \
            --lower-case-table-names=1 --auth-root-authentication-method=socket >"$DATA/install.log"
    fi
    setsid mariadbd --no-defaults --datadir="$DATA/data" --socket="$SOCKET" --port=$MARIADB_PORT \
        --bind-address=127.0.0.1 --user="$(id -un)" --pid-file="$DATA/mariadb.pid" --log-error="$DATA/mariadb.log" \
        --lower-case-table-names=1 --character-set-server=utf8mb4 --collation-server=utf8mb4_unicode_ci \
        --max-allowed-packet=256M >/dev/null 2>&1 < /dev/null &
    wait_for $MARIADB_PORT
fi

if [ -z "$($SQL -N -e "SHOW DATABASES LIKE 'SELDAREL'")" ]; then
    $SQL -e "CREATE DATABASE SELDAREL CHARACTER SET utf8mb4 COLLATE utf8mb4_unicode_ci;
             CREATE USER IF NOT EXISTS 'seldarel'@'127.0.0.1' IDENTIFIED BY 'Seldarel-1402';
             GRANT ALL ON SELDAREL.* TO 'seldarel'@'127.0.0.1';"
    $SQL SELDAREL < db/SELDAREL.sql
fi

if ! answers $TDS_PORT; then
    dotnet build stubs/SqlServer/SqlServer.csproj -c Release -o "$DATA/sqlserver" >"$DATA/sqlserver-build.log"
    setsid dotnet "$DATA/sqlserver/SqlServer.dll" $TDS_PORT $MARIADB_PORT >"$DATA/sqlserver.log" 2>&1 < /dev/null &
    echo $! > "$DATA/sqlserver.pid"
    wait_for $TDS_PORT
fi
echo "MariaDB on 127.0.0.1:$MARIADB_PORT, SQL Server stand-in on 127.0.0.1:$TDS_PORT"
