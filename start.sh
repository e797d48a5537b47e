#!/usr/bin/env bash
# Starts the program under Mono: builds it when a source is newer than the exe, starts Xvfb
# where there is no display, and runs GNSS_Monitor.exe from a working folder it may write to
# ($GNSS_WORK, default ./run). Settings land under the user's local application data.
set -eu
root=$(cd "$(dirname "$0")" && pwd)
exe="$root/GNSS_Monitor/bin/Debug/net48/GNSS_Monitor.exe"
if [ ! -f "$exe" ] || [ -n "$(find "$root" -path "$root/run" -prune -o \( -name '*.cs' -o -name '*.resx' -o -name '*.csproj' -o -name '*.config' \) -newer "$exe" -print -quit)" ]; then
  dotnet build "$root/GNSSMonitor.sln" -nologo -v q -clp:ErrorsOnly
fi
work="${GNSS_WORK:-$root/run}"
mkdir -p "$work"
cd "$work"
if [ -z "${DISPLAY:-}" ]; then
  Xvfb :99 -screen 0 1600x1200x24 >/dev/null 2>&1 &
  export DISPLAY=:99
  sleep 1
fi
export MONO_IOMAP=all
# the processor's registry key that Help > About reads (stubs/native/cpu-registry.sh)
sh "$root/stubs/native/cpu-registry.sh" "$work/registry"
export MONO_REGISTRY_PATH="$work/registry"
# the modem-line shim lets Mono open a pseudo-terminal as a serial port (stubs/receiver)
export LD_PRELOAD="$(dirname "$exe")/libmodemlines.so"
exec mono "$exe"
