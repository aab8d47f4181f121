#!/usr/bin/env bash
# Turns a laid out site folder (the web root with its bin/) into the production layout: the
# hosting site's stand-in (stubs/) at the root, the installation under /Menu, bin/ with the
# three assemblies and Production.txt, Scripts/Menu.js and Menu/Scripts/Nav.js from the controls'
# own scripts. Usage: scripts/layout-production.sh SITE_DIR SYLETO_DLL
set -euo pipefail
shopt -s nullglob
top=$(cd "$(dirname "$0")/.." && pwd)
site=$1
mkdir "$site/Menu"
for f in "$site"/* "$site"/.[!.]*; do
  case "$(basename "$f")" in bin|Menu|Web.config|Global.asax) ;; *) mv "$f" "$site/Menu/" ;; esac
done
cp "$2" "$site/bin/"
echo true > "$site/bin/Production.txt"
cp -r "$top/stubs/UC" "$top/stubs/Account" "$site/"
mkdir -p "$site/Scripts" "$site/Menu/Scripts"
cp "$top/002_SyleToWebControls/src/JSFile.js" "$site/Scripts/Menu.js"
cp "$top/002_SyleToWebControls/src/Nav.js" "$site/Menu/Scripts/Nav.js"
