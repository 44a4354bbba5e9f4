#!/usr/bin/env bash
# WMS PDA: install what is missing, build, start or stop the site with its stand-ins, run the tests.
#   bash run.sh start   build and start PostgreSQL, the SQL Server and sign-in stand-ins and the site
#   bash run.sh test    start, run the tests, stop; ends with "N passed, N failed"
#   bash run.sh stop    stop what start started
#   bash run.sh restart build and restart the site alone (the stand-ins keep running)
set -euo pipefail
ROOT="$(cd "$(dirname "$0")" && pwd)"
WEB="$ROOT/002_WMSPDA/src"
RUN="${WMSPDA_RUN:-/tmp/wmspda-run}"
PORT="${WMSPDA_PORT:-8080}"
FCGI_PORT="${WMSPDA_FCGI_PORT:-9000}"
export DOTNET_NOLOGO=1 DOTNET_CLI_TELEMETRY_OPTOUT=1

install() {
  local pkgs="mono-complete mono-fastcgi-server4 nginx-light postgresql libmono-microsoft-web-infrastructure1.0-cil"
  local missing=""
  for p in $pkgs; do dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"; done
  if [ -n "$missing" ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing >/dev/null
  fi
}

build() {
  dotnet build "$WEB/WMSPDA.csproj" -v q -nologo
}

# Becomes a command holding none of this shell's descriptors but stdio (a lock, a caller's pipe):
# call it in a subshell or as a background job.
closed() {
  for fd in $(ls /proc/$BASHPID/fd); do [ "$fd" -gt 2 ] && eval "exec $fd>&-"; done
  exec "$@"
}

start_site() {
  mkdir -p "$RUN"
  rm -rf /tmp/root-temp-aspnet-0
  cat > "$RUN/nginx.conf" <<CONF
worker_processes 1;
pid $RUN/nginx.pid;
error_log $RUN/nginx-error.log;
events { worker_connections 64; }
http {
  access_log off;
  client_body_temp_path $RUN/body;
  fastcgi_temp_path $RUN/fastcgi;
  server {
    listen 127.0.0.1:$PORT;
    root $WEB;
    location / {
      fastcgi_pass 127.0.0.1:$FCGI_PORT;
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
    }
  }
}
CONF
  (cd "$WEB" && closed nohup fastcgi-mono-server4 /applications=/:"$WEB" /socket=tcp:127.0.0.1:$FCGI_PORT > "$RUN/fastcgi.log" 2>&1 < /dev/null & echo $! > "$RUN/fastcgi.pid")
  (closed nginx -c "$RUN/nginx.conf" < /dev/null)
  for _ in $(seq 1 120); do
    if curl -sf -o /dev/null -m 120 "http://127.0.0.1:$PORT/PDA/Login"; then
      echo "WMS PDA on http://127.0.0.1:$PORT/PDA/Login"; return 0
    fi
    sleep 1
  done
  echo "the site did not answer" >&2; cat "$RUN/fastcgi.log" >&2; return 1
}

start() {
  install
  build
  bash "$ROOT/stubs/SqlServerStandIn/start.sh"
  bash "$ROOT/stubs/RightsStandIn/start.sh"
  start_site
}

restart() {
  build
  [ -f "$RUN/fastcgi.pid" ] && kill "$(cat "$RUN/fastcgi.pid")" 2>/dev/null || true
  [ -f "$RUN/nginx.pid" ] && nginx -c "$RUN/nginx.conf" -s stop 2>/dev/null || true
  sleep 1
  start_site
}

stop() {
  [ -f "$RUN/nginx.pid" ] && nginx -c "$RUN/nginx.conf" -s stop 2>/dev/null || true
  [ -f "$RUN/fastcgi.pid" ] && kill "$(cat "$RUN/fastcgi.pid")" 2>/dev/null || true
  rm -f "$RUN/fastcgi.pid"
  bash "$ROOT/stubs/RightsStandIn/stop.sh" || true
  bash "$ROOT/stubs/SqlServerStandIn/stop.sh" || true
}

run_tests() {
  start
  local rc=0
  dotnet test "$ROOT/tests/WMSPDA.Tests.csproj" -nologo 2>&1 | tee "$RUN/test.log" || rc=$?
  stop
  local line
  line=$(grep -E "(Passed|Failed)! +- +Failed: +[0-9]+, +Passed: +[0-9]+" "$RUN/test.log" | tail -1 || true)
  local failed passed
  failed=$(echo "$line" | sed -E 's/.*Failed: +([0-9]+),.*/\1/')
  passed=$(echo "$line" | sed -E 's/.*Passed: +([0-9]+),.*/\1/')
  echo "${passed:-0} passed, ${failed:-1} failed"
  [ "$rc" -eq 0 ] && [ -n "$line" ]
}

case "${1:-}" in
  start) start ;;
  restart) restart ;;
  stop) stop ;;
  test) run_tests ;;
  build) install; build ;;
  *) echo "usage: bash run.sh start|test|stop|restart|build" >&2; exit 2 ;;
esac
