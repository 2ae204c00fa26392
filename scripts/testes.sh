#!/usr/bin/env bash
# Testes: prepara (instala, inicia o MariaDB, carrega o banco de exemplo, compila) e roda os testes
# xunit com o Mono sob o Xvfb. Termina com a linha "N passed, N failed".
source "$(dirname "$0")/preparar.sh"
set +e
EXECUTOR="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
cd "$RAIZ/Testes/bin/Debug/net48"
xvfb-run -a -s "-screen 0 1280x1024x24" mono "$EXECUTOR" Testes.dll 2>&1 | tee /tmp/testes-saida.txt
codigo=${PIPESTATUS[0]}
numero() { grep -o "$1: [0-9]*" /tmp/testes-saida.txt | tail -1 | grep -o "[0-9]*$" || echo 0; }
total=$(numero Total); falhas=$(( $(numero Failed) + $(numero Errors) )); puladas=$(numero Skipped)
passadas=$((total - falhas - puladas))
[ "$total" -gt 0 ] || { passadas=0; falhas=1; }
echo "$passadas passed, $falhas failed, $puladas skipped"
exit $codigo
