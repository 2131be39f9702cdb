#!/usr/bin/env bash
# Starts PostgreSQL 15 when it is not running and (re)creates a database from the schema, then loads DATA:
#   bash scripts/create-db.sh NAME [--keep [DATA.sql]]   (user and password: wartung; --keep leaves an existing one)
set -euo pipefail
name=${1:?database name}
here=$(cd "$(dirname "$0")/.." && pwd)
pg_lsclusters -h | grep -q ' online' || pg_ctlcluster 15 main start
for i in $(seq 1 30); do su postgres -c "pg_isready -q" && break; sleep 1; done
if [ "${2:-}" = --keep ] && su postgres -c "psql -tAc \"SELECT 1 FROM pg_database WHERE datname = '$name'\"" | grep -q 1; then
  exit 0
fi
su postgres -c "psql -q -v ON_ERROR_STOP=1" <<SQL
DO \$\$ BEGIN
  IF NOT EXISTS (SELECT 1 FROM pg_roles WHERE rolname = 'wartung') THEN
    CREATE ROLE wartung LOGIN PASSWORD 'wartung';
  END IF;
END \$\$;
DROP DATABASE IF EXISTS $name;
CREATE DATABASE $name OWNER wartung;
SQL
PGPASSWORD=wartung psql -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -U wartung -d "$name" -f "$here/src/QuareTix/GeoTSol/Database/Schema.sql"
[ -z "${3:-}" ] || PGPASSWORD=wartung psql -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -U wartung -d "$name" -f "$3"
