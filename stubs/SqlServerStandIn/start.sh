#!/usr/bin/env bash
# Starts the SQL Server stand-in: PostgreSQL 15 (Debian cluster 15/main, user postgres, password
# postgres), database wms with tsql.sql, wms.sql and db/*.sql (name order) loaded afresh, then the stand-in (built if its
# sources changed) on 127.0.0.1:${STANDIN_PORT:-1433}. Idempotent: a stand-in already running from the
# same build is kept. Pid and log: ${STANDIN_RUN_DIR:-/tmp/sqlserver-standin}/standin.{pid,log}.
# STANDIN_SKIP_LOAD=1 keeps the database as it is (no reload of wms.sql).
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
port="${STANDIN_PORT:-1433}"
run="${STANDIN_RUN_DIR:-/tmp/sqlserver-standin}"
mkdir -p "$run"
export PGPASSWORD=postgres
as_postgres() { runuser -u postgres -- "$@"; }

# PostgreSQL
if [ ! -x /usr/lib/postgresql/15/bin/postgres ]; then
  (apt-get install -y -q postgresql >/dev/null 2>&1) || { apt-get update -q >/dev/null && apt-get install -y -q postgresql >/dev/null; }
fi
pg_lsclusters -h | grep -q '^15 \+main ' || pg_createcluster 15 main >/dev/null
pg_lsclusters -h | grep -q '^15 \+main .* online' || pg_ctlcluster 15 main start
for _ in $(seq 1 60); do pg_isready -q -h 127.0.0.1 -p 5432 && break; sleep 0.5; done
as_postgres psql -qAt -c "alter user postgres password 'postgres'" >/dev/null
as_postgres psql -qAt -c "select 1 from pg_database where datname = 'wms'" | grep -q 1 || as_postgres createdb wms
if [ "${STANDIN_SKIP_LOAD:-0}" != 1 ]; then
  # tsql.sql, wms.sql, then db/*.sql in name order (later files may replace what earlier ones made)
  files=(-f "$here/tsql.sql" -f "$here/wms.sql")
  for f in $(ls "$here"/db/*.sql 2>/dev/null | sort); do files+=(-f "$f"); done
  PGOPTIONS="-c client_min_messages=warning" psql -h 127.0.0.1 -U postgres -d wms -q -v ON_ERROR_STOP=1 "${files[@]}" >/dev/null
fi

# build when a source is newer than the program
dll="$here/bin/Release/net10.0/SqlServerStandIn.dll"
built=0
if [ ! -f "$dll" ] || [ -n "$(find "$here" -maxdepth 1 \( -name '*.cs' -o -name '*.csproj' -o -name 'tsql.sql' \) -newer "$dll")" ]; then
  dotnet build "$here/SqlServerStandIn.csproj" -c Release -nologo -v q >"$run/build.log" 2>&1 || { cat "$run/build.log"; exit 1; }
  built=1
fi

# start (or keep) the stand-in
up() { (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; }
if [ -f "$run/standin.pid" ] && kill -0 "$(cat "$run/standin.pid")" 2>/dev/null; then
  if [ "$built" = 0 ] && [ "$dll" -ot "$run/standin.pid" ] && up; then echo "SQL Server stand-in already running on 127.0.0.1:$port (pid $(cat "$run/standin.pid"))"; exit 0; fi
  "$here/stop.sh"
fi
if up; then echo "port $port is taken by another program" >&2; exit 1; fi
# started holding none of this shell's descriptors but stdio (a caller's lock or pipe)
(for fd in $(ls /proc/$BASHPID/fd); do [ "$fd" -gt 2 ] && eval "exec $fd>&-"; done
 STANDIN_PORT="$port" exec setsid nohup dotnet "$dll" >"$run/standin.log" 2>&1 </dev/null) &
echo $! >"$run/standin.pid"
for _ in $(seq 1 100); do
  up && { echo "SQL Server stand-in on 127.0.0.1:$port (pid $(cat "$run/standin.pid"), log $run/standin.log)"; exit 0; }
  kill -0 "$(cat "$run/standin.pid")" 2>/dev/null || break
  sleep 0.2
done
echo "SQL Server stand-in did not start:" >&2
cat "$run/standin.log" >&2
exit 1
