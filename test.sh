#!/usr/bin/env bash
# Builds the whole suite and runs every test project under tests/.
# net48 test projects run under Mono with xunit's console runner (under Xvfb, since
# some create forms); net10.0 test projects run with `dotnet test`.
set -u
cd "$(dirname "$0")"
export MONO_IOMAP=all
bash scripts/start-db.sh || { echo "MariaDB did not start"; exit 1; }
bash scripts/start-printer.sh || echo "No CUPS printer: printing under Mono will fail"
status=0
dotnet build HIPAASuite.sln -nologo -v q -clp:ErrorsOnly || exit 1
packages=$(dotnet nuget locals global-packages -l | sed 's/^[^:]*: *//')
runner="$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
passed=0; failed=0
for proj in tests/*/*.csproj; do
  dir=$(dirname "$proj"); name=$(basename "$proj" .csproj)
  if grep -q '<TargetFramework>net48<' "$proj"; then
    out=$(timeout 1260 xvfb-run -a timeout 1200 mono "$runner" "$dir/bin/Debug/net48/$name.dll" -noshadow 2>&1); rc=$?
    echo "$out"
    line=$(echo "$out" | grep -E "Total: [0-9]+" | tail -1)
    t=$(echo "$line" | sed -E 's/.*Total: ([0-9]+).*/\1/'); f=$(echo "$line" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
    e=$(echo "$line" | sed -E 's/.*Errors: ([0-9]+).*/\1/'); s=$(echo "$line" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
    [ -z "$line" ] && { t=0; f=1; e=0; s=0; }
  else
    out=$(timeout 1200 dotnet test "$proj" --no-build -nologo 2>&1); rc=$?
    echo "$out"
    line=$(echo "$out" | grep -E "(Passed|Failed)!? +- Failed: " | tail -1)
    f=$(echo "$line" | sed -E 's/.*Failed: +([0-9]+).*/\1/'); p=$(echo "$line" | sed -E 's/.*Passed: +([0-9]+).*/\1/')
    s=$(echo "$line" | sed -E 's/.*Skipped: +([0-9]+).*/\1/'); e=0; t=$((p + f + s))
    [ -z "$line" ] && { t=0; f=1; s=0; }
  fi
  [ $rc -ne 0 ] && status=1
  passed=$((passed + t - f - e - s)); failed=$((failed + f + e))
done
echo "Tests: $passed passed, $failed failed"
[ $failed -eq 0 ] || status=1
exit $status
