#!/usr/bin/env bash
# Builds the solution and runs every test under Mono inside xvfb-run; ends with "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")/.."
dotnet build RalleNex.slnx -nologo -v q -clp:ErrorsOnly || exit 1
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
results=$(mktemp -d)
export MONO_IOMAP=all RALLENEX_SPOOL="$results/spool"
xvfb-run -a mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
  tests/RalleNex.Tests/bin/Debug/net48/RalleNex.Tests.dll -noshadow -parallel none -xml "$results/results.xml"
code=$?
python3 - "$results/results.xml" <<'PY' || exit 1
import sys, xml.etree.ElementTree as ET
a = ET.parse(sys.argv[1]).getroot().find('assembly')
total, failed, skipped, errors = (int(a.get(k, 0)) for k in ('total', 'failed', 'skipped', 'errors'))
print(f"{total - failed - skipped} passed, {failed + errors} failed" + (f", {skipped} skipped" if skipped else ""))
PY
exit $code
