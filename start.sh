#!/usr/bin/env bash
# Starts the console against the stand-in call manager + presence server on 127.0.0.1
# (PS port 7070, CM port 7071, as in SmartAttendantConsole.ini).
# - Builds the console and the stand-in server first if an output is missing or older than its sources.
# - The server runs in the background but reads this script's standard input, so its commands
#   (ring, hangup, status, list, help...) are typed in this terminal, or fed through a pipe or fifo:
#     mkfifo /tmp/sac.in; ./start.sh < /tmp/sac.in &
#     exec 3> /tmp/sac.in; echo list >&3        (keep fd 3 open while the console runs)
# - The console runs on $DISPLAY, or under Xvfb (xvfb-run -a) when no display is set.
# - When the console ends, the server is stopped.
set -euo pipefail
cd "$(dirname "$0")"

PS_PORT=7070
CM_PORT=7071
APP_PROJECT=SmartAttendantConsole/SmartAttendantConsole.csproj
APP_EXE=SmartAttendantConsole/bin/Debug/net48/SmartAttendantConsole.exe
SERVER_PROJECT=stubs/Server/StandInServer.csproj
SERVER_EXE=stubs/Server/bin/Debug/net48/StandInServer.exe

# Builds a project when its output is missing or older than a file under the given folders.
build_if_needed() {
    local project=$1 output=$2
    shift 2
    if [ ! -f "$output" ] || [ -n "$(find "$@" -name bin -prune -o -name obj -prune -o -type f -newer "$output" -print -quit)" ]; then
        dotnet build "$project"
    fi
}
build_if_needed "$APP_PROJECT" "$APP_EXE" ap.share SmartAttendantConsole stubs/Controls stubs/Win32
build_if_needed "$SERVER_PROJECT" "$SERVER_EXE" stubs/Server

# True when a socket listens on port $1 (state 0A in /proc/net/tcp).
listening() {
    awk -v sPort=":$(printf '%04X' "$1")" '$4 == "0A" && substr($2, length($2) - 4) == sPort { bFound = 1 } END { exit !bFound }' /proc/net/tcp
}
for PORT in "$PS_PORT" "$CM_PORT"; do
    if listening "$PORT"; then
        echo "Port $PORT is in use by another program; the console's servers are set to $PS_PORT and $CM_PORT." >&2
        exit 1
    fi
done

# The explicit 0<&0 keeps this script's standard input for the background server.
mono "$SERVER_EXE" "$PS_PORT" "$CM_PORT" 0<&0 &
SERVER_PID=$!
trap 'kill "$SERVER_PID" 2>/dev/null || true' EXIT
trap 'exit 130' INT TERM

# Waits until both ports listen, so the first login finds the server.
until listening "$PS_PORT" && listening "$CM_PORT"; do
    kill -0 "$SERVER_PID" 2>/dev/null || { echo "The stand-in server did not start." >&2; exit 1; }
    sleep 0.1
done

# The console is started from its own folder, as a Windows shortcut would; it does not read stdin.
APP_DIR=$(dirname "$APP_EXE")
RUN=(mono SmartAttendantConsole.exe)
[ -n "${DISPLAY:-}" ] || RUN=(xvfb-run -a "${RUN[@]}")
STATUS=0
(cd "$APP_DIR" && MONO_IOMAP=all "${RUN[@]}" < /dev/null) || STATUS=$?
exit "$STATUS"
