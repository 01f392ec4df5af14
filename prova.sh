#!/usr/bin/env bash
# Compila il programma e i test, poi esegue tutti i test (sotto Xvfb se non c'è già un DISPLAY).
set -eo pipefail
cd "$(dirname "$0")"
dotnet build Sniffa.slnx -v q -nologo
if [ -z "$DISPLAY" ]; then
  Xvfb :97 -screen 0 1280x1024x24 >/dev/null 2>&1 &
  trap "kill $!" EXIT
  export DISPLAY=:97
  sleep 2
fi
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
esito=0
mono "$runner" tests/bin/Debug/net48/Tests.dll | tee /tmp/prova.$$.log || esito=$?
# La riga finale "N passed, N failed" riassume il risultato.
awk -F'[:,]' '/Tests  Total/ { print $2 - $4 - $6 - $8 " passed, " $4 + $6 " failed" }' /tmp/prova.$$.log
exit $esito
