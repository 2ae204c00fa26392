/*
 * Helpers that drive the program's Windows Forms from tests through reflection. Campo and Chamar
 * reach a form's non-public fields and handlers, and Janela opens the main window from "key=value"
 * arguments. Telas runs an action while a timer answers every window that action opens.
 * Configuracao swaps an app setting in Mono's cached configuration for the length of an action.
 * Telas and Configuracao touch process-wide state (the open forms and the configuration system),
 * which is why the assembly turns off parallel test execution.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Testes
{
    /// <summary>
    /// Tela aberta durante uma ação: o texto da mensagem (ou o título) e o relatório do visualizador
    /// </summary>
    public class Tela
    {
        /// <summary>
        /// Taken from the form's "msgbox_text" field when the form has one, otherwise from the
        /// window title.
        /// </summary>
        public string Texto;
        /// <summary>
        /// Null when the window holds no ReportViewer.
        /// </summary>
        public LocalReport Relatorio;
    }

    public static class Ajuda
    {
        public const string Conexao = "Data Source=localhost; Initial Catalog=relatorio; User Id=relatorio; Password=relatorio";

        /// <summary>
        /// Despite the name it also matches public members, but static members are not matched, so
        /// Campo and Chamar work only on instance fields and methods.
        /// </summary>
        private const BindingFlags Privado = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        /// <summary>
        /// Throws NullReferenceException if no instance field has that name, and
        /// InvalidCastException if T does not match the field's runtime value.
        /// </summary>
        public static T Campo<T>(object Objeto, string Nome) => (T)Objeto.GetType().GetField(Nome, Privado).GetValue(Objeto);

        public static object Chamar(object Objeto, string Nome, params object[] Argumentos)
        {
            try {
                return Objeto.GetType().GetMethod(Nome, Privado).Invoke(Objeto, Argumentos);
            }
            catch (TargetInvocationException ex) {
                // Invoke wraps whatever the method throws; rethrowing the inner exception lets
                // tests assert on the program's own exception type.
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Janela principal com os argumentos "chave=valor", exibida
        /// </summary>
        public static Relatorio.frmPrincipal Janela(params string[] Argumentos)
        {
            // The arguments go through the program's own argument parser, so tests follow the same
            // path as a real launch; the caller owns the window and disposes it, as the tests do
            // with using.
            var _Janela = new Relatorio.frmPrincipal(Atualizacao.Util.ProgramaArgumentosExtrair(Argumentos));
            _Janela.Show();
            return _Janela;
        }

        /// <summary>
        /// Executar a ação fechando cada tela que ela abrir: clica no Botao quando a tela o tem, e no
        /// diálogo de arquivo informa o Arquivo
        /// </summary>
        public static List<Tela> Telas(Action Acao, string Botao = null, string Arquivo = null)
        {
            // Forms already open before the action are ignored, so only windows the action opens
            // get answered.
            var _Antes = Application.OpenForms.Cast<Form>().ToList();
            var _Telas = new List<Tela>();
            var _Vistas = new List<Form>();
            // A Windows Forms timer ticks on the UI thread only while messages are pumped, so it
            // fires inside modal dialogs or message boxes opened by Acao and can close them,
            // letting Acao return.
            var _Relogio = new Timer() { Interval = 100 };
            _Relogio.Tick += (s, e) => {
                // _Vistas ensures each window is handled once even if it is still visible at the
                // next tick, for example while its close is pending.
                foreach (Form _Form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !_Antes.Contains(f) && !_Vistas.Contains(f)).ToList()) {
                    _Vistas.Add(_Form);
                    var _Controles = _Form.Controls.Cast<Control>();
                    _Telas.Add(new Tela() {
                        Texto = (string)_Form.GetType().GetField("msgbox_text", Privado)?.GetValue(_Form) ?? _Form.Text,
                        Relatorio = _Controles.OfType<ReportViewer>().FirstOrDefault()?.LocalReport
                    });
                    // A window with an "Open" or "Save" control is treated as a file dialog: the
                    // last ComboBox of exact type ComboBox (subclasses excluded) gets the path,
                    // then that button is clicked; otherwise the button whose text equals Botao is
                    // clicked, and a window without one is closed.
                    if (Arquivo != null && _Controles.Any(c => c.Text == "Open" || c.Text == "Save")) {
                        _Controles.OfType<ComboBox>().Last(c => c.GetType() == typeof(ComboBox)).Text = Arquivo;
                        _Controles.OfType<Button>().First(c => c.Text == "Open" || c.Text == "Save").PerformClick();
                    }
                    else if (_Controles.OfType<Button>().FirstOrDefault(c => c.Text == Botao) is Button _Botao)
                        _Botao.PerformClick();
                    else
                        _Form.Close();
                }
            };
            _Relogio.Start();
            try {
                Acao();
            }
            finally {
                // Disposing in finally stops the timer even when Acao throws, so a stale handler
                // cannot answer windows in later tests.
                _Relogio.Dispose();
            }
            // Screens are listed in the order they were first seen.
            return _Telas;
        }

        /// <summary>
        /// Trocar uma configuração do programa durante a ação: a configuração que o Mono guarda é
        /// trocada por uma cópia alterada
        /// </summary>
        public static void Configuracao(string Chave, string Valor, Action Acao)
        {
            // Reaches the private fields "configSystem" and "cfg"; where those fields do not exist
            // GetField returns null and this throws.
            object _Sistema = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            FieldInfo _Guardada = _Sistema.GetType().GetField("cfg", Privado);
            object _Anterior = _Guardada.GetValue(_Sistema);
            Configuration _Configuracao = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // The altered copy lives only in memory because nothing saves it; Chave must already
            // exist in appSettings, or Settings[Chave] is null and the assignment throws.
            _Configuracao.AppSettings.Settings[Chave].Value = Valor;
            _Guardada.SetValue(_Sistema, _Configuracao);
            try {
                Acao();
            }
            finally {
                // Restored in finally, so a failing action still leaves later tests with the
                // original configuration.
                _Guardada.SetValue(_Sistema, _Anterior);
            }
        }
    }
}
