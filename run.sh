#!/usr/bin/env bash
# Starts the program: builds it and the SQL Server stand-in, makes the POS database from db/ when
# the data folder is new, serves it on 127.0.0.1 unless a server already listens there, and runs
# the program under Mono from the working folder run/, where the paths C:\GMTSREPORTS\... that the
# program reads and writes resolve (Mono takes them as file names in the working folder). Without a
# display it runs under Xvfb. The server takes a relative backup path (the program's backups under
# D:\) from run/ as well.
# Settings: POS_DB (database name, POS), POS_DATA (the data folder, data/).
set -eu
cd "$(dirname "$0")"
export LANG=en_GB.UTF-8
POS_DB=${POS_DB:-POS} POS_DATA=${POS_DATA:-$PWD/data}
dotnet build stubs/SqlServer -c Release -o out/sqlserver -v q -nologo
dotnet build POS.csproj -v q -nologo
sqlserver="dotnet out/sqlserver/SqlServer.dll --data $POS_DATA"
if [ ! -e "$POS_DATA/$POS_DB.db" ]; then
  mkdir -p "$POS_DATA"
  $sqlserver --database "$POS_DB" --script db/schema.sql
  $sqlserver --database "$POS_DB" --script db/data.sql
fi
if ! (exec 3<>/dev/tcp/127.0.0.1/1433) 2>/dev/null; then
  $sqlserver --port 1433 --backup "$PWD/run" > "$POS_DATA/server.log" 2>&1 &
  trap "kill $! 2>/dev/null" EXIT
  for i in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/1433) 2>/dev/null && break; sleep 0.2; done
fi
mkdir -p run
for f in GMTSREPORTS/*; do cp -n "$f" "run/C:\\GMTSREPORTS\\$(basename "$f")"; done
cd run
if [ -n "${DISPLAY:-}" ]; then mono ../bin/Debug/net48/POS.exe; else xvfb-run -a mono ../bin/Debug/net48/POS.exe; fi
