#!/usr/bin/env bash
# Stand-in of the "Aws" SQL Server database that ScrDatabase reads: stops one already running, creates the
# database anew from aws.sql in H2, registers the ODBC DSN "Aws" (user DSN) and serves it on 127.0.0.1.
# Settings: AWS_PORT (5435), AWS_DIR (/tmp/dratebex-aws).
set -eu
here=$(cd "$(dirname "$0")" && pwd)
port=${AWS_PORT:-5435}
dir=${AWS_DIR:-/tmp/dratebex-aws}
h2=/usr/share/java/h2.jar
if [ -f "$dir/relay.pid" ]; then
  kill "$(cat "$dir/relay.pid")" 2>/dev/null || true
  while kill -0 "$(cat "$dir/relay.pid")" 2>/dev/null; do sleep 0.1; done
fi
rm -rf "$dir" && mkdir -p "$dir"
java -cp "$h2" org.h2.tools.RunScript -url "jdbc:h2:$dir/aws;DATABASE_TO_LOWER=TRUE" -script "$here/aws.sql" -user admin -password "<password>"
odbcinst -i -s -h -r <<INI
[Aws]
Driver=PostgreSQL Unicode
Servername=127.0.0.1
Port=$port
Database=aws;CASE_INSENSITIVE_IDENTIFIERS=TRUE
ConnSettings=SET MODE MSSQLServer
INI
setsid nohup java -Dh2.bindAddress=127.0.0.1 -Dh2.pgClientEncoding=UTF8 -cp "$h2" "$here/Relay.java" "$port" "$dir" >"$dir/relay.log" 2>&1 &
echo $! >"$dir/relay.pid"
for _ in $(seq 100); do
  (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null && exit 0
  sleep 0.2
done
cat "$dir/relay.log"; exit 1
