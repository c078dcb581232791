#!/usr/bin/env bash
# Builds BXconfig and starts it with its stand-ins, in its output folder: socat pty pairs COM1
# (SCT2770), COM3 (Agilent) and COM4 (Voltcraft), each with a .sim far end for DeviceSim; the
# update server stand-in (stubs/update on 127.0.0.1:8099); then the program, with stubs/bin on PATH
# and the pty shim preloaded. Ends what it started when the program exits.
set -e
root=$(cd "$(dirname "$0")/.." && pwd)
dotnet build "$root/src/BXconfig.csproj" -v q -nologo >/dev/null
dotnet build "$root/stubs/DeviceSim/DeviceSim.csproj" -v q -nologo >/dev/null
[ -e "$root/stubs/ptyshim.so" ] || gcc -shared -fPIC -o "$root/stubs/ptyshim.so" "$root/stubs/ptyshim.c" -ldl
cd "$root/src/bin/Debug/net48"
pids=()
trap 'kill "${pids[@]}" 2>/dev/null' EXIT
rm -f COM1 COM1.sim COM3 COM3.sim COM4 COM4.sim
for port in COM1 COM3 COM4; do
  socat pty,rawer,link=$port pty,rawer,link=$port.sim & pids+=($!)
done
for port in COM1 COM3 COM4; do until [ -e $port.sim ]; do sleep 0.1; done; done
mono "$root/stubs/DeviceSim/bin/Debug/net48/DeviceSim.exe" COM1.sim COM3.sim COM4.sim & pids+=($!)
python3 -m http.server 8099 --bind 127.0.0.1 --directory "$root/stubs/update" >/dev/null 2>&1 & pids+=($!)
PATH="$root/stubs/bin:$PATH" LD_PRELOAD="$root/stubs/ptyshim.so" mono BXconfig.exe
