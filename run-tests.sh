#!/bin/sh
# Builds every part and runs every test under Mono; the last line is "N passed, N failed".
set -e
cd "$(dirname "$0")"
dotnet build VScope.sln -c Release -v q -nologo
export MONO_IOMAP=all
runner="$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
set +e
rm -f tests/bin/results.xml
xvfb-run -a mono "$runner" tests/bin/Release/net48/Tests.dll -noshadow -parallel none -xml tests/bin/results.xml
rc=$?
set -e
[ -f tests/bin/results.xml ] || { echo "0 passed, 1 failed"; exit 1; }
total=$(grep -o 'total="[0-9]*"' tests/bin/results.xml | head -1 | tr -dc 0-9)
failed=$(grep -o 'failed="[0-9]*"' tests/bin/results.xml | head -1 | tr -dc 0-9)
echo "$((total - failed)) passed, $failed failed"
exit $rc
