#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests under Mono with a virtual display, a
# registry of the run's own and the modem-line stand-in for serial tests on pseudo-terminals.
# Extra arguments go to the xunit runner (e.g. -class TestsFoundation).
set -euo pipefail
cd "$(dirname "$0")/.."
gcc -shared -fPIC -O2 -o stubs/libmodemlines.so stubs/modemlines.c -ldl
gcc -shared -fPIC -O2 -o stubs/libcoredll.so stubs/coredll.c
dotnet build tests/Terminal.Tests.csproj -nologo -v q
runner=$(find "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3" -name xunit.console.exe -path '*net48*' | head -1)
registry=$(mktemp -d)
trap 'rm -rf "$registry"' EXIT
MONO_REGISTRY_PATH="$registry" MONO_IOMAP=all LC_ALL=C.UTF-8 \
  xvfb-run -a env LD_PRELOAD="$PWD/stubs/libmodemlines.so" \
  mono "$runner" tests/bin/Debug/net48/Terminal.Tests.dll -noshadow "$@"
