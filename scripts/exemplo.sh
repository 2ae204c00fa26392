#!/usr/bin/env bash
# Exemplo da biblioteca: compila e roda o programa de exemplo do MLWebService contra o substituto local
# da API do Mercado Livre (stubs/MLServidor).
set -e
cd "$(dirname "$0")/.."
dotnet build 001_Atualizacao/Exemplo/Exemplo.csproj -nologo -v q
command -v mono >/dev/null || (apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-complete >/dev/null)
mono 001_Atualizacao/Exemplo/bin/Debug/net48/Exemplo.exe
