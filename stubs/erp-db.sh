#!/bin/sh
# Stand-in for the ERP host's database, see README: sets up the local PostgreSQL database the
# InsERT/ADODB stand-ins read (Host=localhost, Database=zensatia_erp, user erp, password erp).
# Run as root (or a user who may `su postgres`). Every run drops the tables and loads schema and
# seed again, so repeated runs give the same state.
set -e
cd "$(dirname "$0")/erp"
KATALOG="$(pwd)"

if ! pg_lsclusters -h | grep -q '^15 *main .*online'; then
    pg_ctlcluster 15 main start
fi

jako_postgres()
{
    su postgres -s /bin/sh -c "cd / && psql -v ON_ERROR_STOP=1 -qtA $1"
}

jako_postgres "-c \"DO \\\$\\\$ BEGIN IF NOT EXISTS (SELECT FROM pg_roles WHERE rolname = 'erp') THEN CREATE ROLE erp LOGIN PASSWORD 'erp'; END IF; END \\\$\\\$;\""
if [ "$(jako_postgres "-c \"SELECT 1 FROM pg_database WHERE datname = 'zensatia_erp'\"")" != "1" ]; then
    jako_postgres "-c \"CREATE DATABASE zensatia_erp OWNER erp ENCODING 'UTF8' TEMPLATE template0\""
fi

export PGPASSWORD=erp PGCLIENTENCODING=UTF8
psql -h localhost -U erp -d zensatia_erp -v ON_ERROR_STOP=1 -q \
    -c "SET client_min_messages = warning" -f "$KATALOG/schema.sql" -f "$KATALOG/seed.sql"
echo "Baza zensatia_erp gotowa."
