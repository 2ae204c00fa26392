/*
 * Starts the Windows Forms application. On a plain launch with no arguments and no debugger
 * attached, it first tries the installer and exits if that returns true; otherwise it parses the
 * arguments and runs frmPrincipal with them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

namespace Relatorio
{
    static class Program
    {
        /// <summary>
        /// Ponto de entrada principal para o aplicativo.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            // This must run before any window is created, so it stays ahead of Instalar and
            // frmPrincipal.
            Application.SetCompatibleTextRenderingDefault(false);

            // Any argument, or an attached debugger, skips installation entirely.
            if (!Debugger.IsAttached && (args == null || args.Length == 0))
            {
                if (Instalar())
                    return;
            }

            var argumentos = Atualizacao.Util.ProgramaArgumentosExtrair(args);

            Application.Run(new frmPrincipal(argumentos));
        }

        public static bool Instalar()
        {
            var mascaras = new string[] { "*.dll" };
            var atalhos = new List<Atualizacao.Instalacao.Atalho>() { new Atualizacao.Instalacao.Atalho() };
            // A true result makes Main return without showing the main form.
            return Atualizacao.Instalacao.Instalar("Relatorio", mascaras, "relatorio.zip", atalhos, null, true, 0);
        }
    }
}
