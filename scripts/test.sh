#!/usr/bin/env bash
# Construit le programme et les tests, lance tous les tests sous Mono (sous Xvfb : certains ouvrent
# une fenêtre) et finit par la ligne « N passed, N failed ».
set -euo pipefail
cd "$(dirname "$0")/.."
bash scripts/install.sh
dotnet build tests/WelmeNo.Tests/WelmeNo.Tests.csproj -c Release -nologo -v q
sortie=tests/WelmeNo.Tests/bin/Release/net48
rm -f "$sortie/resultats.xml"
set +e
MONO_IOMAP=all timeout 1800 xvfb-run -a -s "-screen 0 1366x768x24" \
    mono "$(cat "$sortie/lanceur.txt")" "$sortie/WelmeNo.Tests.dll" -noshadow -parallel none -xml "$sortie/resultats.xml"
code=$?
set -e
python3 - "$sortie/resultats.xml" "$code" <<'PY'
import sys, xml.etree.ElementTree as ET
try:
    a = ET.parse(sys.argv[1]).getroot().find('assembly')
    passed, failed = int(a.get('passed')), int(a.get('failed')) + int(a.get('errors', 0))
except Exception:
    passed, failed = 0, 1
if sys.argv[2] != '0' and failed == 0:
    failed = 1
print(f'{passed} passed, {failed} failed')
sys.exit(1 if failed or passed == 0 else 0)
PY
