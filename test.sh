#!/usr/bin/env bash
# Builds the program, its stand-ins and the tests, then runs every test under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build tests/EnviorEib3.Tests.csproj -nologo -v q
dotnet build stubs/KnxIpGateway/KnxIpGateway.csproj -nologo -v q
out=tests/bin/Debug/net48
export MONO_IOMAP=all
rm -f "$out/db/EibDB.mdb"
set +e
xvfb-run -a mono "$out/xunit.console.exe" "$out/EnviorEib3.Tests.dll" -noshadow | tee "$out/xunit.log"
rc=${PIPESTATUS[0]}
set -e
line=$(grep -E "Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+" "$out/xunit.log" | tail -1)
total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$line"); failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$line")
skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$line")
echo "$((total - failed - skipped)) passed, $failed failed, $skipped skipped"
exit $rc
