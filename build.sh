#!/bin/bash
# Builds Park.sln into bin/; "./build.sh test" then runs the tests under Mono and prints "N passed, N failed".
set -o pipefail
cd "$(dirname "$0")"
need=()
command -v mono >/dev/null || need+=(mono-complete)
command -v xvfb-run >/dev/null || need+=(xvfb xauth)
command -v gcc >/dev/null || need+=(gcc libc6-dev)
[ -e /usr/lib/libgdiplus.so ] || [ -e /usr/lib/libgdiplus.so.0 ] || ls /usr/lib/*/libgdiplus.so* >/dev/null 2>&1 || need+=(libgdiplus)
if [ ${#need[@]} -gt 0 ]; then
  (apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}") >/dev/null || { echo "apt-get install ${need[*]} failed"; exit 1; }
fi
# the native stand-in for the camera libraries that 009's P/Invoke code calls, built when absent or changed
so=stubs/native/libparkdevices.so
[ "$so" -nt stubs/native/parkdevices.c ] || gcc -shared -fPIC -O2 -o "$so" stubs/native/parkdevices.c || exit 1
dotnet build Park.sln -nologo -v q -clp:ErrorsOnly || exit 1
[ "$1" = test ] || exit 0
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
run() { if [ -z "$DISPLAY" ]; then xvfb-run -a "$@"; else "$@"; fi; }
# a run still going after 30 minutes hangs: it is stopped and counts as failed
tests() { MONO_IOMAP=all run timeout 1800 mono "$runner" tests/Park.Tests/bin/Park.Tests.dll -noshadow -parallel none 2>&1; }
out=$(tests)
# Mono 6.8 now and then aborts in its garbage collector (README, Tests): only then, never on a failed test, run once more
if ! echo "$out" | grep -q 'Total: ' && echo "$out" | grep -q 'Native Crash Reporting'; then
  echo "$out" | grep -m1 -E '^\* Assertion|^Got a SIG'; echo "the Mono runtime aborted; running the tests once more"
  out=$(tests)
fi
echo "$out" | grep -vE '^\s*$' | tail -40
total=$(echo "$out" | grep -oE 'Total: [0-9]+' | tail -1 | grep -oE '[0-9]+')
failed=$(echo "$out" | grep -oE 'Failed: [0-9]+' | tail -1 | grep -oE '[0-9]+')
errors=$(echo "$out" | grep -oE 'Errors: [0-9]+' | tail -1 | grep -oE '[0-9]+')
total=${total:-0}; failed=$(( ${failed:-0} + ${errors:-0} ))
[ "$total" -gt 0 ] || failed=$(( failed + 1 ))
passed=$(( total - failed )); [ $passed -lt 0 ] && passed=0
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ]
