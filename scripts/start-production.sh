#!/usr/bin/env bash
# Builds, lays out the production site (scripts/layout-production.sh) in a temporary folder and
# serves it on http://127.0.0.1:${PORT:-8080}/ (the installation under /Menu/) until stopped.
set -euo pipefail
top=$(cd "$(dirname "$0")/.." && pwd)
web="$top/001_SyleTo/src/SyleTo/Menu/Installation"
dotnet build "$top/001_SyleTo/DorroTia_localhost.csproj" -c Release -nologo -v q
dotnet build "$top/stubs/SyleTo/SyleTo.csproj" -c Release -nologo -v q
site=$(mktemp -d /tmp/dorrotia-production.XXXXXX)
trap 'rm -rf "$site"' EXIT
cp -r "$web"/. "$site"/
rm -rf "$site/bin" "$site/obj"
mkdir "$site/bin"
cp "$top/001_SyleTo/bin/Release/net48/DorroTia_localhost.dll" "$top/001_SyleTo/bin/Release/net48/SyleToWebControls.dll" "$site/bin/"
"$top/scripts/layout-production.sh" "$site" "$top/stubs/SyleTo/bin/Release/net48/SyleTo.dll"
"$top/scripts/serve.sh" "$site"
