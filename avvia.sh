#!/usr/bin/env bash
# Compila e avvia il programma con i siti sostitutivi di stubs/ (porta 8765, o la prima
# indicata come argomento).
set -e
cd "$(dirname "$0")"
porta="${1:-8765}"
dotnet build src/Sniffa.csproj -v q -nologo
python3 stubs/siti.py "$porta" &
trap "kill $!" EXIT
sleep 1
http_proxy="http://127.0.0.1:$porta" mono src/bin/Debug/net48/Sniffa.exe
