#!/usr/bin/env bash
# Builds the program, its tests and the SQL Server stand-in, makes the POS database from db/ in a
# fresh data folder, serves it on 127.0.0.1, and runs the tests under Xvfb in a day-first culture.
# The server takes a relative backup path from the tests' working folder, where the program runs.
# Setting: POS_DB (the database name, POS).
set -u
cd "$(dirname "$0")/.."
export LANG=en_GB.UTF-8
export POS_DB=${POS_DB:-POS}
dotnet build stubs/SqlServer -c Release -o out/sqlserver -v q -nologo || exit 1
dotnet build tests/POS.Tests.csproj -v q -nologo || exit 1
data=$(mktemp -d)
sqlserver="dotnet out/sqlserver/SqlServer.dll --data $data"
$sqlserver --database "$POS_DB" --script db/schema.sql >/dev/null || exit 1
$sqlserver --database "$POS_DB" --script db/data.sql >/dev/null || exit 1
$sqlserver --port 1433 --backup "$PWD/tests/bin/Debug/net48" > "$data/server.log" 2>&1 &
server=$!
trap 'kill $server 2>/dev/null; rm -rf "$data"' EXIT
for i in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/1433) 2>/dev/null && break; sleep 0.2; done
kill -0 $server 2>/dev/null || { cat "$data/server.log"; exit 1; }
xvfb-run -a dotnet test tests/POS.Tests.csproj --no-build "$@"
