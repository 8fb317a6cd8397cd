#!/bin/bash
# Instala de los paquetes de Debian lo que el Digitalizador necesita y arranca en 127.0.0.1 los
# servicios que se le piden: mariadb (3306, db/schema.sql y la cuenta de la configuracion),
# sftp (sshd en 2222, usuario cliftp), ftp (pyftpdlib en 21) y smtp (aiosmtpd en 8025).
# Su estado queda en run/, que git ignora. Uso: bash scripts/entorno.sh mariadb sftp ftp smtp
set -e
RAIZ=$(cd "$(dirname "$0")/.." && pwd)
RUN=$RAIZ/run
mkdir -p "$RUN"

abierto() { (: </dev/tcp/127.0.0.1/$1) 2>/dev/null; }
esperar() {
    for i in $(seq 60); do abierto "$1" && return 0; sleep 0.5; done
    echo "El puerto $1 no abrio" >&2; return 1
}

PAQUETES="mono-complete libgdiplus xvfb mariadb-server openssh-server python3-pyftpdlib python3-aiosmtpd"
if ! dpkg -s $PAQUETES >/dev/null 2>&1; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $PAQUETES >/dev/null
fi

for servicio in "$@"; do
    case $servicio in
    mariadb)
        if ! abierto 3306; then
            [ -d "$RUN/db/mysql" ] || mariadb-install-db --user=root --datadir="$RUN/db" >/dev/null
            nohup mariadbd --user=root --datadir="$RUN/db" --socket="$RUN/db/sock" --port=3306 \
                --bind-address=127.0.0.1 >"$RUN/mariadb.log" 2>&1 &
            esperar 3306
        fi
        mariadb --socket="$RUN/db/sock" -uroot <"$RAIZ/db/schema.sql"
        mariadb --socket="$RUN/db/sock" -uroot -e "
            CREATE USER IF NOT EXISTS 'digitalizador'@'localhost' IDENTIFIED BY 'digitalizador';
            CREATE USER IF NOT EXISTS 'digitalizador'@'%' IDENTIFIED BY 'digitalizador';
            GRANT ALL ON db_digitalizador_m.* TO 'digitalizador'@'localhost', 'digitalizador'@'%';"
        ;;
    sftp)
        id cliftp >/dev/null 2>&1 || useradd -m cliftp
        echo 'cliftp:cliftp' | chpasswd
        if ! abierto 2222; then
            mkdir -p /run/sshd
            ssh-keygen -A >/dev/null
            /usr/sbin/sshd -p 2222 -o ListenAddress=127.0.0.1
            esperar 2222
        fi
        ;;
    ftp)
        if ! abierto 21; then
            mkdir -p "$RUN/ftp"
            nohup /usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p 21 -u ftp -P '<LOCAL_FTP_PASSWORD>' -w \
                -d "$RUN/ftp" >"$RUN/ftp.log" 2>&1 &
            esperar 21
        fi
        ;;
    smtp)
        if ! abierto 8025; then
            nohup /usr/bin/python3 -u -m aiosmtpd -n -l 127.0.0.1:8025 >>"$RUN/correo.log" 2>&1 &
            esperar 8025
        fi
        ;;
    esac
done
