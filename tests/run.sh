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
MONO_IOMAP=all xvfb-run -a dotnet test Communicator.slnx
