#!/usr/bin/env bash
# Builds and starts the program under Mono (in Xvfb when there is no display).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build src/EnviorEib3.csproj -nologo -v q
export MONO_IOMAP=all
out=src/bin/Debug/net48
if [ -n "${DISPLAY:-}" ]; then
    exec mono "$out/EnviorEib3.exe"
else
    exec xvfb-run -a -s "-screen 0 1280x1024x24" mono "$out/EnviorEib3.exe"
fi
