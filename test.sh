#!/usr/bin/env bash
# Installs what is missing, starts the site with the tests' data, runs the tests and stops the site.
cd "$(dirname "$0")"
dpkg -s mono-complete mono-fastcgi-server4 nginx python3-aiosmtpd >/dev/null 2>&1 || { apt-get update &&
    DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete mono-fastcgi-server4 nginx python3-aiosmtpd; } || exit 1
mkdir -p build
export MAILDIR=$PWD/build/mail
rm -rf "$MAILDIR"
./start.sh tests/data.sql > build/site.log 2>&1 &
trap 'kill $!' EXIT
for i in $(seq 90); do curl -sf -o /dev/null http://127.0.0.1:8080/Default.aspx && break; sleep 2; done
dotnet test tests
