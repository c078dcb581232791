#!/usr/bin/env bash
# Builds BXconfig and starts it in its output folder.
set -e
cd "$(dirname "$0")/.."
dotnet build src/BXconfig.csproj -v q -nologo >/dev/null
cd src/bin/Debug/net48
exec mono BXconfig.exe
