#!/bin/bash
# Builds and starts the program; with no display set it runs in a virtual X display.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build AppFrame/AppFrame.csproj -nologo -v q
export MONO_IOMAP=all
if [ -z "${DISPLAY:-}" ]; then
    exec xvfb-run -a -s "-screen 0 1280x1024x24" mono AppFrame/bin/Debug/net48/AppFrame.exe "$@"
fi
exec mono AppFrame/bin/Debug/net48/AppFrame.exe "$@"
