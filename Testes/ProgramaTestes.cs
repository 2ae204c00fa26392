/*
 * Tests the program's start-up in three ways. A fresh copy run under mono with its own HOME must
 * install itself and leave the installed copy open. Key=value command-line arguments must be
 * parsed and must shape the main window, and that window must come up in a dark theme. The private
 * processos helper lists the ids under /proc whose cmdline file contains a text, so the install
 * test depends on Linux; it uses the helper both to count and to kill the installed copy. The
 * other tests build the window with Ajuda.Janela and reach its controls by field name with
 * Ajuda.Campo.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Atualizacao;
using Xunit;

namespace Testes
{
    /// <summary>
    /// Início do programa: instalação, argumentos, título e tema escuro
    /// </summary>
    public class ProgramaTestes
    {
        /// <summary>
        /// Processos cuja linha de comando contém o texto
        /// </summary>
        private static int[] processos(string Texto) => Directory.GetDirectories("/proc").Select(d => Path.GetFileName(d)).Where(p => p.All(char.IsDigit))
            .Where(p => { try { return File.ReadAllText("/proc/" + p + "/cmdline").Contains(Texto); } catch (IOException) { return false; } }).Select(int.Parse).ToArray();

        [Fact]
        public void Instalar_copia_descompacta_cria_o_atalho_e_abre_a_copia_instalada()
        {
            // A Guid in "N" format (32 hex digits, no hyphens) keeps concurrent runs from sharing
            // a folder.
            string _Origem = Path.Combine(Path.GetTempPath(), "origem" + Guid.NewGuid().ToString("N"));
            // The fake HOME sits beside the source folder rather than inside it, so installed
            // files stay apart from the files being installed; both folders are removed in the
            // finally block.
            string _Casa = _Origem + "-casa";
            Directory.CreateDirectory(_Origem);
            // The filter takes every .dll and any path containing Relatorio.exe, which also brings
            // Relatorio.exe.config along; the installed folder is later expected to hold that file
            // and MySqlConnector.dll.
            foreach (string _Arquivo in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory).Where(a => a.EndsWith(".dll") || a.Contains("Relatorio.exe")))
                File.Copy(_Arquivo, Path.Combine(_Origem, Path.GetFileName(_Arquivo)));
            // relatorio.zip carries one entry, modelos/leia.txt with the text "modelo", which must
            // reappear unpacked at the same relative path in the installed folder.
            using (ZipArchive _Zip = ZipFile.Open(Path.Combine(_Origem, "relatorio.zip"), ZipArchiveMode.Create))
                using (var _Escrita = new StreamWriter(_Zip.CreateEntry("modelos/leia.txt").Open()))
                    _Escrita.Write("modelo");

            // EnvironmentVariables only apply to the child process when UseShellExecute is false.
            var _Inicio = new ProcessStartInfo("mono", Path.Combine(_Origem, "Relatorio.exe")) { UseShellExecute = false };
            _Inicio.EnvironmentVariables["HOME"] = _Casa;
            // With XDG_DATA_HOME unset, the data folder falls back to HOME/.local/share, the path
            // the assertions build; an inherited value would send the install elsewhere.
            _Inicio.EnvironmentVariables.Remove("XDG_DATA_HOME");
            // WaitForExit waits only for the launched copy; the assertions then expect the copy it
            // installed to be running on its own.
            Process.Start(_Inicio).WaitForExit();

            string _Pasta = Path.Combine(_Casa, ".local", "share", "Relatorio");
            try {
                Assert.True(File.Exists(Path.Combine(_Pasta, "Relatorio.exe.config")));
                Assert.True(File.Exists(Path.Combine(_Pasta, "MySqlConnector.dll")));
                Assert.Equal("modelo", File.ReadAllText(Path.Combine(_Pasta, "modelos", "leia.txt")));
                // The shortcut must contain the installed executable as a file URI under the fake
                // HOME, with AbsoluteUri escaping any special characters in the path.
                Assert.Contains(new Uri(Path.Combine(_Pasta, "Relatorio.exe")).AbsoluteUri, File.ReadAllText(Path.Combine(_Casa, "Desktop", "Relatorio.url")));

                // A cópia instalada não se instala de novo: abre a janela e continua em execução
                Thread.Sleep(5000);
                // Exactly one process must have the installed folder in its command line: none
                // means the copy exited, and two means more than one instance started.
                Assert.Single(processos(_Pasta));
            }
            finally {
                // Killing runs in finally so a failed assertion never leaves the window process
                // alive, and it comes before the deletes because the process still uses the
                // folder.
                foreach (int _Processo in processos(_Pasta))
                    Process.GetProcessById(_Processo).Kill();
                Directory.Delete(_Origem, true);
                Directory.Delete(_Casa, true);
            }
        }

        [Fact]
        public void Argumentos_chave_valor_e_modo_execucao()
        {
            // Each argument splits at its first '=' only, so the connection value keeps its own
            // '=' signs, as in Password=a=b.
            var _Argumentos = Util.ProgramaArgumentosExtrair(new[] { "arquivo=/tmp/a.rdlc", "acao=execucao", "conexao=Data Source=x; Password=a=b" });
            // Keys come back in argument order.
            Assert.Equal(new[] { "arquivo", "acao", "conexao" }, _Argumentos.Keys);
            Assert.Equal("Data Source=x; Password=a=b", _Argumentos["conexao"]);
            // No arguments yields an empty result, not null.
            Assert.Empty(Util.ProgramaArgumentosExtrair(new string[0]));

            using (var _Janela = Ajuda.Janela("arquivo=/tmp/a.rdlc", "acao=execucao")) {
                // In acao=execucao only the Execução tab remains and the menu strip is hidden.
                Assert.Equal(new[] { "Execução" }, Ajuda.Campo<TabControl>(_Janela, "tabGeral").TabPages.Cast<TabPage>().Select(t => t.Text));
                Assert.False(Ajuda.Campo<MenuStrip>(_Janela, "mnuGeral").Visible);
                Assert.Equal("Relatório: Parceiros", Ajuda.Campo<Label>(_Janela, "lblTitulo").Text);
                // The caption is a word, version 1.0.0, " - " and the file name without its
                // folder, so /tmp/a.rdlc shows as a.rdlc.
                Assert.Matches(@"^\w+ 1\.0\.0 - a\.rdlc$", _Janela.Text);
            }
        }

        [Fact]
        public void Tema_escuro_na_janela_menus_barras_e_grades()
        {
            using (var _Janela = Ajuda.Janela("acao=nada")) {
                // GetBrightness returns HSL lightness from 0 to 1; RGB 30,30,30 gives about 0.12
                // and counts as dark, while the text colour must exceed 0.7.
                Func<Color, bool> _Escura = c => c.GetBrightness() < 0.3;
                Assert.True(_Escura(_Janela.BackColor));
                Assert.True(_Escura(Ajuda.Campo<TextBox>(_Janela, "txtTitulo").BackColor));
                Assert.True(_Escura(Ajuda.Campo<MenuStrip>(_Janela, "mnuGeral").BackColor));
                Assert.True(_Escura(Ajuda.Campo<ToolStripMenuItem>(_Janela, "mnuNovoExemplo1").BackColor));
                Assert.True(_Escura(Ajuda.Campo<ToolStrip>(_Janela, "tooGeral").BackColor));
                // Grid cells draw from DefaultCellStyle, not from the grid's BackColor, so that is
                // the colour checked.
                Assert.True(_Escura(Ajuda.Campo<DataGridView>(_Janela, "grdFiltro").DefaultCellStyle.BackColor));
                Assert.True(_Janela.ForeColor.GetBrightness() > 0.7);
            }
        }
    }
}
