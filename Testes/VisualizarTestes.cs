/*
 * Checks report preview and the flows around it. A preview builds the layout from the model and
 * turns the structure label from Pré-gerado to Completo; later previews keep the saved body until
 * the structure is explicitly rebuilt. visualizar raises a handler and demands exactly one
 * resulting screen, whose Relatorio exposes the data sources, parameters and RDL definition. corpo
 * takes the Body element from that definition. Other tests cover the acao=executar start mode,
 * opening the saved file in Report Builder and reloading it, and the warning shown when the
 * configured Report Builder path is missing.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace Testes
{
    /// <summary>
    /// Visualizar, Recriar e visualizar, o modo "executar" e o Report Builder
    /// </summary>
    public class VisualizarTestes
    {
        /// <summary>
        /// RDL elements live in this namespace; looking them up by bare name would find nothing.
        /// </summary>
        private static readonly XNamespace _Rdl = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition";

        private static string arquivoNovo() => Path.Combine(Path.GetTempPath(), "v" + Guid.NewGuid().ToString("N") + ".rdlc");

        private static string estrutura(Form Janela) => Ajuda.Campo<Label>(Janela, "lblEstrutura").Text;

        /// <summary>
        /// Single throws if the handler produces no screen or more than one, so each call also
        /// asserts that exactly one appeared.
        /// </summary>
        private static Tela visualizar(Form Janela, string Evento = "btnVisualizar_ButtonClick", EventArgs Argumentos = null)
        {
            return Ajuda.Telas(() => Ajuda.Chamar(Janela, Evento, null, Argumentos ?? EventArgs.Empty)).Single();
        }

        /// <summary>
        /// Only the Body is compared, so changes elsewhere in the definition do not affect these
        /// checks.
        /// </summary>
        private static string corpo(Tela Tela) => XDocument.Parse(Tela.Relatorio.ReportDefinition).Root.Element(_Rdl + "Body").ToString();

        [Fact]
        public void Visualizar_gera_a_estrutura_mostra_os_dados_e_salva_o_corpo()
        {
            string _Arquivo = arquivoNovo();
            using (var _Janela = Ajuda.Janela("acao=nada")) {
                Ajuda.Chamar(_Janela, "mnuNovoExemplo4_Click", null, EventArgs.Empty);
                var _Tela = visualizar(_Janela);

                // The data sources come in a fixed order, Titulo then Dados, so index 1 is the
                // query result with 7 rows.
                Assert.Equal(new[] { "Titulo", "Dados" }, _Tela.Relatorio.DataSources.Select(d => d.Name));
                Assert.Equal(7, ((DataTable)_Tela.Relatorio.DataSources[1].Value).Rows.Count);
                // The first parameter takes the default value Cliente, the same value the designer
                // tests expect for the Tipo filter of Exemplo4.
                Assert.Equal("Cliente", _Tela.Relatorio.Parameters[0].Values[0]);
                Assert.Equal("(Estrutura do Relatório: Completo)", estrutura(_Janela));

                // With Arquivo set, mnuSalvar writes to that path, and no file is passed to
                // Ajuda.Telas.
                _Janela.Arquivo = _Arquivo;
                Ajuda.Telas(() => Ajuda.Chamar(_Janela, "mnuSalvar_Click", null, EventArgs.Empty));
            }

            // The saved layout has one table with 4 columns, group expressions on UF and then Nome
            // in that order, and a UF subtotal built as a text expression around Sum.
            XElement _Tabela = XDocument.Load(_Arquivo).Descendants(_Rdl + "Tablix").Single();
            Assert.Equal(4, _Tabela.Descendants(_Rdl + "TablixColumn").Count());
            Assert.Equal(new[] { "=Fields!UF.Value", "=Fields!Nome.Value" }, _Tabela.Descendants(_Rdl + "GroupExpression").Select(g => g.Value));
            Assert.Contains("=\"Total da UF: \" & Sum(Fields!Valor.Value)", _Tabela.Descendants(_Rdl + "Value").Select(v => v.Value));

            // Reopened from the argument, the file keeps the Completo label and enables the Report
            // Builder button.
            using (var _Janela = Ajuda.Janela("arquivo=" + _Arquivo)) {
                Assert.Equal("(Estrutura do Relatório: Completo)", estrutura(_Janela));
                Assert.True(Ajuda.Campo<ToolStripButton>(_Janela, "btnConstrutor").Enabled);
            }
        }

        [Fact]
        public void Recriar_leva_a_nova_coluna_e_Visualizar_mantem_o_corpo()
        {
            using (var _Janela = Ajuda.Janela("acao=nada")) {
                Ajuda.Chamar(_Janela, "mnuNovoExemplo2_Click", null, EventArgs.Empty);
                visualizar(_Janela);
                ((DataTable)Ajuda.Campo<DataGridView>(_Janela, "grdColunas").DataSource).Rows.Add("Codigo", "Código repetido", 20, "Left", 5);

                // F5 goes through the KeyDown handler and previews with the kept body, so the new
                // header is absent.
                Assert.DoesNotContain("Código repetido", corpo(visualizar(_Janela, "frmPrincipal_KeyDown", new KeyEventArgs(Keys.F5))));
                // Recriar rebuilds the body from the model, so the new header appears.
                Assert.Contains("Código repetido", corpo(visualizar(_Janela, "mnuEstruturaRecriar_Click")));
            }
        }

        [Fact]
        public void Acao_executar_mostra_o_relatorio_e_fecha()
        {
            string _Arquivo = arquivoNovo();
            var _Modelo = new Ideal.NET.Relatorio.Relatorio();
            _Modelo.Abrir(null, 1);
            _Modelo.Salvar(_Arquivo);

            // Application.Run returns only when the window closes, so with acao=executar the
            // window must close itself after showing the report, or the test would hang.
            var _Telas = Ajuda.Telas(() => Application.Run(new Relatorio.frmPrincipal(Atualizacao.Util.ProgramaArgumentosExtrair(new[] { "acao=executar", "arquivo=" + _Arquivo }))));
            // The single screen shows a single data source with 6 rows.
            Assert.Equal(6, ((DataTable)_Telas.Single().Relatorio.DataSources.Single().Value).Rows.Count);
        }

        [Fact]
        public void Report_Builder_abre_o_arquivo_salvo_e_recarrega()
        {
            // A folder of its own lets the test delete it later to make saving fail.
            string _Pasta = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "v" + Guid.NewGuid().ToString("N"))).FullName;
            string _Arquivo = Path.Combine(_Pasta, "relatorio.rdlc");
            using (var _Janela = Ajuda.Janela("arquivo=" + _Arquivo)) {
                visualizar(_Janela);
                Ajuda.Telas(() => Ajuda.Chamar(_Janela, "mnuSalvar_Click", null, EventArgs.Empty));
                // Backdating the file lets the check below see that btnConstrutor saved it again.
                File.SetLastWriteTime(_Arquivo, new DateTime(2000, 1, 1));

                // The extra "Yes" is passed to Ajuda.Telas for this call; the last screen must
                // report the reload, and the file must carry a new write time.
                var _Telas = Ajuda.Telas(() => Ajuda.Chamar(_Janela, "btnConstrutor_Click", null, EventArgs.Empty), "Yes");
                Assert.Equal("O arquivo foi recarregado!", _Telas.Last().Texto);
                Assert.True(File.GetLastWriteTime(_Arquivo).Year > 2000);

                // Se a gravação falha, o construtor não abre e a edição não se perde ao recarregar
                Ajuda.Campo<TextBox>(_Janela, "txtTitulo").Text = "Editado";
                Ajuda.Chamar(_Janela, "txtTitulo_Validated", null, EventArgs.Empty);
                // With the folder gone, saving fails, so an error is shown and the unsaved title
                // survives.
                Directory.Delete(_Pasta, true);
                _Telas = Ajuda.Telas(() => Ajuda.Chamar(_Janela, "btnConstrutor_Click", null, EventArgs.Empty), "Yes");
                Assert.StartsWith("Ocorreu um erro", _Telas.Last().Texto);
                Assert.Equal("Editado", Ajuda.Campo<TextBox>(_Janela, "txtTitulo").Text);
            }
        }

        [Fact]
        public void Sem_o_Report_Builder_alerta_e_nao_executa()
        {
            using (var _Janela = Ajuda.Janela("acao=nada")) {
                // Inside the callback, ReportBuilder20Caminho points to a path that does not
                // exist, and the only screen's text must name that path.
                Ajuda.Configuracao("ReportBuilder20Caminho", "/nao/existe/MSReportBuilder.exe", () => {
                    Assert.Contains("/nao/existe/MSReportBuilder.exe", visualizar(_Janela).Texto);
                });
                // The output stays empty and the structure stays Pré-gerado, so nothing ran after
                // the warning.
                Assert.Equal("", Ajuda.Campo<TextBox>(_Janela, "txtSaida").Text);
                Assert.Equal("(Estrutura do Relatório: Pré-gerado)", estrutura(_Janela));
            }
        }
    }
}
