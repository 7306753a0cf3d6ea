#!/usr/bin/env bash
# Builds and starts the program under Mono (in Xvfb when there is no display), with the KNXnet/IP
# DALI gateway stand-in listening on 127.0.0.2:3671 and the program's KNXnet/IP setting pointed at
# it when none was chosen yet.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build src/EnviorEib3.csproj -nologo -v q
dotnet build stubs/KnxIpGateway/KnxIpGateway.csproj -nologo -v q
export MONO_IOMAP=all
out=src/bin/Debug/net48
ini=$out/ConfigureInfo/CommunicationMode.ini
grep -q '^NetipIP=' "$ini" || printf '\n[Communication]\nNetipIP=127.0.0.2\nNetipPort=3671\n' >> "$ini"
mono stubs/KnxIpGateway/bin/Debug/net48/KnxIpGateway.exe > /tmp/KnxIpGateway.log 2>&1 &
gateway=$!
trap 'kill $gateway 2>/dev/null' EXIT
if [ -n "${DISPLAY:-}" ]; then
    mono "$out/EnviorEib3.exe"
else
    xvfb-run -a -s "-screen 0 1280x1024x24" mono "$out/EnviorEib3.exe"
fi
