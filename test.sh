#!/bin/bash
# Builds every project of the solution and runs every test assembly under Mono, with a display
# from Xvfb for the Windows Forms tests. Exits non-zero when the build or any test fails.
set -e
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build ComputerLessee.slnx -nologo -v q
# The client's test build copies the console runner beside the client, so that Application.StartupPath
# (the runner's folder) holds the Remote viewers as it does for the real exe.
RUNNER=tests/ComputerLesseeClient.Tests/bin/Debug/net48/xunit.console.exe
TESTS=""
for t in tests/*/*.csproj; do
    name=$(basename "$t" .csproj)
    TESTS="$TESTS $(dirname "$t")/bin/Debug/net48/$name.dll"
done
status=0
xvfb-run -a mono "$RUNNER" $TESTS -xml TestResults.xml || status=$?
python3 -c "
import xml.etree.ElementTree as E
a = E.parse('TestResults.xml').getroot().findall('assembly')
n = lambda k: sum(int(x.get(k, 0)) for x in a)
print('%d passed, %d failed, %d skipped' % (n('passed'), n('failed') + n('errors'), n('skipped')))"
exit $status
