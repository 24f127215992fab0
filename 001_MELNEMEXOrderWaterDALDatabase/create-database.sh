#!/usr/bin/env bash
# Starts PostgreSQL, makes the role orderwater (password orderwater) and (re)creates the database
# named by $1 (default orderwater) from OrderWater.sql beside this script.
set -euo pipefail
db="${1:-orderwater}"
here="$(cd "$(dirname "$0")" && pwd)"
pg_lsclusters -h | grep -q online || service postgresql start
su postgres -c "psql -tAc \"select 1 from pg_roles where rolname='orderwater'\"" | grep -q 1 \
  || su postgres -c "psql -q -c \"create role orderwater login password 'orderwater'\""
su postgres -c "dropdb --if-exists $db" && su postgres -c "createdb -O orderwater $db"
PGPASSWORD=orderwater psql -q -h 127.0.0.1 -U orderwater -d "$db" -v ON_ERROR_STOP=1 -f "$here/OrderWater.sql"
echo "database $db ready"
