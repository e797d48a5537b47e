#!/usr/bin/env bash
# Stand-in for the receiver on a serial line: builds the stand-ins (stubs/modemlines and stubs/native
# with gcc, stubs/receiver with dotnet) and starts, in a folder, a socat pty pair plus the receiver
# (Receiver.cs) on its device end. The program's end is the link COM9 in that folder, which Mono's
# SerialPort opens by the name "COM9" from that working folder, with the modem-line shim preloaded.
#
#   start.sh build                        build only
#   start.sh start <folder> [options...]  build, start socat + receiver in <folder> (options go to
#                                         Receiver.exe: --lat --lon --alt --geoid --speed --heading
#                                         --sats --quiet, see Receiver.cs)
#   start.sh stop <folder>                stop what start started there
#   start.sh status <folder>
# Environment: GNSS_PORT (default COM9) names the program's end.
# In <folder>: COM9 and gnss-device (links to the ptys), socat.log, receiver.log, gnss-stub.pids.
set -eu
stubs=$(cd "$(dirname "$0")/.." && pwd)
shim=$stubs/modemlines/bin/libmodemlines.so
winapi=$stubs/native/bin/libwinapi.so
exe=$stubs/receiver/bin/Debug/net48/Receiver.exe
port=${GNSS_PORT:-COM9}

build() {
  mkdir -p "$stubs/modemlines/bin" "$stubs/native/bin"
  if [ ! -f "$shim" ] || [ "$stubs/modemlines/modemlines.c" -nt "$shim" ]; then
    gcc -shared -fPIC -O2 -Wall -o "$shim" "$stubs/modemlines/modemlines.c" -ldl
  fi
  if [ ! -f "$winapi" ] || [ "$stubs/native/winapi.c" -nt "$winapi" ]; then
    gcc -shared -fPIC -O2 -Wall -o "$winapi" "$stubs/native/winapi.c"
  fi
  dotnet build "$stubs/receiver/Receiver.csproj" -nologo -v q -clp:ErrorsOnly >/dev/null ||
    { dotnet build "$stubs/receiver/Receiver.csproj" -nologo -v q -clp:ErrorsOnly; exit 1; }
}

# pid from the pid file if that process is still the one we started (its command line has $2)
alive() {
  local pid
  pid=$(sed -n "s/^$1=//p" "$dir/gnss-stub.pids" 2>/dev/null) || return 1
  [ -n "$pid" ] && tr '\0' ' ' 2>/dev/null <"/proc/$pid/cmdline" | grep -q -- "$2" && echo "$pid"
}

stop() {
  local pid any=
  for what in receiver:Receiver.exe socat:socat; do
    if pid=$(alive "${what%%:*}" "${what#*:}"); then
      kill "$pid" && echo "stopped ${what%%:*} (pid $pid)" && any=1
      for _ in $(seq 50); do kill -0 "$pid" 2>/dev/null || break; sleep 0.1; done
    fi
  done
  rm -f "$dir/gnss-stub.pids"
  [ -L "$dir/$port" ] && [ ! -e "$dir/$port" ] && rm -f "$dir/$port"
  [ -L "$dir/gnss-device" ] && [ ! -e "$dir/gnss-device" ] && rm -f "$dir/gnss-device"
  [ -n "$any" ] || echo "nothing running in $dir"
}

status() {
  local s r
  s=$(alive socat socat) && echo "socat    pid $s: $dir/$port -> $(readlink "$dir/$port"), $dir/gnss-device -> $(readlink "$dir/gnss-device")" || echo "socat    not running"
  r=$(alive receiver Receiver.exe) && echo "receiver pid $r (log $dir/receiver.log)" || echo "receiver not running"
  [ -n "$s" ] && [ -n "$r" ]
}

cmd=${1:-}
case "$cmd" in
  build) build; echo "built $shim, $winapi, $exe" ;;
  start|stop|status)
    [ $# -ge 2 ] || { echo "usage: $0 $cmd <folder>" >&2; exit 2; }
    mkdir -p "$2"; dir=$(cd "$2" && pwd); shift 2
    case "$cmd" in
      stop) stop ;;
      status) status ;;
      start)
        if alive socat socat >/dev/null || alive receiver Receiver.exe >/dev/null; then
          echo "already running in $dir (stop it first):"; status; exit 1
        fi
        build
        rm -f "$dir/gnss-stub.pids" "$dir/$port" "$dir/gnss-device"
        setsid sh -c 'echo "socat=$$" >>"$1/gnss-stub.pids"; shift; exec "$@"' sh "$dir" \
          socat -d pty,raw,echo=0,link="$dir/$port" pty,raw,echo=0,link="$dir/gnss-device" \
          >"$dir/socat.log" 2>&1 </dev/null &
        for _ in $(seq 50); do [ -e "$dir/$port" ] && [ -e "$dir/gnss-device" ] && break; sleep 0.1; done
        [ -e "$dir/$port" ] && [ -e "$dir/gnss-device" ] || { echo "socat did not make the ptys:"; cat "$dir/socat.log"; stop; exit 1; }
        setsid sh -c 'echo "receiver=$$" >>"$1/gnss-stub.pids"; shift; exec "$@"' sh "$dir" \
          mono "$exe" "$dir/gnss-device" --peer "$dir/$port" "$@" >"$dir/receiver.log" 2>&1 </dev/null &
        for _ in $(seq 150); do   # Mono takes a moment; give up early if the receiver exits
          grep -q " started on " "$dir/receiver.log" 2>/dev/null && break
          grep -q "^receiver=" "$dir/gnss-stub.pids" && ! alive receiver Receiver.exe >/dev/null && break
          sleep 0.1
        done
        if ! grep -q " started on " "$dir/receiver.log"; then
          echo "the receiver did not start:"; cat "$dir/receiver.log"; stop; exit 1
        fi
        echo "started in $dir:"
        status
        sed -n 's/^[0-9:.]* started on /receiver: /p' "$dir/receiver.log"
        echo "the program's port: \"$port\" with working folder $dir, Mono with the modem-line shim:"
        echo "  cd $dir && LD_PRELOAD=$shim mono .../GNSS_Monitor.exe"
        echo "stop: $0 stop $dir"
        ;;
    esac ;;
  *) sed -n '2,16s/^# \{0,1\}//p' "$0" >&2; exit 2 ;;
esac
