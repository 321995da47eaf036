#!/usr/bin/env bash
# Builds every part (dotnet build) and runs all tests with the xunit console runner under Mono.
set -eo pipefail
cd "$(dirname "$0")"
dotnet build tavl.slnx -nologo -v:q
dotnet build tests/Tests.csproj -nologo -v:q
runner=$(ls "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
export MONO_IOMAP=all
xvfb-run -a mono "$runner" tests/bin/Debug/net48/Tests.dll -parallel none -noappdomain
