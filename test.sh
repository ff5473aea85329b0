#!/bin/bash
# Builds everything and runs the tests under Mono, in a virtual X display when none is set.
# Ends with the line "N passed, N failed" from xunit's summary.
set -uo pipefail
cd "$(dirname "$0")"
dotnet build tests/AppFrame.Tests/AppFrame.Tests.csproj -nologo -v q || exit 1
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
export MONO_IOMAP=all
cmd=(mono "$runner" tests/AppFrame.Tests/bin/Debug/net48/AppFrame.Tests.dll -noshadow -parallel none "$@")
if [ -z "${DISPLAY:-}" ]; then cmd=(xvfb-run -a -s "-screen 0 1280x1024x24" "${cmd[@]}"); fi
"${cmd[@]}" 2>&1 | tee /tmp/appframe-tests.log
rc=${PIPESTATUS[0]}
# xunit prints "=== TEST EXECUTION SUMMARY ===" then "   AppFrame.Tests  Total: N, Errors: 0, Failed: F, Skipped: S, ..."
total=$(grep -oE 'Total: [0-9]+' /tmp/appframe-tests.log | tail -1 | grep -oE '[0-9]+')
failed=$(grep -oE 'Failed: [0-9]+' /tmp/appframe-tests.log | tail -1 | grep -oE '[0-9]+')
errors=$(grep -oE 'Errors: [0-9]+' /tmp/appframe-tests.log | tail -1 | grep -oE '[0-9]+')
skipped=$(grep -oE 'Skipped: [0-9]+' /tmp/appframe-tests.log | tail -1 | grep -oE '[0-9]+')
total=${total:-0}; failed=$(( ${failed:-0} + ${errors:-0} )); skipped=${skipped:-0}
echo "$(( total - failed - skipped )) passed, $failed failed"
[ "$rc" -eq 0 ] && [ "$total" -gt 0 ] && [ "$failed" -eq 0 ]
