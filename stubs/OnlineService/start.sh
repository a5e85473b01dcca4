#!/usr/bin/env bash
# Starts the stand-in web service: brings PostgreSQL up, creates its role and two databases
# where missing, builds the service and leaves it answering at 127.0.0.1:5080 in the
# background. Its pid is in stubs/OnlineService/service.pid, its output in service.log.
set -e
cd "$(dirname "$0")"
read -r ver cluster port _ _ data _ < <(pg_lsclusters -h | head -n 1)
if ! pg_isready -q -p "$port"; then
  # A server killed with an earlier session leaves its lock files; a new process may hold that pid.
  rm -f "/var/run/postgresql/.s.PGSQL.$port.lock" "$data/postmaster.pid"
  pg_ctlcluster "$ver" "$cluster" start
fi
sql() { runuser -u postgres -- psql -qtAc "$1"; }
[ "$(sql "SELECT 1 FROM pg_roles WHERE rolname = 'online'")" = 1 ] || sql "CREATE ROLE online LOGIN PASSWORD 'online'"
for db in online online_sys; do
  [ "$(sql "SELECT 1 FROM pg_database WHERE datname = '$db'")" = 1 ] || sql "CREATE DATABASE $db OWNER online"
done
dotnet build -nologo -v q -o bin/service
nohup dotnet bin/service/OnlineService.dll --urls http://localhost:5080 > service.log 2>&1 &
echo $! > service.pid
for _ in $(seq 60); do
  curl -s -o /dev/null http://127.0.0.1:5080/XML/ && exit 0
  kill -0 "$(cat service.pid)" 2>/dev/null || break
  sleep 1
done
cat service.log
exit 1
