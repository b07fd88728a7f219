#!/usr/bin/env bash
# Builds everything and runs the xunit tests under Mono and Xvfb; ends with "N passed, N failed".
set -eo pipefail
cd "$(dirname "$0")/.."
dotnet build JalbeRex.slnx -nologo -v q
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
export TEKLA_MODEL_PATH=$(mktemp -d)
# the host always defines the firm and installation folders
export XS_FIRM=$TEKLA_MODEL_PATH XS_INSTALLATION_DIR_DIRECTORY=$TEKLA_MODEL_PATH
set +e
xvfb-run -a mono "$runner" tests/bin/Debug/net48/tests.dll -noshadow "$@" | tee /tmp/xunit.out
code=${PIPESTATUS[0]}
set -e
total=$(grep -oE 'Total: [0-9]+' /tmp/xunit.out | tail -1 | grep -oE '[0-9]+' || echo 0)
failed=$(grep -oE 'Failed: [0-9]+' /tmp/xunit.out | tail -1 | grep -oE '[0-9]+' || echo 0)
errors=$(grep -oE 'Errors: [0-9]+' /tmp/xunit.out | tail -1 | grep -oE '[0-9]+' || echo 0)
skipped=$(grep -oE 'Skipped: [0-9]+' /tmp/xunit.out | tail -1 | grep -oE '[0-9]+' || echo 0)
echo "$((total - failed - skipped)) passed, $((failed + errors)) failed"
exit "$code"
