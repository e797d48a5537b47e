#!/usr/bin/env bash
# Builds every part (GNSSMonitor.sln) and runs the tests under Mono (arguments go to the xunit
# runner, e.g. ./build.sh -class Tests.LiveMonitoringTests).
# Prints the tests' count as "N passed, N failed" on a line of its own; exits non-zero on a failure.
set -eu
cd "$(dirname "$0")"
dotnet build GNSSMonitor.sln -nologo -v q -clp:ErrorsOnly
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
# the window tests need a display; settings land in a folder of the tests' own
if [ -z "${DISPLAY:-}" ]; then
  Xvfb :77 -screen 0 1600x1200x24 >/dev/null 2>&1 &
  xvfb=$!
  trap 'kill $xvfb' EXIT
  export DISPLAY=:77
  sleep 1
fi
export XDG_DATA_HOME="$PWD/tests/bin/data"
rm -rf "$XDG_DATA_HOME"
# a home of the tests' own: Mono's file dialog starts in the last folder it kept there
export HOME="$PWD/tests/bin/home"
rm -rf "$HOME"
mkdir -p "$HOME"
# the processor's registry key that the About box reads (stubs/native/cpu-registry.sh)
sh stubs/native/cpu-registry.sh tests/bin/registry
export MONO_REGISTRY_PATH="$PWD/tests/bin/registry"
pkill -f "$PWD/tests/bin/port/" || true   # stand-ins an earlier run may have left
rm -rf tests/bin/port
rm -f tests/bin/results.xml
status=0
# the modem-line shim lets Mono open the receiver stand-in's pseudo-terminal as a serial port
LD_PRELOAD="$PWD/GNSS_Monitor/bin/Debug/net48/libmodemlines.so" MONO_IOMAP=all timeout -k 10 1200 mono "$runner" tests/bin/Debug/net48/Tests.dll -noshadow -xml tests/bin/results.xml "$@" || status=$?
passed=$(grep -o 'passed="[0-9]*"' tests/bin/results.xml | head -1 | tr -dc 0-9)
failed=$(grep -o 'failed="[0-9]*"' tests/bin/results.xml | head -1 | tr -dc 0-9)
echo "${passed:-0} passed, ${failed:-0} failed"
exit $status
