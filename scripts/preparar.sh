#!/usr/bin/env bash
# Preparação comum aos comandos do README: instala o que falta (Mono, Xvfb, MariaDB), inicia o
# MariaDB, carrega o banco de exemplo e compila a solução. Uso: source scripts/preparar.sh
set -e
cd "$(dirname "${BASH_SOURCE[0]}")/.."
RAIZ=$(pwd)

if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || [ ! -x /usr/sbin/mariadbd ] || ! command -v xauth >/dev/null; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-complete xvfb xauth mariadb-server >/dev/null
fi

if ! mariadb-admin ping >/dev/null 2>&1; then
    service mariadb start >/dev/null || (mysqld_safe >/dev/null 2>&1 &)
    for _ in $(seq 30); do mariadb-admin ping >/dev/null 2>&1 && break; sleep 1; done
fi
mariadb < "$RAIZ/002_Relatorio/banco/exemplo.sql"

dotnet build "$RAIZ/Relatorio.slnx" -nologo -v q
