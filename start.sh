#!/usr/bin/env bash
# Builds StairProject, makes sure the CUPS PDF printer exists, and runs the program under Mono.
set -e
cd "$(dirname "$0")"
dotnet build SP_Forms/SP_Forms.csproj -nologo -v:q
bash .ci/printer >/dev/null || true
MONO_IOMAP=all exec mono SP_Forms/bin/Debug/net48/SP_Forms.exe "$@"
