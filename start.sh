#!/usr/bin/env bash
# Starts the add-in in the stand-in PowerPoint, with the stand-in Google server as its HTTP proxy.
# Needs an X display: run it on a desktop, or as `xvfb-run -a ./start.sh`.
set -e
cd "$(dirname "$0")"
dotnet build MapPrez.slnx -v q -nologo
port=${MAPPREZ_PROXY_PORT:-8123}
mono stubs/GoogleServer/bin/Debug/net48/GoogleServer.exe "$port" > /tmp/mapprez-google-stand-in.log &
server=$!
trap 'kill $server' EXIT
export http_proxy=http://127.0.0.1:$port MONO_IOMAP=all
mono stubs/PowerPoint/bin/Debug/net48/PowerPoint.exe MapPrez/bin/Debug/net48/MapPrez.dll
