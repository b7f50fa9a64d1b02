#!/usr/bin/env bash
# Starts the login and game server stand-in on 127.0.0.1 in the background, then the example
# (the game, run by the engine stand-in); when the example ends, the server is told to quit.
# Server commands (push TYPE, ban ACCOUNT SECONDS, kick CODE, drop) go to .run/server.in,
# e.g. `echo "push 11000" > .run/server.in`; the server's output is in .run/server.log.
# Arguments are handed to the server, e.g. `bash start.sh --codes CODE1,CODE2`.
set -eu
cd "$(dirname "$0")"
dotnet build Game.slnx -nologo -v q >/dev/null
mkdir -p .run
rm -f .run/server.in
mkfifo .run/server.in
exec 3<>.run/server.in
dotnet stubs/GameServer/bin/Debug/net10.0/GameServer.dll src/Resources/network.json "$@" <&3 >.run/server.log 2>&1 &
server=$!
sleep 1
(cd .run && dotnet ../example/bin/Debug/net10.0/Example.dll) || true
echo quit >&3
wait "$server" || true
