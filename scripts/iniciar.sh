#!/usr/bin/env bash
# Inicia o construtor de relatórios como um usuário: prepara (banco de exemplo em execução, compilação),
# aponta a configuração ReportBuilder20Caminho para o substituto do Report Builder e roda o Relatorio.exe
# compilado com os argumentos dados (sem argumentos, ele se instala e abre a cópia instalada).
source "$(dirname "$0")/preparar.sh"
PROGRAMA="$RAIZ/002_Relatorio/bin/Debug/net48"
sed -i "s|key=\"ReportBuilder20Caminho\" value=\"[^\"]*\"|key=\"ReportBuilder20Caminho\" value=\"$RAIZ/stubs/MSReportBuilder/bin/Debug/net48/MSReportBuilder.exe\"|" "$PROGRAMA/Relatorio.exe.config"
exec mono "$PROGRAMA/Relatorio.exe" "$@"
