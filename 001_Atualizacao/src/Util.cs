using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Atualizacao
{
    public static class Util
    {
        #region Argumentos

        /// <summary>
        /// Converte os argumentos "chave=valor" do programa em um dicionário
        /// </summary>
        /// <remarks>
        /// Separa somente no primeiro "=", assim o valor pode conter outros "=" (ex.: uma string de conexão).
        /// Um argumento sem "=" fica como chave com valor vazio.
        /// </remarks>
        public static Dictionary<string, string> ProgramaArgumentosExtrair(string[] Argumentos)
        {
            var _Resultado = new Dictionary<string, string>();
            foreach (string _Argumento in Argumentos ?? new string[0]) {
                int _Posicao = _Argumento.IndexOf('=');
                if (_Posicao < 0)
                    _Resultado[_Argumento] = "";
                else
                    _Resultado[_Argumento.Substring(0, _Posicao)] = _Argumento.Substring(_Posicao + 1);
            }
            return _Resultado;
        }

        #endregion
        #region Mensagens

        /// <summary>
        /// Exibir uma mensagem com o nome do programa no título
        /// </summary>
        public static DialogResult MensagemExibir(string Texto, MessageBoxButtons Botoes, MessageBoxIcon Icone, IWin32Window Dono = null)
        {
            return MessageBox.Show(Dono, Texto, Application.ProductName, Botoes, Icone);
        }

        /// <summary>
        /// Exibir o erro ao usuário
        /// </summary>
        public static void ErroExibir(IWin32Window Dono, Exception Erro)
        {
            MensagemExibir("Ocorreu um erro: " + Erro.Message, MessageBoxButtons.OK, MessageBoxIcon.Error, Dono);
        }

        #endregion
        #region Título

        /// <summary>
        /// Título da janela: nome e versão do programa e, se houver, o nome do arquivo
        /// </summary>
        public static string TituloVersaoObter(string Arquivo = null)
        {
            string _Titulo = Application.ProductName + " " + Application.ProductVersion;
            if (!string.IsNullOrEmpty(Arquivo))
                _Titulo += " - " + Path.GetFileName(Arquivo);
            return _Titulo;
        }

        #endregion
    }
}
