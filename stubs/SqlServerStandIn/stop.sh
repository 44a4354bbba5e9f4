#!/usr/bin/env bash
# Stops the SQL Server stand-in started by start.sh; with --postgres also stops PostgreSQL 15/main.
set -uo pipefail
run="${STANDIN_RUN_DIR:-/tmp/sqlserver-standin}"
if [ -f "$run/standin.pid" ]; then
  pid="$(cat "$run/standin.pid")"
  if kill -0 "$pid" 2>/dev/null; then
    kill "$pid"
    for _ in $(seq 1 50); do kill -0 "$pid" 2>/dev/null || break; sleep 0.1; done
    kill -0 "$pid" 2>/dev/null && kill -9 "$pid"
  fi
  rm -f "$run/standin.pid"
fi
if [ "${1:-}" = "--postgres" ]; then pg_ctlcluster 15 main stop 2>/dev/null || true; fi
exit 0
