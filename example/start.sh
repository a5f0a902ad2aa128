#!/usr/bin/env bash
# Starts the game: the game server stand-in in the background on 127.0.0.1, then the host (Host.cs),
# which reads commands from the terminal. The server stops when the host ends.
# Settings: GAME_SERVER_PORT (default 8091), UNITY_PERSISTENT_DATA_PATH (default example/save).
set -euo pipefail
cd "$(dirname "$0")/.."
port=${GAME_SERVER_PORT:-8091}
for project in stubs/GameServer example; do
  out=$(dotnet build "$project" -v q -nologo 2>&1) || { echo "$out"; exit 1; }
done
dotnet stubs/GameServer/bin/Debug/net10.0/GameServer.dll "$port" >/dev/null &
server=$!
trap 'kill $server 2>/dev/null' EXIT
for _ in $(seq 50); do (echo >/dev/tcp/127.0.0.1/"$port") 2>/dev/null && break; sleep 0.1; done
# The game names its server and an outside site by address; the proxy setting sends both to the stand-in.
export http_proxy=http://127.0.0.1:$port HTTP_PROXY=http://127.0.0.1:$port no_proxy= NO_PROXY=
export UNITY_PERSISTENT_DATA_PATH=${UNITY_PERSISTENT_DATA_PATH:-$PWD/example/save}
dotnet run --no-build --project example
