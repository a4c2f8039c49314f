#!/usr/bin/env bash
# Starts RalleNex: the SQL Server stand-in on the loopback port of the program's connection string
# when nothing listens there, then the program under Mono (inside xvfb-run when there is no display).
set -euo pipefail
cd "$(dirname "$0")"
out=BrabeNor/bin/Debug/net48
[ -f "$out/RalleNex.exe" ] || dotnet build RalleNex.slnx -nologo -v q -clp:ErrorsOnly
port=$(grep -o '127\.0\.0\.1,[0-9]*' "$out/RalleNex.exe.config" | head -1 | cut -d, -f2)
mkdir -p run
if ! (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; then
  dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServerStandIn.dll "$port" run/rallenex.db > run/sqlserver.log 2>&1 &
  until grep -q listening run/sqlserver.log; do sleep 0.2; done
fi
# The program counts its running copies by process name, so it runs under a copy of mono named RalleNex.
[ -x run/RalleNex ] || cp "$(readlink -f "$(command -v mono)")" run/RalleNex
mono="$PWD/run/RalleNex"
export MONO_IOMAP=all RALLENEX_SPOOL="${RALLENEX_SPOOL:-$PWD/run/spool}"
cd "$out"
if [ -n "${DISPLAY:-}" ]; then exec "$mono" RalleNex.exe; else exec xvfb-run -a "$mono" RalleNex.exe; fi
