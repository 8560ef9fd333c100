#!/usr/bin/env bash
# Starts MariaDB on 127.0.0.1 (when it is not running yet) and makes the tests' user and database.
# The tests reach it with server type "MySQL", server 127.0.0.1, user hipaa, password hipaa, database hipaa_test.
set -e
if ! mysqladmin ping -h 127.0.0.1 --silent 2>/dev/null; then
  mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld 2>/dev/null || true
  (mysqld_safe --user=mysql --bind-address=127.0.0.1 >/dev/null 2>&1 &)
  for i in $(seq 1 60); do mysqladmin ping -h 127.0.0.1 --silent 2>/dev/null && break; sleep 1; done
fi
mysql -uroot <<'SQL'
CREATE DATABASE IF NOT EXISTS hipaa_test;
CREATE USER IF NOT EXISTS 'hipaa'@'localhost' IDENTIFIED BY 'hipaa';
CREATE USER IF NOT EXISTS 'hipaa'@'127.0.0.1' IDENTIFIED BY 'hipaa';
GRANT ALL PRIVILEGES ON *.* TO 'hipaa'@'localhost';
GRANT ALL PRIVILEGES ON *.* TO 'hipaa'@'127.0.0.1';
FLUSH PRIVILEGES;
SQL
