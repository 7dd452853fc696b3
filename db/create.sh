#!/usr/bin/env bash
# Creates the database of the purchase-order program on this machine's PostgreSQL and loads
# the schema, the functions, the system data and the sample data from db/.
# Settings: PGDATABASE (default pelderix), PGUSER (default pelderix), PGPASSWORD (default pelderix);
# they must match src/voucher.ini. Run as root or as the postgres user.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
db=${PGDATABASE:-pelderix}; user=${PGUSER:-pelderix}; pass=${PGPASSWORD:-pelderix}
as_postgres() { if [ "$(id -un)" = postgres ]; then "$@"; else runuser -u postgres -- "$@"; fi; }
as_postgres psql -q -v ON_ERROR_STOP=1 -d postgres <<SQL
DROP DATABASE IF EXISTS $db WITH (FORCE);
DO \$\$ BEGIN
  IF NOT EXISTS (SELECT 1 FROM pg_roles WHERE rolname = '$user') THEN CREATE ROLE $user LOGIN PASSWORD '$pass'; END IF;
END \$\$;
CREATE DATABASE $db OWNER $user ENCODING 'UTF8' TEMPLATE template0;
SQL
for f in schema functions system sample; do
  PGPASSWORD=$pass psql -q -v ON_ERROR_STOP=1 -h localhost -U "$user" -d "$db" -f "$here/$f.sql"
done
echo "database $db created"
