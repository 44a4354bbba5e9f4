#!/usr/bin/env bash
# Stop the rights (sign-in) stand-in started by start.sh.
DIR="$(cd "$(dirname "$0")" && pwd)"
PIDF="$DIR/bin/rights.pid"
[ -f "$PIDF" ] || { echo "rights stand-in not running"; exit 0; }
PID="$(cat "$PIDF")"
if kill "$PID" 2>/dev/null; then
  for _ in $(seq 1 50); do kill -0 "$PID" 2>/dev/null || break; sleep 0.1; done
  kill -0 "$PID" 2>/dev/null && kill -9 "$PID" 2>/dev/null
fi
rm -f "$PIDF"; echo "rights stand-in stopped"
