#!/usr/bin/env bash
# Start the rights (sign-in) stand-in in the background and wait until it answers.
# Environment: RIGHTS_PORT (default 8090), RIGHTS_USERS (default users.json beside this script).
set -euo pipefail
DIR="$(cd "$(dirname "$0")" && pwd)"
PORT="${RIGHTS_PORT:-8090}"
USERS="${RIGHTS_USERS:-$DIR/users.json}"
DLL="$DIR/bin/Release/net10.0/RightsStandIn.dll"
PIDF="$DIR/bin/rights.pid"; LOG="$DIR/bin/rights.log"
export DOTNET_NOLOGO=1 DOTNET_CLI_TELEMETRY_OPTOUT=1
if [ -f "$PIDF" ] && kill -0 "$(cat "$PIDF")" 2>/dev/null; then
  echo "rights stand-in already running (pid $(cat "$PIDF"))"; exit 0
fi
if [ ! -f "$DLL" ] || [ -n "$(find "$DIR" -maxdepth 1 \( -name '*.cs' -o -name '*.csproj' \) -newer "$DLL")" ]; then
  dotnet build "$DIR/RightsStandIn.csproj" -c Release -v q -nologo >&2
fi
mkdir -p "$DIR/bin"
(for fd in $(ls /proc/$BASHPID/fd); do [ "$fd" -gt 2 ] && eval "exec $fd>&-"; done
 exec nohup dotnet "$DLL" --port "$PORT" --users "$USERS" >"$LOG" 2>&1 </dev/null) &
echo $! >"$PIDF"
for _ in $(seq 1 150); do
  if (exec 3<>"/dev/tcp/127.0.0.1/$PORT") 2>/dev/null; then
    echo "rights stand-in on http://127.0.0.1:$PORT/ (pid $(cat "$PIDF"), log $LOG)"; exit 0
  fi
  if ! kill -0 "$(cat "$PIDF")" 2>/dev/null; then
    echo "rights stand-in failed to start:" >&2; cat "$LOG" >&2; rm -f "$PIDF"; exit 1
  fi
  sleep 0.1
done
echo "rights stand-in did not answer on port $PORT" >&2; exit 1
