#!/usr/bin/env bash
# Запуск заглушки приемника (stand-in): socat создает пару pty, конец программы становится
# ссылкой COM<n> в ее рабочем каталоге, на другом конце работает receiver.exe.
# bash stubs/receiver/run.sh <рабочий каталог программы> [COM<n>] [файл NMEA]
set -e
here=$(cd "$(dirname "$0")" && pwd)
mkdir -p "${1:?рабочий каталог программы}"
dir=$(cd "$1" && pwd)
port=${2:-COM1}
file=$(readlink -f "${3:-$here/sample.nmea}")
other=$(mktemp -u /tmp/receiver.XXXXXX)
socat pty,raw,echo=0,link="$dir/$port" pty,raw,echo=0,link="$other" &
trap 'kill $! 2>/dev/null; rm -f "$dir/$port" "$other"' EXIT
for i in $(seq 50); do [ -e "$other" ] && break; sleep 0.1; done
mono "$here/bin/Debug/net48/receiver.exe" "$other" "$file"
