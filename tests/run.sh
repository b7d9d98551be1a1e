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
  name=$(basename "$dll" .dll) one=$(mktemp) hung=
  HOME=$(mktemp -d) timeout 900 xvfb-run -a mono "$runner" "$dll" -noshadow -verbose > "$one" 2>&1 &
  job=$!
  # Mono can hang the runner after its last test: the test domain's unload aborts the timer thread while it
  # sorts its timers, and the runner never exits. A minute after "Finished:" the runner is stopped, and the
  # assembly's results are counted from its per-test lines.
  while kill -0 "$job" 2>/dev/null && ! grep -q "^  Finished: *$name$" "$one"; do sleep 1; done
  for i in $(seq 60); do kill -0 "$job" 2>/dev/null || break; sleep 1; done
  kill -0 "$job" 2>/dev/null && hung=1 && pkill -f "^mono $runner $dll "
  wait "$job"; code=$?
  tee -a "$out" < "$one"
  if [ -n "$hung" ] && ! grep -q "$name *Total:" "$one"; then
    echo "   $name  Total: $(grep -c '\[FINISHED\]' "$one"), Errors: 0, Failed: $(grep -c '\[FAIL\]' "$one"), Skipped: 0 (runner stopped after its last test)" | tee -a "$out"
  elif [ "$code" -ne 0 ]; then
    rc=1; grep -q "$name *Total:" "$one" || echo "   $name  Total: 1, Errors: 1, Failed: 0, Skipped: 0" >> "$out"
  fi
  rm -f "$one"
done
read total failed skipped < <(awk '/Total: +[0-9]+, Errors/ { gsub(/,/, ""); for (i = 1; i <= NF; i++) { if ($i == "Total:") t += $(i+1); if ($i == "Errors:" || $i == "Failed:") f += $(i+1); if ($i == "Skipped:") s += $(i+1) } } END { print t+0, f+0, s+0 }' "$out")
rm -f "$out"
[ "$total" -gt 0 ] || failed=$((failed + 1))
echo "$((total - failed - skipped)) passed, $failed failed"
[ "$rc" -eq 0 ] && [ "$failed" -eq 0 ]
