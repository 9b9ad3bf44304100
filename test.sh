#!/usr/bin/env bash
# Installs what is missing, builds the program, its tests and the stand-ins, and runs all tests
# under Mono in a virtual display.
set -euo pipefail
cd "$(dirname "$0")"
need=()
for tool in mono:mono-devel mkbundle:mono-devel xvfb-run:xvfb node:nodejs npm:npm; do
    command -v "${tool%%:*}" >/dev/null || need+=("${tool#*:}")
done
if [ ${#need[@]} -gt 0 ]; then
    apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
fi
[ -d stubs/rig/node_modules ] || (cd stubs/rig && npm ci --silent --no-audit --no-fund)
dotnet build tests/QuariNex.Tests/QuariNex.Tests.csproj -nologo -v q
bash stubs/build.sh tests/bin
export MONO_IOMAP=all
xvfb-run -a mono "$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" tests/bin/QuariNex.Tests.dll "$@"
