#!/bin/bash
# Stand-in for the ERP's SQL Server databases: creates them afresh on the private MariaDB and loads db/*.sql.
# Usage: db/load.sh [settings.ini]. Loads common.sql first, then every other db/*.sql in name order.
# SQL Server schemas other than dbo (tKass., report., ebarimt., route_mongo.) are MariaDB databases of those names;
# a three-part name db.schema.name (tKass.t_flow.getAll) is the routine `schema.name` in database db:
#   CREATE PROCEDURE tKass.`t_flow.getAll`(...)
set -euo pipefail
here="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
settings="${1:-$here/../settings.ini}"
value() { awk -v k="$1" 'index($0, "=") { n = substr($0, 1, index($0, "=") - 1); gsub(/^[ \t]+|[ \t]+$/, "", n)
  if (n == k) { v = substr($0, index($0, "=") + 1); gsub(/^[ \t]+|[ \t\r]+$/, "", v); r = v } } END { print r }' "$settings"; }
main_db="$(value SqlServer.Database)"
sql() { mariadb --no-defaults --protocol=tcp -h 127.0.0.1 -P "$(value MariaDb.Port)" -u root \
  --default-character-set=utf8mb4 "$@"; }
for db in "$main_db" tKass report ebarimt route_mongo DM; do
  sql -e "DROP DATABASE IF EXISTS \`$db\`; CREATE DATABASE \`$db\` CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;"
done
for f in "$here/common.sql" $(ls "$here"/*.sql | grep -v '/common\.sql$' | sort); do
  sql "$main_db" < "$f" || { echo "failed loading $f" >&2; exit 1; }
done
