#!/usr/bin/env bash
# Starts the program with two stand-in meters attached: a HADI on /dev/ttyUSB0 and a DSC on
# /dev/ttyUSB1 (see stubs/meter.py). Runs under Xvfb unless a display is already set.
set -e
cd "$(dirname "$0")"
dotnet build SolreFen.csproj -v q -nologo
cc -shared -fPIC -o stubs/ptyshim.so stubs/ptyshim.c -ldl
python3 stubs/meter.py HADI /dev/ttyUSB0 --serial 104857 --reading 0.5 < /dev/null &
python3 stubs/meter.py DSC /dev/ttyUSB1 --serial 196708 --reading 1.25 --baud 19200 < /dev/null &
trap 'kill $(jobs -p) 2> /dev/null' EXIT
sleep 1
cd bin/Debug/net48
export LD_PRELOAD=$PWD/../../../stubs/ptyshim.so MONO_IOMAP=all
if [ -n "${DISPLAY:-}" ]; then
    mono SolreFen.exe
else
    xvfb-run -a -s "-screen 0 1600x1000x24" mono SolreFen.exe
fi
