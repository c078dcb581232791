#!/usr/bin/env bash
# Installs on Debian, when missing, what the build, the program and the tests need: Mono with
# WinForms (the program and the net48 tests run under Mono), Xvfb and xauth (a display for the
# tests), socat (the serial port pairs of stubs/run.sh); builds stubs/ptyshim.so.
set -e
need=()
command -v mono >/dev/null || need+=(mono-devel)
[ -e /usr/lib/mono/4.5/System.Windows.Forms.dll ] || need+=(libmono-system-windows-forms4.0-cil)
command -v xvfb-run >/dev/null || need+=(xvfb)
command -v xauth >/dev/null || need+=(xauth)
command -v socat >/dev/null || need+=(socat)
if [ ${#need[@]} -gt 0 ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
fi
command -v gcc >/dev/null || { apt-get update -qq; DEBIAN_FRONTEND=noninteractive apt-get install -y -qq gcc >/dev/null; }
gcc -shared -fPIC -o "$(dirname "$0")/ptyshim.so" "$(dirname "$0")/ptyshim.c" -ldl
