#!/usr/bin/env bash
# Builds every part into out/ and runs the tests under Xvfb on Mono (the README's one command).
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build Suite.slnx
xvfb-run -a dotnet test tests/Tests.csproj --no-build
