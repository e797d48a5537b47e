#!/usr/bin/env bash
# Stand-in for the serial signal simulators (SPIRENT, MEGURO MSG2060) on a serial line: builds
# Simulator.exe and starts, in a folder, a socat pty pair plus the simulator (Simulator.cs) on its
# device end. The program's end is linked as $SIM_PORT (default /dev/ttyUSB8), a name that Mono's
# SerialPort.GetPortNames lists, so AutoControl's simulator port list offers it (needs root).
#
#   start.sh start <folder> [options...]  build, start socat + simulator in <folder> (options go to
#                                         Simulator.exe: --ifen-port --gpib-port --gpib-address)
#   start.sh stop <folder>                stop what start started there and remove the link
# In <folder>: sim-device (link to the simulator's pty), socat.log, simulator.log, sim-stub.pids.
set -eu
stubs=$(cd "$(dirname "$0")/.." && pwd)
exe=$stubs/simulator/bin/Debug/net48/Simulator.exe
port=${SIM_PORT:-/dev/ttyUSB8}

# pid from the pid file if that process is still the one we started (its command line has $2)
alive() {
  local pid
  pid=$(sed -n "s/^$1=//p" "$dir/sim-stub.pids" 2>/dev/null) || return 1
  [ -n "$pid" ] && tr '\0' ' ' 2>/dev/null <"/proc/$pid/cmdline" | grep -q -- "$2" && echo "$pid"
}

stop() {
  local pid
  for what in simulator:Simulator.exe socat:socat; do
    if pid=$(alive "${what%%:*}" "${what#*:}"); then
      kill "$pid" && echo "stopped ${what%%:*} (pid $pid)"
      for _ in $(seq 50); do kill -0 "$pid" 2>/dev/null || break; sleep 0.1; done
    fi
  done
  rm -f "$dir/sim-stub.pids"
  [ -L "$port" ] && [ ! -e "$port" ] && rm -f "$port"
  [ -L "$dir/sim-device" ] && [ ! -e "$dir/sim-device" ] && rm -f "$dir/sim-device"
  true
}

[ $# -ge 2 ] || { sed -n '2,10s/^# \{0,1\}//p' "$0" >&2; exit 2; }
cmd=$1
mkdir -p "$2"; dir=$(cd "$2" && pwd); shift 2
case "$cmd" in
  stop) stop ;;
  start)
    stop >/dev/null
    dotnet build "$stubs/simulator/Simulator.csproj" -nologo -v q -clp:ErrorsOnly >/dev/null
    [ ! -e "$port" ] || [ -L "$port" ] || { echo "$port is a device of this machine: set SIM_PORT"; exit 1; }
    rm -f "$port" "$dir/sim-device"
    setsid sh -c 'echo "socat=$$" >>"$1/sim-stub.pids"; shift; exec "$@"' sh "$dir" \
      socat -d pty,raw,echo=0,link="$port" pty,raw,echo=0,link="$dir/sim-device" \
      >"$dir/socat.log" 2>&1 </dev/null &
    for _ in $(seq 50); do [ -e "$port" ] && [ -e "$dir/sim-device" ] && break; sleep 0.1; done
    [ -e "$port" ] && [ -e "$dir/sim-device" ] || { echo "socat did not make the ptys:"; cat "$dir/socat.log"; stop; exit 1; }
    setsid sh -c 'echo "simulator=$$" >>"$1/sim-stub.pids"; shift; exec "$@"' sh "$dir" \
      mono "$exe" --serial "$dir/sim-device" "$@" >"$dir/simulator.log" 2>&1 </dev/null &
    for _ in $(seq 150); do grep -q " started: " "$dir/simulator.log" 2>/dev/null && break; sleep 0.1; done
    grep -q " started: " "$dir/simulator.log" || { echo "the simulator did not start:"; cat "$dir/simulator.log"; stop; exit 1; }
    echo "started in $dir: the program's port is $port (AutoControl › Simulator), log $dir/simulator.log"
    echo "stop: $0 stop $dir"
    ;;
  *) sed -n '2,10s/^# \{0,1\}//p' "$0" >&2; exit 2 ;;
esac
