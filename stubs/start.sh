#!/usr/bin/env bash
# Starts the school server stand-in on loopback, then the app on the console device (standard input
# takes the commands); the server stops when the device ends.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build stubs/SchoolServer -v q -nologo -clp:NoSummary >&2
dotnet build stubs/Device -v q -nologo -clp:NoSummary >&2
url=${SCHOOL_SERVER_URL:-http://localhost:5080/}
dotnet stubs/SchoolServer/bin/Debug/net10.0/SchoolServer.dll --urls "${url%/}" &
server=$!
trap 'kill $server' EXIT
until curl -s -o /dev/null "$url"; do
    kill -0 $server
    sleep 0.2
done
SCHOOL_SERVER_URL=$url dotnet stubs/Device/bin/Debug/net10.0/Device.dll
