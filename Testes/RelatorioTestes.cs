/*
 * Drives the report designer window through its event handlers, which Ajuda.Chamar invokes by
 * name, and checks both the controls and the model held in the _Relatorio field. Each test opens a
 * window with acao=nada, loads a sample or edits a control, then calls the matching _Validated
 * handler. Setting Text in code raises no validation, so without that call the model would not see
 * the edit. Grid contents are read and changed through their bound DataTables via tabela. Tests
 * that touch files use unique names in the temp folder and pass the path to Ajuda.Telas through
 * its Arquivo argument.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Modelo = Ideal.NET.Relatorio.Relatorio;

namespace Testes
{
    /// <summary>
    /// Modelo do relatório pela janela: exemplos, arquivo, cabeçalho, conexão, filtros e colunas
    /// </summary>
    public class RelatorioTestes
    {
        /// <summary>
        /// The cast requires each grid to be bound straight to a DataTable; a DataView or
        /// BindingSource as DataSource would throw InvalidCastException.
        /// </summary>
        private static DataTable tabela(Form Janela, string Grade) => (DataTable)Ajuda.Campo<DataGridView>(Janela, Grade).DataSource;

        [Fact]
        public void Novo_preenche_as_abas_com_cada_exemplo()
        {
            using (var _Janela = Ajuda.Janela("acao=nada")) {
                // Título, filtros, colunas, agrupamentos, variáveis e início do comando de cada exemplo
                var _Esperado = new[] {
                    Tuple.Create("mnuNovoBranco_Click", "", 0, 0, 0, 0, ""),
                    Tuple.Create("mnuNovoExemplo1_Click", "Parceiros", 0, 0, 0, 0, "Parceiro"),
                    Tuple.Create("mnuNovoExemplo2_Click", "Parceiros", 1, 4, 0, 0, "select Codigo"),
                    Tuple.Create("mnuNovoExemplo3_Click", "select", 2, 5, 0, 0, "select p.Nome"),
                    Tuple.Create("mnuNovoExemplo4_Click", "select", 2, 4, 2, 0, "select p.UF"),
                    Tuple.Create("mnuNovoExemplo5_Click", "Parceiros", 0, 0, 0, 4, "select Codigo")
                };
                // Item1 names the handler, and Item2 and Item7 are prefixes of the title and the
                // command. Item3 to Item6 are row counts of the filter, column, grouping and
                // variable grids; Exemplo4, for instance, must give 2 filters, 4 columns and 2
                // groupings.
                foreach (var _Exemplo in _Esperado) {
                    // All samples load into the same window one after another, so each must
                    // replace the grids' rows; rows left over from the previous sample would break
                    // the counts.
                    Ajuda.Chamar(_Janela, _Exemplo.Item1, null, EventArgs.Empty);
                    // The blank sample's empty prefix matches any title, so for that sample only
                    // the counts and the structure label are really checked.
                    Assert.StartsWith(_Exemplo.Item2, Ajuda.Campo<TextBox>(_Janela, "txtTitulo").Text);
                    Assert.Equal(_Exemplo.Item3, tabela(_Janela, "grdFiltro").Rows.Count);
                    Assert.Equal(_Exemplo.Item4, tabela(_Janela, "grdColunas").Rows.Count);
                    Assert.Equal(_Exemplo.Item5, tabela(_Janela, "grdAgrupamentos").Rows.Count);
                    Assert.Equal(_Exemplo.Item6, tabela(_Janela, "grdVariaveis").Rows.Count);
                    Assert.StartsWith(_Exemplo.Item7, Ajuda.Campo<TextBox>(_Janela, "txtComando").Text);
                    // Loading any sample resets the structure to Pré-gerado.
                    Assert.Equal("(Estrutura do Relatório: Pré-gerado)", Ajuda.Campo<Label>(_Janela, "lblEstrutura").Text);
                }
                // After the samples, the connection text still carries the braced placeholder as
                // written.
                Assert.Contains("{servidor_velnenix}", Ajuda.Campo<ComboBox>(_Janela, "cboConexao").Text);

                // Run after Exemplo5, btnNovo must leave exactly "Parceiro" as the command, not
                // merely a text starting with it.
                Ajuda.Chamar(_Janela, "btnNovo_Click", null, EventArgs.Empty);
                Assert.Equal("Parceiro", Ajuda.Campo<TextBox>(_Janela, "txtComando").Text);
            }
        }

        [Fact]
        public void Salvar_como_e_abrir_devolvem_as_mesmas_definicoes()
        {
            string _Arquivo = Path.Combine(Path.GetTempPath(), "x" + Guid.NewGuid().ToString("N") + ".rdlc");
            using (var _Janela = Ajuda.Janela("acao=nada")) {
                Ajuda.Chamar(_Janela, "mnuNovoExemplo2_Click", null, EventArgs.Empty);
                Ajuda.Campo<TextBox>(_Janela, "txtTitulo").Text = "Meu título";
                Ajuda.Chamar(_Janela, "txtTitulo_Validated", null, EventArgs.Empty);
                // The connection gains "; Port=3306", so the reopened file can show that the
                // edited text was saved and not a default.
                Ajuda.Campo<ComboBox>(_Janela, "cboConexao").Text = Ajuda.Conexao + "; Port=3306";
                Ajuda.Chamar(_Janela, "cboConexao_Validated", null, EventArgs.Empty);
                Ajuda.Campo<TextBox>(_Janela, "txtComando").Text = "select Nome from Parceiro";
                Ajuda.Chamar(_Janela, "txtComando_Validated", null, EventArgs.Empty);
                // Grid edits go straight into the bound tables without a Validated call; they
                // reach the file only if the model saves those same tables.
                tabela(_Janela, "grdFiltro").Rows[0]["Rotulo"] = "Parte do nome";
                tabela(_Janela, "grdColunas").Rows[1]["Largura"] = 99;

                // The last screen must hold the success message, and the caption must end with the
                // chosen file name.
                var _Telas = Ajuda.Telas(() => Ajuda.Chamar(_Janela, "mnuSalvarComo_Click", null, EventArgs.Empty), Arquivo: _Arquivo);
                Assert.Equal("Relatório salvo sem problemas!", _Telas.Last().Texto);
                Assert.EndsWith(Path.GetFileName(_Arquivo), _Janela.Text);
            }
            // A second, fresh window shows that every value below comes from the file and not from
            // the first window's state.
            using (var _Janela = Ajuda.Janela("acao=nada")) {
                Ajuda.Telas(() => Ajuda.Chamar(_Janela, "mnuAbrir_Click", null, EventArgs.Empty), Arquivo: _Arquivo);
                Assert.Equal(_Arquivo, _Janela.Arquivo);
                Assert.Equal("Meu título", Ajuda.Campo<TextBox>(_Janela, "txtTitulo").Text);
                Assert.Equal(Ajuda.Conexao + "; Port=3306", Ajuda.Campo<ComboBox>(_Janela, "cboConexao").Text);
                Assert.Equal("select Nome from Parceiro", Ajuda.Campo<TextBox>(_Janela, "txtComando").Text);
                Assert.Equal("Parte do nome", tabela(_Janela, "grdFiltro").Rows[0]["Rotulo"]);
                // Assert.Equal compares the boxed value with Equals, so Largura must come back as
                // an Int32; an Int64 or decimal column holding 99 would fail.
                Assert.Equal(99, tabela(_Janela, "grdColunas").Rows[1]["Largura"]);
                // The file was saved without a preview, so it reopens as Pré-gerado.
                Assert.Equal("(Estrutura do Relatório: Pré-gerado)", Ajuda.Campo<Label>(_Janela, "lblEstrutura").Text);
            }
        }

        [Fact]
        public void Logo_guarda_a_imagem_em_Base64_e_recusa_acima_de_500KB()
        {
            string _Imagem = Path.Combine(Path.GetTempPath(), "logo" + Guid.NewGuid().ToString("N") + ".png");
            using (var _Bitmap = new Bitmap(8, 8))
                _Bitmap.Save(_Imagem, ImageFormat.Png);
            string _Grande = Path.ChangeExtension(_Imagem, ".grande.png");
            // 512001 bytes is one byte over 500 × 1024 = 512000, the smallest size that must be
            // refused. The bytes are zeros and not an image, so only the size rule can produce the
            // expected message.
            File.WriteAllBytes(_Grande, new byte[512001]);

            using (var _Janela = Ajuda.Janela("acao=nada")) {
                Ajuda.Telas(() => Ajuda.Chamar(_Janela, "btnLogo_Click", null, EventArgs.Empty), Arquivo: _Imagem);
                // The text box holds the file's bytes in Base64 exactly as read, and the button
                // shows the picture as its background.
                Assert.Equal(Convert.ToBase64String(File.ReadAllBytes(_Imagem)), Ajuda.Campo<TextBox>(_Janela, "txtLogo").Text);
                Assert.NotNull(Ajuda.Campo<Button>(_Janela, "btnLogo").BackgroundImage);
                // The header table's first row keeps the same Base64 string in its Logo column.
                var _Cabecalho = Ajuda.Campo<Modelo>(_Janela, "_Relatorio").ExtensaoDS.Tables["Cabecalho"];
                Assert.Equal(Convert.ToBase64String(File.ReadAllBytes(_Imagem)), _Cabecalho.Rows[0]["Logo"]);

                // Refusing the large file must leave both the text box and the header row holding
                // the earlier image.
                var _Telas = Ajuda.Telas(() => Ajuda.Chamar(_Janela, "btnLogo_Click", null, EventArgs.Empty), Arquivo: _Grande);
                Assert.Equal("A imagem não pode ser superior a 500KB!", _Telas.Last().Texto);
                Assert.Equal(Convert.ToBase64String(File.ReadAllBytes(_Imagem)), Ajuda.Campo<TextBox>(_Janela, "txtLogo").Text);
                Assert.Equal(Convert.ToBase64String(File.ReadAllBytes(_Imagem)), _Cabecalho.Rows[0]["Logo"]);
            }
        }

        [Fact]
        public void Solucao_troca_servidor_e_banco_da_conexao_do_argumento()
        {
            string _Solucao = Path.Combine(Path.GetTempPath(), "solucao" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(_Solucao, "<Solucao><Server>servidor2</Server><InitialDB>banco2</InitialDB></Solucao>");

            using (var _Janela = Ajuda.Janela("conexao=Data Source=servidor1; Initial Catalog=banco1; User Id=u", "solucao=" + _Solucao)) {
                // Only Data Source and Initial Catalog are replaced, servidor1 by servidor2 and
                // banco1 by banco2. User Id=u and the order of the parts stay as given, and the
                // model returns the same string.
                Assert.Equal("Data Source=servidor2; Initial Catalog=banco2; User Id=u", Ajuda.Campo<ComboBox>(_Janela, "cboConexao").Text);
                Assert.Equal("Data Source=servidor2; Initial Catalog=banco2; User Id=u", Ajuda.Campo<Modelo>(_Janela, "_Relatorio").ConexaoObter());
            }
        }

        [Fact]
        public void Aplicar_leva_os_filtros_na_ordem_com_valor_padrao_e_leitura()
        {
            using (var _Janela = Ajuda.Janela("acao=nada")) {
                Ajuda.Chamar(_Janela, "mnuNovoExemplo4_Click", null, EventArgs.Empty);
                // The added row goes into a grid that already holds Exemplo4's two filters.
                tabela(_Janela, "grdFiltro").Rows.Add(null, "Nome", "Nome", "String", "like", "a", null, false, true, 0);
                Ajuda.Chamar(_Janela, "btnFiltrosAplicar_Click", null, EventArgs.Empty);

                var _Grade = Ajuda.Campo<DataGridView>(_Janela, "grdUsuarioFiltro");
                var _Filtros = (DataTable)_Grade.DataSource;
                // After applying, the user filter grid lists three rows, with the added Nome row
                // first, ahead of Tipo and Valor.
                Assert.Equal(new[] { "Nome", "Tipo", "Valor" }, _Filtros.Rows.Cast<DataRow>().Select(r => r["Campo"]));
                // Tipo arrives with its default value, Cliente.
                Assert.Equal("Cliente", _Filtros.Rows[1]["Valor"]);
                // IsNewRow drops the blank row a grid shows for adding entries; of the remaining
                // rows, only the middle one, Tipo, is read-only.
                Assert.Equal(new[] { false, true, false }, _Grade.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.ReadOnly));
            }
        }

        [Fact]
        public void Colunas_sao_reordenadas_pela_Ordem()
        {
            using (var _Janela = Ajuda.Janela("acao=nada")) {
                Ajuda.Chamar(_Janela, "mnuNovoExemplo2_Click", null, EventArgs.Empty);
                // Giving Codigo, the first of Exemplo2's columns, an Ordem of 9 must move it after
                // Nome, Cidade and UF.
                tabela(_Janela, "grdColunas").Rows[0]["Ordem"] = 9;
                Ajuda.Chamar(_Janela, "grdColunas_Validated", null, EventArgs.Empty);

                Assert.Equal(new[] { "Nome", "Cidade", "UF", "Codigo" }, tabela(_Janela, "grdColunas").Rows.Cast<DataRow>().Select(r => r["Campo"]));
                // The grid's table must be the very Coluna table of the model, so the reorder has
                // to happen on the model's table and not on a copy.
                Assert.Same(tabela(_Janela, "grdColunas"), Ajuda.Campo<Modelo>(_Janela, "_Relatorio").ExtensaoDS.Tables["Coluna"]);
            }
        }
    }
}
