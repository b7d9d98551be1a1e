#!/usr/bin/env bash
# Builds the solution and runs every test assembly under Mono; ends with "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
export MONO_REGISTRY_PATH="$(mktemp -d)"
dotnet build DRADEVIO.sln -nologo -v q -clp:ErrorsOnly || { echo "0 passed, 1 failed"; exit 1; }
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
out=$(mktemp)
rc=0
# Each test assembly runs in a runner of its own (windows of one assembly's screens stay out of
# another's), with its own HKCU (Mono keeps HKCU under $HOME/.mono).
for dll in $(dotnet sln DRADEVIO.sln list | sed -n 's#.*/\([^/]*\.Tests\)\.csproj$#build/\1/\1.dll#p'); do
  HOME=$(mktemp -d) timeout 900 xvfb-run -a mono "$runner" "$dll" -noshadow -verbose 2>&1 | tee -a "$out"
  [ "${PIPESTATUS[0]}" -eq 0 ] || { rc=1; grep -q "$(basename "$dll" .dll) *Total:" "$out" || echo "   $(basename "$dll" .dll)  Total: 1, Errors: 1, Failed: 0, Skipped: 0" >> "$out"; }
done
read total failed skipped < <(awk '/Total: +[0-9]+, Errors/ { gsub(/,/, ""); for (i = 1; i <= NF; i++) { if ($i == "Total:") t += $(i+1); if ($i == "Errors:" || $i == "Failed:") f += $(i+1); if ($i == "Skipped:") s += $(i+1) } } END { print t+0, f+0, s+0 }' "$out")
rm -f "$out"
[ "$total" -gt 0 ] || failed=$((failed + 1))
echo "$((total - failed - skipped)) passed, $failed failed"
[ "$rc" -eq 0 ] && [ "$failed" -eq 0 ]
