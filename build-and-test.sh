#!/bin/bash
# Builds both parts, the stand-ins and the tests, then runs the tests under Xvfb with Mono.
set -e
cd "$(dirname "$0")"
mkdir -p stubs/user32/bin
gcc -shared -fPIC -O2 -Wall -o stubs/user32/bin/libUser32.so stubs/user32/user32.c -lX11 -lpthread -lrt
dotnet build RecTestSched.slnx -nologo -v quiet
runner=$(find "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48" -name xunit.console.exe | head -n 1)
export MONO_IOMAP=all LD_LIBRARY_PATH="$PWD/stubs/user32/bin" XDG_DATA_HOME="$(mktemp -d)"
set +e
timeout 1500 xvfb-run -a mono "$runner" tests/bin/Debug/net48/Tests.dll -noshadow "$@" | tee /tmp/rectest-results.txt
status=${PIPESTATUS[0]}
set -e
summary=$(grep -E "Total: [0-9]+" /tmp/rectest-results.txt | tail -n 1)
total=$(echo "$summary" | sed -E 's/.*Total: ([0-9]+).*/\1/')
errors=$(echo "$summary" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
failed=$(echo "$summary" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
skipped=$(echo "$summary" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
echo "$((total - failed - errors - skipped)) passed, $((failed + errors)) failed"
exit $status
