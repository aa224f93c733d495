#!/usr/bin/env bash
# Builds the agent, its tests and the stand-ins under stubs/, then
#   ./run.sh test    starts the stand-ins, runs every test on Mono under Xvfb, stops the stand-ins
#   ./run.sh start   starts the stand-ins and the agent (under xvfb-run with a tray when no DISPLAY)
set -euo pipefail
cd "$(dirname "$0")"
B="$PWD/build"
PIDS=()

build() {
    dotnet build -nologo -v q src/TimeKeeper.Agent.csproj -o "$B/agent"
    dotnet build -nologo -v q tests/TimeKeeper.Agent.Tests/TimeKeeper.Agent.Tests.csproj -o "$B/tests"
    dotnet build -nologo -v q stubs/WebServer/WebServer.csproj -o "$B/web"
    dotnet build -nologo -v q stubs/NMService/NMService.csproj -o "$B/nmservice"
    for dir in "$B/agent" "$B/tests"; do
        for lib in wininet kernel32; do
            cc -shared -fPIC -o "$dir/lib$lib.so" "stubs/win32/$lib.c"
        done
    done
}

wait_port() {
    for _ in $(seq 100); do
        (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null && return 0
        sleep 0.2
    done
    echo "nothing listens on port $1" >&2
    return 1
}

start_stubs() {
    dotnet "$B/web/WebServer.dll" --urls http://127.0.0.1:5080 > "$B/web.log" 2>&1 &
    PIDS+=($!)
    mono "$B/nmservice/NMService.exe" uvnc_service > "$B/nmservice.log" 2>&1 &
    PIDS+=($!)
    # The login tests restart the service stand-in, so it is also ended by name.
    trap 'kill "${PIDS[@]}" 2>/dev/null; pkill -f "$B/nmservice/NMService.exe" || true' EXIT
    wait_port 5080
    wait_port 5081
}

build
start_stubs
case "${1:-test}" in
    test)
        xvfb-run -a -s "-screen 0 1280x800x24" \
            env LD_PRELOAD="$B/tests/libkernel32.so" mono "$B/tests/TimeKeeper.Agent.Tests.exe"
        ;;
    start)
        # kernel32.dll is mapped to Mono's own library, so the stand-in is preloaded.
        agent="cd '$B/agent' && LD_PRELOAD='$B/agent/libkernel32.so' exec mono TimeKeeper.Agent.exe"
        if [ -n "${DISPLAY:-}" ]; then
            bash -c "$agent"
        else
            xvfb-run -n 99 -s "-screen 0 1280x800x24 -ac" bash -c "trayer --edge top --align right --widthtype pixel --width 100 --height 32 & $agent"
        fi
        ;;
esac
