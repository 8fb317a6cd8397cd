#!/bin/bash
# Compila el Digitalizador y sus pruebas y las corre con Mono bajo Xvfb, contra los servicios
# locales que arranca scripts/entorno.sh.
set -e
RAIZ=$(cd "$(dirname "$0")/.." && pwd)
bash "$RAIZ/scripts/entorno.sh" mariadb sftp ftp smtp
dotnet build "$RAIZ/tests/Digitalizador.Tests" -nologo -v q
[ -e /tmp/.X11-unix/X99 ] || { nohup Xvfb :99 -screen 0 1280x1024x24 >/dev/null 2>&1 & sleep 2; }
export DISPLAY=:99 CORREO_LOG=$RAIZ/run/correo.log
mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    "$RAIZ/tests/Digitalizador.Tests/bin/Debug/net48/Digitalizador.Tests.dll" "$@"
