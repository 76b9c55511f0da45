#!/usr/bin/env bash
# Starts the site on a fresh database, runs the tests against it, then stops the site.
cd "$(dirname "$0")"
rm -f /tmp/haber-test.db
DB=/tmp/haber-test.db ./start.sh &
trap 'kill $!' EXIT
for i in $(seq 120); do curl -sf -o /dev/null http://127.0.0.1:8080/Default.aspx && break; sleep 1; done
dotnet test tests
