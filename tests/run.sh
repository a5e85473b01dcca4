#!/usr/bin/env bash
# The test command: starts the stand-in web service (and PostgreSQL under it), runs every
# test under Mono inside Xvfb, then stops what it started.
set -e
cd "$(dirname "$0")/.."
pg_up=$(pg_lsclusters -h | grep -c online || true)
bash stubs/OnlineService/start.sh
stop() {
  kill "$(cat stubs/OnlineService/service.pid)" 2>/dev/null || true
  [ "$pg_up" != 0 ] || pg_ctlcluster $(pg_lsclusters -h | head -n 1 | cut -d' ' -f1,2) stop || true
}
trap stop EXIT
# Xvfb's display: a number with neither a lock file here nor a socket of another X server
# (xvfb-run -a sees only lock files, and after ten failed starts runs the tests with no display)
n=99
while [ -e /tmp/.X$n-lock ] || grep -q "/tmp/.X11-unix/X$n\$" /proc/net/unix; do n=$((n + 1)); done
MONO_IOMAP=all xvfb-run -n $n dotnet test Communicator.slnx
