#!/usr/bin/env bash
# Starts the program with its stand-ins: builds it, starts the refractometer stand-in on run/COM7
# and the scale server stand-in on 127.0.0.1:8710, runs DataTransfer from run/ (where the WMI
# stand-in finds COM7), and stops both stand-ins when the program closes.
set -eu
cd "$(dirname "$0")/.."
dotnet build DataTransfer.sln -v q -nologo
gcc -shared -fPIC -o stubs/serial/libptyioctl.so stubs/serial/ptyioctl.c -ldl
mkdir -p run
python3 stubs/device/refractometer.py --folder run --port COM7 --data run/refractometer.json &
device=$!
python3 stubs/ScaleServer/server.py --port 8710 --users stubs/ScaleServer/users.json --scales stubs/ScaleServer/scales.json &
server=$!
trap 'kill $device $server 2>/dev/null' EXIT
sleep 1
cd run
LD_PRELOAD="$PWD/../stubs/serial/libptyioctl.so" mono ../DataTransfer/bin/Debug/net48/DataTransfer.exe
