using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Reflection;

namespace Atualizacao
{
    public static class Instalacao
    {
        #region Atalho

        /// <summary>
        /// Atalho criado para o programa instalado
        /// </summary>
        public class Atalho
        {
            /// <summary>
            /// Nome do atalho; vazio usa o nome do programa
            /// </summary>
            public string Nome { get; set; } = null;

            /// <summary>
            /// Pasta do atalho; vazio usa a área de trabalho do usuário
            /// </summary>
            public string Pasta { get; set; } = null;
        }

        #endregion
        #region Instalar

        /// <summary>
        /// Instalar o programa em execução na pasta do programa e iniciar a cópia instalada
        /// </summary>
        /// <param name="Programa">Nome do programa, usado na pasta padrão e nos atalhos</param>
        /// <param name="Mascaras">Arquivos da pasta atual copiados junto com o programa (ex.: "*.dll")</param>
        /// <param name="Pacote">Arquivo zip ao lado do programa, descompactado na pasta do programa</param>
        /// <param name="Atalhos">Atalhos criados para o programa instalado</param>
        /// <param name="Pasta">Pasta do programa; vazio usa a pasta de dados locais do usuário + Programa</param>
        /// <param name="Iniciar">Iniciar a cópia instalada</param>
        /// <param name="Espera">Milissegundos de espera pela cópia iniciada; 0 não espera</param>
        /// <returns>
        /// True quando instalou (o programa atual deve ser encerrado);
        /// false quando o programa já está em execução da pasta do programa
        /// </returns>
        public static bool Instalar(string Programa, string[] Mascaras, string Pacote, List<Atalho> Atalhos, string Pasta = null, bool Iniciar = true, int Espera = 0)
        {
            string _Executavel = Assembly.GetEntryAssembly().Location;
            string _Origem = Path.GetDirectoryName(_Executavel);
            string _Destino = Path.GetFullPath(Pasta ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Programa));

            if (string.Equals(_Origem.TrimEnd(Path.DirectorySeparatorChar), _Destino.TrimEnd(Path.DirectorySeparatorChar), StringComparison.OrdinalIgnoreCase))
                return false;

            Directory.CreateDirectory(_Destino);

            //Programa, configuração e arquivos das máscaras
            var _Arquivos = new List<string>() { _Executavel, _Executavel + ".config" };
            foreach (string _Mascara in Mascaras)
                _Arquivos.AddRange(Directory.GetFiles(_Origem, _Mascara));
            foreach (string _Arquivo in _Arquivos)
                if (File.Exists(_Arquivo))
                    File.Copy(_Arquivo, Path.Combine(_Destino, Path.GetFileName(_Arquivo)), true);

            //Pacote
            string _Pacote = string.IsNullOrEmpty(Pacote) ? null : Path.Combine(_Origem, Pacote);
            if (_Pacote != null && File.Exists(_Pacote)) {
                using (ZipArchive _Zip = ZipFile.OpenRead(_Pacote)) {
                    foreach (ZipArchiveEntry _Item in _Zip.Entries) {
                        string _Caminho = Path.Combine(_Destino, _Item.FullName);
                        if (string.IsNullOrEmpty(_Item.Name))
                            Directory.CreateDirectory(_Caminho);
                        else {
                            Directory.CreateDirectory(Path.GetDirectoryName(_Caminho));
                            _Item.ExtractToFile(_Caminho, true);
                        }
                    }
                }
            }

            //Atalhos
            string _Instalado = Path.Combine(_Destino, Path.GetFileName(_Executavel));
            foreach (Atalho _Atalho in Atalhos) {
                string _PastaAtalho = _Atalho.Pasta ?? Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                Directory.CreateDirectory(_PastaAtalho);
                File.WriteAllText(Path.Combine(_PastaAtalho, (_Atalho.Nome ?? Programa) + ".url"),
                    "[InternetShortcut]\r\nURL=" + new Uri(_Instalado).AbsoluteUri + "\r\nWorkingDirectory=" + _Destino + "\r\nIconFile=" + _Instalado + "\r\nIconIndex=0\r\n");
            }

            //Iniciar a cópia instalada
            if (Iniciar) {
                Process _Processo = Process.Start(new ProcessStartInfo(_Instalado) { UseShellExecute = false, WorkingDirectory = _Destino });
                if (Espera > 0)
                    _Processo.WaitForExit(Espera);
            }

            return true;
        }

        #endregion
    }
}
