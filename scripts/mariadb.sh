#!/bin/bash
# Throwaway MariaDB (the stand-in for the bundled MySQL) for the tests:
#   scripts/mariadb.sh start DIR PORT   creates DIR/data, starts the server on 127.0.0.1:PORT and loads
#                                        database/light_store.sql into database light_store
#   scripts/mariadb.sh stop DIR
set -e
cmd=$1; D=$2; P=${3:-3317}
ROOT=$(cd "$(dirname "$0")/.." && pwd)
admin() { mariadb-admin --no-defaults --socket="$D/mysqld.sock" -uroot "$@"; }
case "$cmd" in
start)
  mkdir -p "$D"
  if [ ! -d "$D/data/mysql" ]; then
    mariadb-install-db --no-defaults --user=root --datadir="$D/data" --skip-test-db --auth-root-authentication-method=normal >"$D/install.log" 2>&1
  fi
  mariadbd --no-defaults --user=root --datadir="$D/data" --socket="$D/mysqld.sock" --port="$P" \
    --bind-address=127.0.0.1 --character-set-server=utf8mb4 --collation-server=utf8mb4_general_ci \
    --sql-mode=NO_ENGINE_SUBSTITUTION --lower-case-table-names=1 >"$D/mysqld.log" 2>&1 &
  for i in $(seq 1 60); do admin ping >/dev/null 2>&1 && break; sleep 0.5; done
  mariadb --no-defaults --socket="$D/mysqld.sock" -uroot -e "DROP DATABASE IF EXISTS light_store; CREATE DATABASE light_store DEFAULT CHARACTER SET utf8mb4;"
  mariadb --no-defaults --socket="$D/mysqld.sock" -uroot light_store <"$ROOT/database/light_store.sql"
  ;;
stop)
  admin shutdown >/dev/null 2>&1 || true
  ;;
esac
