#!/usr/bin/env bash
# Builds every part (dotnet build) and runs all tests with the xunit console runner under Mono.
set -eo pipefail
cd "$(dirname "$0")"
dotnet build tavl.slnx -nologo -v:q
dotnet build tests/Tests.csproj -nologo -v:q
runner=$(ls "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
export MONO_IOMAP=all
# libgdiplus now and then frees a font twice and aborts the process, whose crash report may then
# hang: a run that ends without its summary (a crash, or not ended in 15 minutes; it takes about 3,
# and writes its threads' stacks on SIGQUIT before it is stopped) is run once more.
# The tests run as a new user, in a home of their own: Mono's file dialog opens in the last folder
# that this machine's user saved (~/.mono/mwf_config), and one since removed left the export dialog
# asking about a missing folder, which no test answers.
log=$(mktemp)
home=$(mktemp -d)
for run in 1 2; do
  status=0
  HOME=$home xvfb-run -a timeout -s QUIT -k 60 900 mono "$runner" tests/bin/Debug/net48/Tests.dll -parallel none -noappdomain 2>&1 | tee "$log" || status=$?
  grep -q "=== TEST EXECUTION SUMMARY ===" "$log" && break
  echo "The test run ended without its summary (status $status)"
done
exit $status
