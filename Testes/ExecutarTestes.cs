/*
 * Tests the main window's data preview by calling its menu handlers through reflection. An example
 * is loaded and values are written into the filter table. mnuExecutar_Click then runs the command
 * against the sample database: results land in grdDados, and the generated SQL or the error goes
 * to txtSaida. A null data source in grdDados means nothing was executed.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Testes
{
    /// <summary>
    /// "Pré-visualizar os dados": o comando no banco de exemplo com os filtros do usuário
    /// </summary>
    public class ExecutarTestes
    {
        /// <summary>
        /// The execution reads this table, so setting a row's "Valor" here acts as a user entry.
        /// </summary>
        private static DataTable filtros(Form Janela) => (DataTable)Ajuda.Campo<DataGridView>(Janela, "grdUsuarioFiltro").DataSource;

        private static DataTable executar(Form Janela)
        {
            // Called with a null sender and empty arguments, as a menu click would supply.
            Ajuda.Chamar(Janela, "mnuExecutar_Click", null, EventArgs.Empty);
            // Stays null when execution is refused or fails, which the tests check with
            // Assert.Null.
            return (DataTable)Ajuda.Campo<DataGridView>(Janela, "grdDados").DataSource;
        }

        private static string saida(Form Janela) => Ajuda.Campo<TextBox>(Janela, "txtSaida").Text;

        [Fact]
        public void Filtro_com_valor_vai_como_parametro_e_limita_as_linhas()
        {
            using (var _Janela = Ajuda.Janela("acao=nada")) {
                Ajuda.Chamar(_Janela, "mnuNovoExemplo2_Click", null, EventArgs.Empty);
                // Without filter values the example returns all six rows; with "Ana" it returns
                // one.
                Assert.Equal(6, executar(_Janela).Rows.Count);

                filtros(_Janela).Rows[0]["Valor"] = "Ana";
                Assert.Equal("Ana Souza", executar(_Janela).Rows.Cast<DataRow>().Single()["Nome"]);
                // The output holds the SQL, then "--", then the parameter values: the value
                // travels as @p0 and, for a like filter, is wrapped in % (for "Ana", "@p0 =
                // %Ana%").
                string[] _Partes = saida(_Janela).Split(new[] { "--" }, StringSplitOptions.None);
                Assert.Contains("Nome like @p0", _Partes[0]);
                Assert.DoesNotContain("Ana", _Partes[0]);
                Assert.Contains("@p0 = %Ana%", _Partes[1]);
            }
        }

        [Fact]
        public void Filtros_tipados_e_consultas_do_cabecalho()
        {
            using (var _Janela = Ajuda.Janela("acao=nada")) {
                Ajuda.Chamar(_Janela, "mnuNovoExemplo3_Click", null, EventArgs.Empty);
                filtros(_Janela).Rows[0]["Valor"] = "RJ";
                filtros(_Janela).Rows[1]["Valor"] = "01/01/2021";

                Assert.Equal("Eduardo Alves", executar(_Janela).Rows.Cast<DataRow>().Single()["Nome"]);
                // The grid's Tag holds the whole DataSet: header queries fill tables such as
                // "Titulo", and the main result is the last table, named "Dados".
                DataSet _Dados = (DataSet)Ajuda.Campo<DataGridView>(_Janela, "grdDados").Tag;
                Assert.Equal("Parceiros - Comercial Exemplo Ltda", _Dados.Tables["Titulo"].Rows[0][0]);
                Assert.Equal("Dados", _Dados.Tables[_Dados.Tables.Count - 1].TableName);
            }
        }

        [Fact]
        public void Filtro_obrigatorio_vazio_nao_executa()
        {
            using (var _Janela = Ajuda.Janela("acao=nada")) {
                Ajuda.Chamar(_Janela, "mnuNovoExemplo3_Click", null, EventArgs.Empty);
                // The second filter of example 3 is required, so clearing it stops execution
                // before the database is reached.
                filtros(_Janela).Rows[1]["Valor"] = "";

                Assert.Null(executar(_Janela));
                Assert.Equal("O filtro \"Cadastrado a partir de\" é obrigatório!", saida(_Janela));
            }
        }

        [Fact]
        public void Erro_do_banco_aparece_na_saida_SQL()
        {
            using (var _Janela = Ajuda.Janela("acao=nada")) {
                Ajuda.Campo<TextBox>(_Janela, "txtComando").Text = "Parceirox";
                // Validation expands a bare table name into "select * from" that table, so the
                // database's error for the unknown table follows the command in the output.
                Ajuda.Chamar(_Janela, "txtComando_Validated", null, EventArgs.Empty);

                Assert.Null(executar(_Janela));
                Assert.StartsWith("select * from Parceirox", saida(_Janela));
                Assert.Contains("doesn't exist", saida(_Janela));
            }
        }

        [Fact]
        public void Exemplo5_conecta_pelas_variaveis()
        {
            using (var _Janela = Ajuda.Janela("acao=nada")) {
                Ajuda.Chamar(_Janela, "mnuNovoExemplo5_Click", null, EventArgs.Empty);
                Assert.Equal(6, executar(_Janela).Rows.Count);
            }
        }

        [Fact]
        public void Comando_e_conexao_dos_argumentos()
        {
            // Connection and command come straight from the arguments, so executing without
            // loading an example returns the two RJ rows.
            using (var _Janela = Ajuda.Janela("conexao=" + Ajuda.Conexao, "comando=select Nome from Parceiro where UF = 'RJ'")) {
                Assert.Equal(2, executar(_Janela).Rows.Count);
            }
        }
    }
}
