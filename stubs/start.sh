#!/usr/bin/env bash
# Starts watch_player here, with the stand-ins for what this machine lacks: builds them (and the
# program) when needed, makes the line-in file, starts the LED display stand-in, writes
# WatchNastr.xml pointing at it when there is none, and runs the program under Mono.
# It runs in run/ at the project's root; it needs an X display (see the README).
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
root=$(dirname "$here")
exe="$root/watch_player/bin/Debug/net48/watchplayer.exe"

make -s -C "$here"
[ -f "$exe" ] || dotnet build -v q "$root/watch_player/watchplayer.csproj"

mkdir -p "$root/run"
cd "$root/run"
# The line-in: a different sine tone on each channel, 345 Hz left and 2756 Hz right.
[ -f linein.raw ] || sox -n -r 44100 -c 2 -b 16 -e signed-integer -t raw linein.raw synth 5 sine 345 sine 2756 gain -6

port="$root/run/ttyLED"
rm -f "$port"
"$here/bin/led_display" "$port" &
display=$!
trap 'kill $display 2>/dev/null' EXIT
while [ ! -e "$port" ]; do sleep 0.1; done

[ -f WatchNastr.xml ] || cat > WatchNastr.xml <<XML
<?xml version="1.0"?>
<Nastroiki xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance" xmlns:xsd="http://www.w3.org/2001/XMLSchema">
  <Regim>2</Regim>
  <RegimAnaliz>0</RegimAnaliz>
  <RegimClock>0</RegimClock>
  <f_pit>false</f_pit>
  <COM_port>$port</COM_port>
  <mnojj>1</mnojj>
</Nastroiki>
XML

# WATCHPLAYER_LINEIN set to empty runs with no line-in.
export WATCHPLAYER_LINEIN="${WATCHPLAYER_LINEIN-$root/run/linein.raw}"
LD_LIBRARY_PATH="$here/bin${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}" LD_PRELOAD="$here/bin/libserialpty.so" \
    mono "$exe"
