#!/usr/bin/env bash
# Installs MariaDB from Debian's packages when missing, starts it when it is not running, and
# creates the database, the user and the tables that the default connection string names.
# Safe to run again and again.
set -euo pipefail
cd "$(dirname "$0")/.."

if ! command -v mariadbd >/dev/null 2>&1; then
    export DEBIAN_FRONTEND=noninteractive
    apt-get update
    apt-get install -y mariadb-server mariadb-client
fi

if ! mariadb-admin ping >/dev/null 2>&1; then
    mkdir -p /run/mysqld
    chown mysql:mysql /run/mysqld
    (mariadbd-safe >/dev/null 2>&1 &)
    for i in $(seq 1 60); do
        mariadb-admin ping >/dev/null 2>&1 && break
        sleep 1
    done
fi
mariadb-admin ping

mariadb <<'SQL'
CREATE DATABASE IF NOT EXISTS model;
CREATE USER IF NOT EXISTS 'model'@'localhost' IDENTIFIED BY 'model';
CREATE USER IF NOT EXISTS 'model'@'127.0.0.1' IDENTIFIED BY 'model';
GRANT ALL PRIVILEGES ON model.* TO 'model'@'localhost';
GRANT ALL PRIVILEGES ON model.* TO 'model'@'127.0.0.1';
SQL
mariadb model < src/schema.sql
