#!/usr/bin/env bash
# Starts or stops the plain stand-in of the sign-in and cloud services (stubs/services: OAuth2,
# Google and Azure AD token endpoints, S3-style store) on 127.0.0.1. It picks a free port and
# writes it to tests/servers/run/services.port, where the tests read it.
set -euo pipefail
root=$(cd "$(dirname "$0")/../.." && pwd)
run=$root/tests/servers/run
mkdir -p "$run"
stop() {
  if [ -f "$run/services.pid" ]; then
    kill "$(cat "$run/services.pid")" 2>/dev/null || true
    rm -f "$run/services.pid" "$run/services.port"
  fi
}
case "${1:-}" in
  start)
    stop
    dotnet build "$root/stubs/services/Services.csproj" -c Release -nologo -v q -o "$run/services-bin" >"$run/services-build.log" 2>&1 ||
      { cat "$run/services-build.log" >&2; exit 1; }
    nohup dotnet "$run/services-bin/Services.dll" "$run/services.port" >"$run/services.log" 2>&1 &
    echo $! >"$run/services.pid"
    for _ in $(seq 150); do
      [ -s "$run/services.port" ] && exit 0
      sleep 0.2
    done
    echo "the stand-in services did not start; see $run/services.log" >&2
    exit 1 ;;
  stop) stop ;;
  *) echo "usage: $0 start|stop" >&2; exit 2 ;;
esac
