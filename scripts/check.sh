#!/bin/bash
# Compila el Digitalizador y sus pruebas y las corre con Mono bajo Xvfb, contra los servicios
# locales que arranca scripts/entorno.sh.
set -e
RAIZ=$(cd "$(dirname "$0")/.." && pwd)
bash "$RAIZ/scripts/entorno.sh" mariadb sftp ftp smtp
dotnet build "$RAIZ/tests/Digitalizador.Tests" -nologo -v q
# Un Xvfb propio en una pantalla libre (-displayfd escribe su número cuando ya atiende).
PANTALLA=$(mktemp)
Xvfb -displayfd 1 -screen 0 1280x1024x24 >"$PANTALLA" 2>/dev/null &
XVFB=$!; trap "kill $XVFB 2>/dev/null" EXIT
for i in $(seq 100); do [ -s "$PANTALLA" ] && break; sleep 0.1; done
export DISPLAY=:$(cat "$PANTALLA") CORREO_LOG=$RAIZ/run/correo.log
mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    "$RAIZ/tests/Digitalizador.Tests/bin/Debug/net48/Digitalizador.Tests.dll" "$@"
