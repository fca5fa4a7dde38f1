#!/bin/bash
# Builds and starts the program here, with the stand-ins of stubs/ on the current DISPLAY:
# the control unit on /dev/ttyUSB0 (UNIT=path elsewhere, UNIT= for none), the serial-line and
# inpout32 libraries, and a microphone hearing a TONE Hz sine (default 1000) at LEVEL (0..1).
# What the stand-ins print shows on this terminal; they end when the program exits.
cd "$(dirname "$0")/.." || exit 1
root=$PWD
stubs/build.sh || exit 1
dotnet build src/Dalbetor.csproj -nologo -v q || exit 1
pids=()
fifo=$(mktemp -u /tmp/mic.XXXXXX)
trap 'kill "${pids[@]}" 2>/dev/null; rm -f "$fifo"' EXIT
if [ -n "${UNIT-/dev/ttyUSB0}" ]; then
    python3 stubs/controlunit.py "${UNIT-/dev/ttyUSB0}" & pids+=($!)
fi
mkfifo "$fifo"
python3 stubs/micfeeder.py "$fifo" "${TONE:-1000}" "${LEVEL:-0.5}" & pids+=($!)
sleep 0.5
LD_PRELOAD=$root/stubs/libmodemlines.so LD_LIBRARY_PATH=$root/stubs \
ALSA_CONFIG_PATH=$root/stubs/asound.conf MIC_FIFO=$fifo \
    mono src/bin/Debug/net48/Dalbetor.exe
