#!/usr/bin/env bash
# Starts the site at http://127.0.0.1:8080/Home.aspx in the foreground: the SQL Server stand-in (loading
# src/App_Data/Tendering.sql, then each SQL file given), the mail server, fastcgi-mono-server4 and nginx.
# Ctrl-C ends them all. Mail is kept in the Maildir $MAILDIR (default build/mail).
cd "$(dirname "$0")"
mkdir -p build
mcs -r:System.Data -r:Mono.Data.Sqlite -out:build/TdsServer.exe stubs/TdsServer.cs || exit 1
trap 'kill $(jobs -p) 2>/dev/null; exit' INT TERM EXIT
mono build/TdsServer.exe src/App_Data/Tendering.sql "$@" &
/usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:2525 -c aiosmtpd.handlers.Mailbox "${MAILDIR:-build/mail}" &
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9000 &
nginx -p "$PWD" -c nginx.conf &
wait -n
