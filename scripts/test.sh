#!/usr/bin/env bash
# Builds both parts and the tests, and runs the tests (they serve the site on free loopback ports).
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet test tests/SiteTests -nologo
