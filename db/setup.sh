#!/usr/bin/env bash
# Installs Debian's mariadb-server where it is missing, starts it and loads db/BUS_demo.sql.
# Run as root; running it again does no harm.
set -euo pipefail
if ! command -v mariadbd >/dev/null; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mariadb-server
fi
if ! mariadb-admin ping --silent >/dev/null 2>&1; then
    service mariadb start
fi
mariadb < "$(dirname "$0")/BUS_demo.sql"
