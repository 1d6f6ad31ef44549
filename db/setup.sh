#!/usr/bin/env bash
# Startet Debians MariaDB (ohne systemd), gibt root@localhost das Passwort der Verbindungszeichenfolge in src/App.config
# und legt die Datenbank herbar_digital an, wenn sie fehlt.
set -euo pipefail
if ! mariadb -uroot -e 'select 1' >/dev/null 2>&1; then
    mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
    (mysqld_safe >/dev/null 2>&1 &)
    for i in $(seq 60); do mariadb -uroot -e 'select 1' >/dev/null 2>&1 && break; sleep 1; done
fi
mariadb -uroot -e "ALTER USER root@localhost IDENTIFIED VIA mysql_native_password USING PASSWORD('PASSWORD') OR unix_socket;"
if ! mariadb -uroot -e 'USE herbar_digital' 2>/dev/null; then
    mariadb -uroot < "$(dirname "$0")/herbar_digital.sql"
fi
