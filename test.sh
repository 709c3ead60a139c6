#!/usr/bin/env bash
# Builds the program and runs its tests on a clean checkout: installs the Debian packages that
# are missing, starts PostgreSQL and creates the test database from the schema.
set -euo pipefail
cd "$(dirname "$0")"
need=()
command -v mono >/dev/null || need+=(mono-complete)
ls /usr/lib/postgresql/*/bin/postgres >/dev/null 2>&1 || need+=(postgresql)
command -v python3 >/dev/null || need+=(python3)
if [ ${#need[@]} -gt 0 ]; then
  apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y "${need[@]}"
fi
bash db/create.sh abordagem_test db/schema.sql
dotnet test tests/AbordagemWeb.Tests
