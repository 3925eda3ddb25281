#!/usr/bin/env bash
# Builds the program and starts it with the stand-ins from stubs/ (see README.md). Each start
# works on fresh copies of the sample store and version file in a new folder outside the
# repository, which also receives the bootsect log and the event log.
set -eu
top=$(cd "$(dirname "$0")" && pwd)
dotnet build "$top/App/App.csproj" -nologo -v q
state=$(mktemp -d "${TMPDIR:-/tmp}/bcd-editor.XXXXXX")
cp "$top/stubs/bcd-store.txt" "$top/stubs/version.txt" "$state/"
export PATH="$top/stubs:$PATH"
export BCDEDIT_STORE="$state/bcd-store.txt" BOOTSECT_LOG="$state/bootsect.log"
export MONO_EVENTLOG_TYPE="local:$state/eventlog" MONO_HELP_VIEWER="$top/stubs/helpviewer"
port=${UPDATE_PORT:-8765}
"$top/stubs/update-server" "$state/version.txt" "$port" &
server=$!
trap 'kill $server 2>/dev/null' EXIT
export http_proxy="http://127.0.0.1:$port"
echo "store, version file and logs: $state"
if [ -n "${DISPLAY:-}" ]; then
    mono "$top/App/bin/Debug/net48/App.exe"
else
    xvfb-run -a mono "$top/App/bin/Debug/net48/App.exe"
fi
