#!/usr/bin/env bash
# Builds every part and runs all tests under Mono, inside a virtual X display, against the local
# Firebird server.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build Elredor.sln -nologo -v q
export MONO_IOMAP=all
# SYSDBA's user and password for the Firebird databases the tests create (written at install time).
set -a; . /etc/firebird/3.0/SYSDBA.password; set +a
out=$(mktemp)
status=0
xvfb-run -a mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net452/xunit.console.exe \
  tests/bin/Debug/net48/Tests.dll -noshadow "$@" 2>&1 | tee "$out" || status=$?
summary=$(grep -E 'Total: [0-9]+' "$out" | tail -1)
total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$summary")
failed=$(( $(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$summary") + $(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$summary") ))
skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$summary")
echo "$((total - failed - skipped)) passed, $failed failed, $skipped skipped"
exit $status
