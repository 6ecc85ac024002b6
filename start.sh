#!/bin/bash
# Starts one program: bash start.sh client|server|hardware|example
# client also starts the stand-in server unless one already listens on its address.
set -e
cd "$(dirname "$0")"
export MONO_IOMAP=all
SERVER_URL="${LESSEE_SERVER_URL:-http://127.0.0.1:50001}"
UPDATER_URL="${LESSEE_UPDATER_URL:-http://127.0.0.1:50002}"

build() { # project, output: an incremental build, so a changed source or seed is picked up
    dotnet build "$1" -nologo -v q >/dev/null || dotnet build "$1" -nologo -v q
    [ -f "$2" ]
}

case "$1" in
example)
    build 002_CommonExtend/example/CommonExtendExample.csproj 002_CommonExtend/example/bin/Debug/net48/CommonExtendExample.exe
    exec mono 002_CommonExtend/example/bin/Debug/net48/CommonExtendExample.exe ;;
hardware)
    build 003_ComputerRentalManageClientMachin/HardwareCommon.csproj 003_ComputerRentalManageClientMachin/bin/Debug/net48/HardwareCommon.exe
    exec mono 003_ComputerRentalManageClientMachin/bin/Debug/net48/HardwareCommon.exe ;;
server)
    build stubs/server/Server.csproj stubs/server/bin/Debug/net48/RentalServer.exe
    exec mono stubs/server/bin/Debug/net48/RentalServer.exe "$SERVER_URL/" "$UPDATER_URL/" ;;
client)
    build stubs/server/Server.csproj stubs/server/bin/Debug/net48/RentalServer.exe
    build 001_ComputerLesseeClient/ComputerLesseeClient.csproj 001_ComputerLesseeClient/bin/Debug/net48/ComputerLesseeClient.exe
    if ! curl -s -o /dev/null -X POST "$SERVER_URL/api/GetPublicIP"; then
        mono stubs/server/bin/Debug/net48/RentalServer.exe "$SERVER_URL/" "$UPDATER_URL/" &
        SERVER_PID=$!
        trap 'kill $SERVER_PID' EXIT
        for i in $(seq 50); do curl -s -o /dev/null -X POST "$SERVER_URL/api/GetPublicIP" && break; sleep 0.2; done
    fi
    cd 001_ComputerLesseeClient/bin/Debug/net48
    LESSEE_SERVER_URL="$SERVER_URL" LESSEE_UPDATER_URL="$UPDATER_URL" mono ComputerLesseeClient.exe ;;
*)
    echo "usage: bash start.sh client|server|hardware|example" >&2
    exit 2 ;;
esac
