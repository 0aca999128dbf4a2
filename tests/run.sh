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
out=tests/bin/Debug/net48
# libgdiplus can free a font family twice when the finalizer thread deletes fonts, which kills the
# Mono test host at random and leaves it hanging in its crash report (mono_crash.* in $out). Such a
# run is stopped and run again on a fresh database, three runs at most; a run with a failed test is
# not repeated.
# A large nursery leaves most collections, and so the font finalizers, to Start.Stop's, which runs
# between tests while no window is being made.
export MONO_GC_PARAMS=nursery-size=256m
for run in 1 2 3; do
  data=$(mktemp -d)
  sqlserver="dotnet out/sqlserver/SqlServer.dll --data $data"
  $sqlserver --database "$POS_DB" --script db/schema.sql >/dev/null || exit 1
  $sqlserver --database "$POS_DB" --script db/data.sql >/dev/null || exit 1
  $sqlserver --port 1433 --backup "$PWD/$out" > "$data/server.log" 2>&1 &
  server=$!
  trap 'kill $server ${watchdog:-} 2>/dev/null; rm -rf "$data"' EXIT
  for i in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/1433) 2>/dev/null && break; sleep 0.2; done
  kill -0 $server 2>/dev/null || { cat "$data/server.log"; exit 1; }
  rm -f $out/mono_crash.*
  ( while sleep 2; do
      for f in $out/mono_crash.mem.*; do
        [ -e "$f" ] || continue
        pid=${f#$out/mono_crash.mem.}; sleep 10; kill -9 "${pid%%.*}" 2>/dev/null; rm -f "$f"
      done
    done ) &
  watchdog=$!
  xvfb-run -a dotnet test tests/POS.Tests.csproj --no-build "$@" 2>&1 | tee "$data/test.log"
  rc=${PIPESTATUS[0]}
  kill $watchdog $server 2>/dev/null
  wait $server 2>/dev/null
  grep -q "Test host process crashed" "$data/test.log" && ! grep -qE "Failed: +[1-9]" "$data/test.log" || break
  rm -rf "$data"
  [ $run -lt 3 ] && echo "The test host crashed; the tests run again."
done
exit $rc
