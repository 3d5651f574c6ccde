#!/usr/bin/env bash
# Démarre WelmeNo dans un dossier de travail (sample-run/) qui contient les bases d'exemple,
# faites avec sqlite3 depuis samples/. Sans écran ($DISPLAY vide), le programme tourne sous Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
bash scripts/install.sh
dotnet build src/WelmeNo/WelmeNo.csproj -c Release -nologo -v q
mkdir -p sample-run
rm -f sample-run/referencedb.db sample-run/rapiddb.db
sqlite3 sample-run/referencedb.db < src/WelmeNo/referencedb.sql
sqlite3 sample-run/referencedb.db < samples/referencedb.sql
sqlite3 sample-run/rapiddb.db < samples/rapiddb.sql
cd sample-run
export MONO_IOMAP=all
if [ -n "${DISPLAY:-}" ]; then
    exec mono ../src/WelmeNo/bin/Release/net48/WelmeNo.exe
else
    exec xvfb-run -a -s "-screen 0 1366x768x24" mono ../src/WelmeNo/bin/Release/net48/WelmeNo.exe
fi
