#!/usr/bin/env bash
# Builds both parts, puts the two assemblies into the web root's bin/ and serves the site on
# http://127.0.0.1:${PORT:-8080}/ until stopped.
set -euo pipefail
top=$(cd "$(dirname "$0")/.." && pwd)
web="$top/001_SyleTo/src/SyleTo/Menu/Installation"
dotnet build "$top/001_SyleTo/DorroTia_localhost.csproj" -c Release -nologo -v q
mkdir -p "$web/bin"
cp "$top/001_SyleTo/bin/Release/net48/DorroTia_localhost.dll" "$top/001_SyleTo/bin/Release/net48/SyleToWebControls.dll" "$web/bin/"
exec "$top/scripts/serve.sh" "$web"
