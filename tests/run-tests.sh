#!/bin/sh
# Runs the xunit tests under Mono and Xvfb: the relay's pseudo-terminal shim is preloaded, and the
# tests get a home and a machine registry of their own. Build first: dotnet build pelveRel.sln
set -e
root=$(cd "$(dirname "$0")/.." && pwd)
runner=${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
HOME=$(mktemp -d) MONO_REGISTRY_PATH=$(mktemp -d) MONO_IOMAP=all LD_PRELOAD=$root/stubs/relay/bin/Debug/net48/ptyshim.so \
  xvfb-run -a -s "-screen 0 1400x900x24" mono "$runner" "$root/tests/pelveRel.Tests/bin/Debug/net48/pelveRel.Tests.dll" -noshadow "$@"
