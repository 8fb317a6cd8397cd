#!/bin/bash
# Arranca el Digitalizador en el DISPLAY dado, con MariaDB y el SFTP locales, en run/app (ahi
# C:\Digitalizador\config.xml y los dos logs son nombres de archivo, y Escaneadas, Comprimido y Zips
# son carpetas dentro de una carpeta llamada C:\Digitalizador). El escaner es stubs/NTwain: sus hojas son las
# imagenes que se pongan en run/alimentador.
set -e
RAIZ=$(cd "$(dirname "$0")/.." && pwd)
bash "$RAIZ/scripts/entorno.sh" mariadb sftp
dotnet build "$RAIZ/src" -nologo -v q
mkdir -p "$RAIZ/run/app" "$RAIZ/run/alimentador"
export NTWAIN_FEEDER=$RAIZ/run/alimentador
cd "$RAIZ/run/app"
exec mono "$RAIZ/src/bin/Debug/net48/Digitalizador.exe"
