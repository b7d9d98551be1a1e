#!/usr/bin/env bash
# Builds the solution and runs every test assembly under Mono; ends with "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
export MONO_REGISTRY_PATH="$(mktemp -d)"
dotnet build DRADEVIO.sln -nologo -v q -clp:ErrorsOnly || { echo "0 passed, 1 failed"; exit 1; }
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
out=$(mktemp)
dlls=$(dotnet sln DRADEVIO.sln list | sed -n 's#.*/\([^/]*\.Tests\)\.csproj$#build/\1/\1.dll#p')
HOME=$(mktemp -d) xvfb-run -a mono "$runner" $dlls -noshadow 2>&1 | tee "$out"
rc=${PIPESTATUS[0]}
read total failed skipped < <(awk '/Total: +[0-9]+, Errors/ { gsub(/,/, ""); for (i = 1; i <= NF; i++) { if ($i == "Total:") t += $(i+1); if ($i == "Errors:" || $i == "Failed:") f += $(i+1); if ($i == "Skipped:") s += $(i+1) } } END { print t+0, f+0, s+0 }' "$out")
rm -f "$out"
[ "$total" -gt 0 ] || failed=$((failed + 1))
echo "$((total - failed - skipped)) passed, $failed failed"
[ "$rc" -eq 0 ] && [ "$failed" -eq 0 ]
