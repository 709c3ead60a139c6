#!/usr/bin/env bash
# Starts the PostgreSQL cluster, makes the role abordagem and the database $1, then runs the SQL
# files that follow.  Usage: bash db/create.sh DBNAME FILE...
set -euo pipefail
db=$1; shift
ver=$(ls /etc/postgresql | sort -n | tail -n 1)
pg_ctlcluster "$ver" main start 2>/dev/null || pg_ctlcluster "$ver" main status >/dev/null
q() { su postgres -c "psql -qtAc \"$1\""; }
[ "$(q "SELECT 1 FROM pg_roles WHERE rolname='abordagem'")" = 1 ] || q "CREATE ROLE abordagem LOGIN PASSWORD 'abordagem'"
[ "$(q "SELECT 1 FROM pg_database WHERE datname='$db'")" = 1 ] || q "CREATE DATABASE $db OWNER abordagem"
for f in "$@"; do
  PGOPTIONS="-c client_min_messages=warning" PGPASSWORD=abordagem psql -h 127.0.0.1 -U abordagem -d "$db" -q -v ON_ERROR_STOP=1 -f "$f" >/dev/null
done
