#!/usr/bin/env bash
# Builds every part into out/ and runs the tests under Xvfb on Mono (the README's one command).
# The updater's tests (001) run its window on a thread of their own, which Mono's TextBox does not
# share with the other parts' windows: they run in a test process of their own.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build Suite.slnx
xvfb-run -a dotnet test tests/Tests.csproj --no-build --filter "FullyQualifiedName!~Tests.AutoUpdator"
xvfb-run -a dotnet test tests/Tests.csproj --no-build --filter "FullyQualifiedName~Tests.AutoUpdator"
