#!/usr/bin/env bash
# Builds the program, the stubs and the tests, and runs the tests under Mono (and Xvfb, for the
# forms) against the database that db/create.sh made.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/tests.csproj -c Release -nologo -v q
runner=$(ls "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
export MONO_IOMAP=all
xvfb-run -a mono "$runner" tests/bin/Release/net48/tests.dll -noshadow -parallel none "$@"
