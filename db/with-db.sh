#!/usr/bin/env bash
# Runs the command it is given against a private MariaDB loaded from db/schema.sql:
# installs Debian's mariadb-server when missing, starts it in its own data folder on a socket
# (no network), points DOL_CONNECTION_STRING at it, runs the command, then stops the server.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
export PATH="$PATH:/usr/sbin"
if ! command -v mariadbd >/dev/null || ! command -v mariadb-install-db >/dev/null; then
	export DEBIAN_FRONTEND=noninteractive
	apt-get update -q
	apt-get install -y -q --no-install-recommends mariadb-server mariadb-client
fi
dir=$(mktemp -d)
user=$(id -un)
mariadb-install-db --no-defaults --datadir="$dir/data" --user="$user" \
	--auth-root-authentication-method=normal --skip-test-db >"$dir/install.log" 2>&1 \
	|| { cat "$dir/install.log"; exit 1; }
mariadbd --no-defaults --datadir="$dir/data" --socket="$dir/sock" --skip-networking \
	--user="$user" --pid-file="$dir/pid" --log-error="$dir/error.log" >>"$dir/error.log" 2>&1 &
pid=$!
trap 'kill $pid 2>/dev/null || true; wait $pid || true; rm -rf "$dir"' EXIT
sql() { mariadb --no-defaults --socket="$dir/sock" -uroot "$@"; }
for i in $(seq 60); do
	sql -e 'SELECT 1' >/dev/null 2>&1 && break
	kill -0 $pid 2>/dev/null || { cat "$dir/error.log"; exit 1; }
	sleep 1
done
sql -e 'CREATE DATABASE dol'
sql dol <"$here/schema.sql"
export DOL_CONNECTION_STRING="Server=$dir/sock;Protocol=Unix;User ID=root;Database=dol"
"$@"
