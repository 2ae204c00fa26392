/*
 * Keeps a report's definitions in the ExtensaoDS DataSet, the connection and command strings in
 * fields, and the layout in an RDL XDocument. Abrir either loads a file or builds a blank document
 * with an example. Salvar calls documentoAtualizar to write the fields and tables into the XML
 * first. Executar checks the user filters, replaces {Name} variables in the connection, wraps the
 * command with parameterized conditions and runs the header queries and the command on MySQL.
 * Visualizar takes that DataSet, whose last table must be the command's data, regenerates the RDL
 * through estruturaGerar when needed and shows it in a ReportViewer.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using Atualizacao;
using Microsoft.Reporting.WinForms;
using MySqlConnector;

namespace Ideal.NET.Relatorio
{
    /// <summary>
    /// Relatório: definições (cabeçalho, filtros, colunas, agrupamentos, variáveis), conexão e comando,
    /// guardados em um documento RDL (.rdlc) que o Report Builder 2.0 abre
    /// </summary>
    public class Relatorio
    {
        #region Tipos

        /// <summary>
        /// Not stored: RelatorioSituacao derives it each time from whether the root has a Body
        /// element.
        /// </summary>
        public enum SituacaoTipo
        {
            /// <summary>
            /// Somente as definições; a estrutura do RDL ainda não foi gerada
            /// </summary>
            PreGerado,
            /// <summary>
            /// O documento tem o corpo do relatório
            /// </summary>
            Completo
        }

        #endregion
        #region Variáveis

        /// <summary>
        /// Every element built by rdl() and every lookup such as Body, DataSets or ConnectString
        /// uses this namespace. A file written in another RDL namespace would make those Element()
        /// lookups return null.
        /// </summary>
        private static readonly XNamespace _Rdl = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition";
        /// <summary>
        /// Used only for the rd:TypeName of each generated Field.
        /// </summary>
        private static readonly XNamespace _Rd = "http://schemas.microsoft.com/SQLServer/reporting/reportdesigner";

        /// <summary>
        /// Namespace próprio do elemento que guarda as definições e as variáveis dentro do RDL
        /// </summary>
        private static readonly XNamespace _Ext = "urn:ideal-net:relatorio";

        /// <summary>
        /// Used for every value conversion and for the parameter text in Executar, so numbers use a
        /// comma as decimal separator. For example, "1,5" is read as 1.5.
        /// </summary>
        private static readonly CultureInfo _Cultura = new CultureInfo("pt-BR");

        /// <summary>
        /// Documento RDL
        /// </summary>
        private XDocument _Documento;

        /// <summary>
        /// May hold {Name} placeholders. They are saved as written and replaced from Variaveis only
        /// inside Executar.
        /// </summary>
        private string _Conexao;

        /// <summary>
        /// Either a bare table name or a full SQL statement. Executar builds its query differently
        /// for each.
        /// </summary>
        private string _Comando;

        /// <summary>
        /// Contador para os nomes únicos dos itens do RDL
        /// </summary>
        private int _Nomes;

        /// <summary>
        /// Quando verdadeiro, as exceções não são tratadas pelas telas e chegam ao chamador
        /// </summary>
        public static bool DesativarTratamento { get; set; } = false;

        /// <summary>
        /// Definições do relatório: Cabecalho (uma linha), Filtro, Coluna, Agrupamento e Variaveis
        /// </summary>
        public DataSet ExtensaoDS { get; private set; }

        /// <summary>
        /// Variáveis (Name, Value): cada {Name} da conexão é trocado por Value na execução
        /// </summary>
        public DataTable Variaveis => ExtensaoDS.Tables["Variaveis"];

        /// <summary>
        /// A loaded file with a Body counts as Completo, even if that body came from an older set
        /// of definitions.
        /// </summary>
        public SituacaoTipo RelatorioSituacao => _Documento.Root.Element(_Rdl + "Body") != null ? SituacaoTipo.Completo : SituacaoTipo.PreGerado;

        #endregion
        #region Construtor

        public Relatorio()
        {
            // A new instance therefore starts with the empty definition tables, a blank Report
            // root, an empty connection and one default Cabecalho row.
            Abrir(null, 0);
        }

        #endregion
        #region Tabelas auxiliares

        /// <summary>
        /// Tipos de dados dos filtros (Codigo = tipo do .NET, Formato = formato de leitura do valor)
        /// </summary>
        public static DataTable FiltroDadosTipos()
        {
            // Codigo must be a short System type name, because Executar builds "System." + Codigo
            // for Type.GetType. Formato is used only for DateTime, through ParseExact.
            DataTable _Tabela = tabelaCriar(null, "Tipo", "Codigo", "Descricao", "Formato");
            _Tabela.Rows.Add("String", "Texto", "");
            _Tabela.Rows.Add("Int32", "Número inteiro", "");
            _Tabela.Rows.Add("Decimal", "Número decimal", "");
            _Tabela.Rows.Add("DateTime", "Data", "dd/MM/yyyy");
            return _Tabela;
        }

        /// <summary>
        /// Each Codigo is placed verbatim into the generated SQL. "like" also makes Executar wrap
        /// the value in % signs.
        /// </summary>
        public static DataTable FiltroOperadores()
        {
            DataTable _Tabela = tabelaCriar(null, "Operador", "Codigo", "Descricao");
            _Tabela.Rows.Add("=", "Igual a");
            _Tabela.Rows.Add("<>", "Diferente de");
            _Tabela.Rows.Add(">", "Maior que");
            _Tabela.Rows.Add(">=", "Maior ou igual a");
            _Tabela.Rows.Add("<", "Menor que");
            _Tabela.Rows.Add("<=", "Menor ou igual a");
            _Tabela.Rows.Add("like", "Contém");
            return _Tabela;
        }

        /// <summary>
        /// The Codigo values are written unchanged as the RDL TextAlign of the cells.
        /// </summary>
        public static DataTable ColunaAlinhamentos()
        {
            DataTable _Tabela = tabelaCriar(null, "Alinhamento", "Codigo", "Descricao");
            _Tabela.Rows.Add("Left", "Esquerda");
            _Tabela.Rows.Add("Center", "Centro");
            _Tabela.Rows.Add("Right", "Direita");
            return _Tabela;
        }

        /// <summary>
        /// Criar uma tabela; colunas "Nome:bool" e "Nome:int" têm o tipo indicado, as demais são texto
        /// </summary>
        private static DataTable tabelaCriar(DataSet Dados, string Nome, params string[] Colunas)
        {
            // A column with no ":" suffix is a string column. ":bool" gives bool, and any other
            // suffix gives int, so "Largura:int" is an int column.
            DataTable _Tabela = new DataTable(Nome);
            foreach (string _Coluna in Colunas) {
                string[] _Partes = _Coluna.Split(':');
                _Tabela.Columns.Add(_Partes[0], _Partes.Length == 1 ? typeof(string) : _Partes[1] == "bool" ? typeof(bool) : typeof(int));
            }
            // With a null DataSet the table stays standalone, as the lookup tables and the filter
            // list need it.
            Dados?.Tables.Add(_Tabela);
            return _Tabela;
        }

        #endregion
        #region Utilitários

        /// <summary>
        /// Valor do primeiro elemento com o nome indicado, ou null
        /// </summary>
        public static string XmlValorPrimeiroObter(XmlDocument Xml, string Nome)
        {
            // Matches on the qualified tag name, in document order, anywhere in the XML.
            XmlNodeList _Lista = Xml.GetElementsByTagName(Nome);
            return _Lista.Count > 0 ? _Lista[0].InnerText : null;
        }

        /// <summary>
        /// Valor convertido para T; DBNull e null dão o valor padrão de T
        /// </summary>
        public static T ValorObter<T>(object Valor)
        {
            // Lets callers chain defaults. For example, ValorObter<int?>(DBNull.Value) ?? 30 gives
            // 30, and ValorObter<string>(DBNull.Value) gives null.
            if (Valor == null || Valor == DBNull.Value)
                return default(T);
            // For a nullable T the conversion targets the underlying type, so a boxed long 5 with
            // T = int? becomes the int 5 before the cast. Text is parsed with pt-BR rules.
            return (T)Convert.ChangeType(Valor, Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T), _Cultura);
        }

        /// <summary>
        /// Caminho do Report Builder 2.0 conforme a configuração ReportBuilder20Caminho do programa
        /// (relativo à pasta do programa, ou vazio para a pasta de instalação no Windows).
        /// Quando o arquivo não existe, exibe um alerta e devolve vazio.
        /// </summary>
        public static string ReportBuilder20CaminhoOuAlerta()
        {
            string _Caminho = ConfigurationManager.AppSettings["ReportBuilder20Caminho"];
            if (string.IsNullOrEmpty(_Caminho))
                _Caminho = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), "Microsoft SQL Server", "Report Builder 2.0", "MSReportBuilder.exe");
            // Path.Combine returns the second path when it is absolute, so the default Program
            // Files path is kept unchanged. Only a relative configured path is resolved against
            // the program folder.
            _Caminho = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, _Caminho);

            if (File.Exists(_Caminho))
                return _Caminho;

            Util.MensagemExibir("O Report Builder 2.0 não foi encontrado em \"" + _Caminho + "\".\r\nInstale-o ou informe o caminho na configuração ReportBuilder20Caminho.", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            // Returns an empty string, not null, after showing the alert.
            return "";
        }

        private static bool consultaEh(string Texto)
        {
            // A header value is treated as a query when its trimmed text starts with "select" in
            // any letter case. Null counts as plain text.
            return (Texto ?? "").Trim().ToLower().StartsWith("select");
        }

        /// <summary>
        /// Nome válido no RDL para um campo
        /// </summary>
        private static string nomeRdl(string Campo)
        {
            // Every non-word character becomes an underscore, so "Data Cadastro" gives the field
            // name Data_Cadastro.
            return Regex.Replace(Campo, @"\W", "_");
        }

        #endregion
        #region Abrir e Salvar

        /// <summary>
        /// Abrir o arquivo; sem arquivo (ou se ele ainda não existe), criar o exemplo indicado (0 = em branco)
        /// </summary>
        public void Abrir(string Arquivo, int? Exemplo = null)
        {
            // The tables are rebuilt with their typed columns on every call. ReadXml with
            // IgnoreSchema then fills these existing schemas, and the previous definitions are
            // discarded.
            ExtensaoDS = new DataSet("ExtensaoDS");
            tabelaCriar(ExtensaoDS, "Cabecalho", "Titulo", "Titulosub", "Disposicao", "Logo");
            tabelaCriar(ExtensaoDS, "Filtro", "OperadorL1", "Campo", "Rotulo", "Tipo", "Operador", "ValorPadrao", "OperadorL2", "Leitura:bool", "Obrigatorio:bool", "Ordem:int");
            tabelaCriar(ExtensaoDS, "Coluna", "Campo", "Rotulo", "Largura:int", "Alinhamento", "Ordem:int");
            tabelaCriar(ExtensaoDS, "Agrupamento", "Agrupamento", "PosicaoInicial:int", "Preenchimento:int", "Agregacoes", "AgregacoesRotulos", "Rotulo", "Largura:int");
            tabelaCriar(ExtensaoDS, "Variaveis", "Name", "Value");

            // A path that does not exist yet is handled like no path and gets an example document.
            if (!string.IsNullOrEmpty(Arquivo) && File.Exists(Arquivo)) {
                _Documento = XDocument.Load(Arquivo);
                // Takes the first ConnectString found anywhere in the file, or null if there is
                // none.
                _Conexao = (string)_Documento.Descendants(_Rdl + "ConnectString").FirstOrDefault();
                // dadosConjunto() adds the DataSets and Dados elements to the loaded document when
                // they are missing.
                _Comando = (string)dadosConjunto().Descendants(_Rdl + "CommandText").FirstOrDefault();
                XElement _Extensao = _Documento.Root.Element(_Ext + "Extensao");
                // Reads the single child that documentoAtualizar wrote, the serialized ExtensaoDS
                // element.
                if (_Extensao != null && _Extensao.HasElements)
                    ExtensaoDS.ReadXml(_Extensao.Elements().First().CreateReader(), XmlReadMode.IgnoreSchema);
            }
            else {
                _Documento = new XDocument(new XElement(_Rdl + "Report", new XAttribute(XNamespace.Xmlns + "rd", _Rd), new XAttribute(XNamespace.Xmlns + "ext", _Ext)));
                // A null Exemplo is treated as 0, the blank report.
                exemploCarregar(Exemplo ?? 0);
            }

            // Executar, Visualizar and estruturaGerar all read Rows[0], so at least one header row
            // must exist. It defaults to portrait.
            if (ExtensaoDS.Tables["Cabecalho"].Rows.Count == 0)
                ExtensaoDS.Tables["Cabecalho"].Rows.Add(null, null, "Retrato", null);
        }

        /// <summary>
        /// Salvar o documento RDL com a conexão, o comando, as definições e as variáveis
        /// </summary>
        public void Salvar(string Arquivo)
        {
            documentoAtualizar();
            // documentoAtualizar runs first because the connection, command and definition tables
            // live outside the XML until then.
            _Documento.Save(Arquivo);
        }

        /// <summary>
        /// DataSet "Dados" do RDL (o do comando do relatório), criado quando não existe
        /// </summary>
        private XElement dadosConjunto()
        {
            XElement _Conjuntos = _Documento.Root.Element(_Rdl + "DataSets");
            if (_Conjuntos == null)
                _Documento.Root.Add(_Conjuntos = rdl("DataSets"));
            // Only the DataSet named "Dados" is the command's. Header query DataSets keep other
            // names.
            XElement _Dados = _Conjuntos.Elements(_Rdl + "DataSet").FirstOrDefault(d => (string)d.Attribute("Name") == "Dados");
            if (_Dados == null)
                _Conjuntos.Add(_Dados = rdl("DataSet", new XAttribute("Name", "Dados"), rdl("Query", rdl("DataSourceName", "Conexao"), rdl("CommandText", ""))));
            return _Dados;
        }

        /// <summary>
        /// Levar a conexão, o comando e as definições ao documento
        /// </summary>
        private void documentoAtualizar()
        {
            XElement _Raiz = _Documento.Root;
            // The old data source is removed and rebuilt, so exactly one DataSources element
            // exists, placed as the root's first child.
            _Raiz.Element(_Rdl + "DataSources")?.Remove();
            _Raiz.AddFirst(rdl("DataSources", rdl("DataSource", new XAttribute("Name", "Conexao"),
                rdl("ConnectionProperties", rdl("DataProvider", "SQL"), rdl("ConnectString", _Conexao ?? "")))));
            // Only the Dados query text is refreshed here. The header DataSets keep whatever
            // estruturaGerar wrote.
            dadosConjunto().Element(_Rdl + "Query").SetElementValue(_Rdl + "CommandText", _Comando ?? "");

            StringWriter _Texto = new StringWriter();
            // Writes the tables without schema, under an ExtensaoDS root element. That element is
            // what Abrir later reads back.
            ExtensaoDS.WriteXml(_Texto, XmlWriteMode.IgnoreSchema);
            // The previous Extensao is removed first, so repeated saves do not pile up copies.
            _Raiz.Element(_Ext + "Extensao")?.Remove();
            _Raiz.Add(new XElement(_Ext + "Extensao", XElement.Parse(_Texto.ToString())));
        }

        #endregion
        #region Exemplos

        private void exemploCarregar(int Exemplo)
        {
            DataTable _Cabecalho = ExtensaoDS.Tables["Cabecalho"];
            DataTable _Filtro = ExtensaoDS.Tables["Filtro"];
            DataTable _Coluna = ExtensaoDS.Tables["Coluna"];
            // Example 0 gets an empty connection, and every other number gets the same local
            // connection. Example 5 overrides it below.
            _Conexao = Exemplo == 0 ? "" : "Data Source=localhost; Initial Catalog=relatorio; User Id=relatorio; Password=relatorio";
            _Comando = "";

            // Cabeçalho de consulta usado nos exemplos 3 e 4
            string _TituloConsulta = "select concat('Parceiros - ', Nome) as Titulo from Empresa";

            // A number with no case leaves the tables empty, and Abrir then adds its default
            // header row.
            switch (Exemplo) {
                case 1:
                    _Cabecalho.Rows.Add("Parceiros", null, "Retrato", null);
                    _Comando = "Parceiro";
                    break;
                case 2:
                    _Cabecalho.Rows.Add("Parceiros", "Relação de parceiros", "Retrato", null);
                    // Values follow the Filtro column order: OperadorL1, Campo, Rotulo, Tipo,
                    // Operador, ValorPadrao, OperadorL2, Leitura, Obrigatorio, Ordem.
                    _Filtro.Rows.Add(null, "Nome", "Nome contém", "String", "like", null, null, false, false, 1);
                    _Coluna.Rows.Add("Codigo", "Código", 20, "Right", 1);
                    _Coluna.Rows.Add("Nome", "Nome", 80, "Left", 2);
                    _Coluna.Rows.Add("Cidade", "Cidade", 50, "Left", 3);
                    _Coluna.Rows.Add("UF", "UF", 15, "Center", 4);
                    _Comando = "select Codigo, Nome, Cidade, UF from Parceiro";
                    break;
                case 3:
                    // The title is a query here. Executar runs it into a table named Titulo, and
                    // the page header shows its first value.
                    _Cabecalho.Rows.Add(_TituloConsulta, "Vendas por parceiro", "Paisagem", null);
                    _Filtro.Rows.Add(null, "UF", "UF", "String", "=", null, null, false, false, 1);
                    // A required date filter, prefilled with 01/01/2000, which is parsed with the
                    // dd/MM/yyyy format of the DateTime type.
                    _Filtro.Rows.Add(null, "DataCadastro", "Cadastrado a partir de", "DateTime", ">=", "01/01/2000", null, false, true, 2);
                    _Coluna.Rows.Add("Nome", "Parceiro", 80, "Left", 1);
                    _Coluna.Rows.Add("Cidade", "Cidade", 50, "Left", 2);
                    _Coluna.Rows.Add("UF", "UF", 15, "Center", 3);
                    _Coluna.Rows.Add("Vendas", "Vendas", 25, "Right", 4);
                    _Coluna.Rows.Add("Total", "Total", 35, "Right", 5);
                    _Comando = "select p.Nome, p.Cidade, p.UF, p.DataCadastro, count(v.Codigo) as Vendas, coalesce(sum(v.Valor), 0) as Total\r\n" +
                        "from Parceiro p left join Venda v on v.Parceiro = p.Codigo\r\ngroup by p.Codigo, p.Nome, p.Cidade, p.UF, p.DataCadastro";
                    break;
                case 4:
                    _Cabecalho.Rows.Add(_TituloConsulta, "Vendas por UF e parceiro", "Retrato", null);
                    // The filter is read-only, prefilled with "Cliente", and compared with "=".
                    _Filtro.Rows.Add(null, "Tipo", "Tipo de parceiro", "String", "=", "Cliente", null, true, false, 1);
                    _Filtro.Rows.Add(null, "Valor", "Valor mínimo", "Decimal", ">=", null, null, false, false, 2);
                    _Coluna.Rows.Add("UF", "UF", 15, "Center", 1);
                    _Coluna.Rows.Add("Nome", "Parceiro", 70, "Left", 2);
                    _Coluna.Rows.Add("Data", "Data", 30, "Center", 3);
                    _Coluna.Rows.Add("Valor", "Valor", 35, "Right", 4);
                    // The UF group starts at column 1 and its label spans all 4 columns. Its
                    // footer shows Sum(Valor) under Valor and Count(Nome) under Nome, each with
                    // the matching label.
                    ExtensaoDS.Tables["Agrupamento"].Rows.Add("UF", 1, 4, "Sum(Valor);Count(Nome)", "Total da UF:;Vendas:", "UF: ", 15);
                    ExtensaoDS.Tables["Agrupamento"].Rows.Add("Nome", 2, 3, "Sum(Valor)", "Total do parceiro:", "Parceiro: ", 70);
                    // The ORDER BY puts the rows in the same order as the UF and Nome groups.
                    _Comando = "select p.UF, p.Nome, p.Tipo, v.Data, v.Valor\r\nfrom Venda v join Parceiro p on p.Codigo = v.Parceiro\r\norder by p.UF, p.Nome, v.Data";
                    break;
                case 5:
                    _Cabecalho.Rows.Add("Parceiros (velneNix)", "Conexão pelas variáveis", "Retrato", null);
                    // These placeholders stay in the saved connection and are filled from the
                    // Variaveis rows below only when Executar runs.
                    _Conexao = "Data Source={servidor_velnenix}; Initial Catalog={banco_velnenix}; User Id={usuario_velnenix}; Password={senha_velnenix}";
                    Variaveis.Rows.Add("servidor_velnenix", "localhost");
                    Variaveis.Rows.Add("banco_velnenix", "relatorio");
                    Variaveis.Rows.Add("usuario_velnenix", "relatorio");
                    Variaveis.Rows.Add("senha_velnenix", "relatorio");
                    _Comando = "select Codigo, Nome, Cidade, UF, Tipo from Parceiro";
                    break;
            }
        }

        #endregion
        #region Conexão e Comando

        /// <summary>
        /// Definir a conexão; Server e InitialDB, quando informados, trocam o Data Source e o Initial Catalog
        /// </summary>
        public string ConexaoDefinir(string Conexao, string Server = null, string InitialDB = null)
        {
            // Null leaves a key untouched, while an empty string replaces its value with nothing.
            if (Server != null)
                Conexao = conexaoValorTrocar(Conexao, "Data Source", Server);
            if (InitialDB != null)
                Conexao = conexaoValorTrocar(Conexao, "Initial Catalog", InitialDB);
            _Conexao = Conexao;
            return _Conexao;
        }

        private static string conexaoValorTrocar(string Conexao, string Chave, string Valor)
        {
            // The key must sit at the start or right after a ";", with optional spaces. The match
            // covers its value up to the next ";". For example, "Data Source=a; Initial Catalog=b"
            // with Server "x" becomes "Data Source=x; Initial Catalog=b".
            Regex _Expressao = new Regex(@"(?<=(^|;)\s*" + Chave + @"\s*=)[^;]*", RegexOptions.IgnoreCase);
            if (_Expressao.IsMatch(Conexao))
                return _Expressao.Replace(Conexao, Valor, 1);
            // A missing key is appended after trimming trailing spaces and semicolons. For
            // example, "Initial Catalog=b;" becomes "Initial Catalog=b; Data Source=x".
            return Conexao.TrimEnd(' ', ';') + "; " + Chave + "=" + Valor;
        }

        public string ConexaoObter()
        {
            return _Conexao;
        }

        public void ComandoDefinir(string Comando)
        {
            _Comando = Comando;
        }

        public string ComandoObter()
        {
            return _Comando;
        }

        #endregion
        #region Filtros

        /// <summary>
        /// Filtros que o usuário preenche na execução, na ordem, com o valor padrão e o formato do tipo
        /// </summary>
        public DataTable UsuarioFiltrosListar()
        {
            // The same columns as Filtro plus Formato, with ValorPadrao renamed to Valor. This is
            // the table Executar and Visualizar expect.
            DataTable _Tabela = tabelaCriar(null, "UsuarioFiltro", "Campo", "OperadorL1", "Rotulo", "Tipo", "Operador", "Valor", "Formato", "OperadorL2", "Leitura:bool", "Obrigatorio:bool", "Ordem:int");
            DataTable _Tipos = FiltroDadosTipos();
            // Rows are taken sorted by Ordem, so the positions here decide the Filtro1..FiltroN
            // report parameter names.
            foreach (DataRowView _Filtro in new DataView(ExtensaoDS.Tables["Filtro"], "", "Ordem", DataViewRowState.CurrentRows)) {
                // Looks up the Formato of the filter's type. An unknown or empty type gives null,
                // so the value is converted without a format.
                string _Formato = _Tipos.Select("Codigo = '" + ValorObter<string>(_Filtro["Tipo"]) + "'").Select(t => (string)t["Formato"]).FirstOrDefault();
                // The default value becomes the initial Valor the user sees.
                _Tabela.Rows.Add(_Filtro["Campo"], _Filtro["OperadorL1"], _Filtro["Rotulo"], _Filtro["Tipo"], _Filtro["Operador"], _Filtro["ValorPadrao"],
                    _Formato, _Filtro["OperadorL2"], _Filtro["Leitura"], _Filtro["Obrigatorio"], _Filtro["Ordem"]);
            }
            return _Tabela;
        }

        #endregion
        #region Executar

        /// <summary>
        /// Executar o comando com os filtros preenchidos
        /// </summary>
        /// <returns>
        /// (sucesso, texto para a saída SQL, dados): as consultas do cabeçalho vêm antes e os dados
        /// do comando são a última tabela
        /// </returns>
        public Tuple<bool, string, DataSet> Executar(DataTable Filtros)
        {
            // All required filters are checked before anything touches the database. The first
            // empty one ends the call with its label in the message.
            foreach (DataRow _Filtro in Filtros.Rows)
                if (ValorObter<bool>(_Filtro["Obrigatorio"]) && string.IsNullOrWhiteSpace(ValorObter<string>(_Filtro["Valor"])))
                    return new Tuple<bool, string, DataSet>(false, "O filtro \"" + ValorObter<string>(_Filtro["Rotulo"]) + "\" é obrigatório!", null);

            string _Conexao = ConexaoObter() ?? "";
            // For example, {servidor_velnenix} with Value "localhost" becomes localhost. A null or
            // DBNull Value turns into a null replacement, which removes the placeholder.
            foreach (DataRow _Variavel in Variaveis.Rows)
                _Conexao = _Conexao.Replace("{" + ValorObter<string>(_Variavel["Name"]) + "}", ValorObter<string>(_Variavel["Value"]));

            //Condições dos filtros, com os valores em parâmetros
            string _Comando = (ComandoObter() ?? "").Trim();
            MySqlCommand _Consulta = new MySqlCommand();
            var _Condicoes = new List<string>();
            string _Parametros = "";
            foreach (DataRow _Filtro in Filtros.Rows) {
                string _Valor = ValorObter<string>(_Filtro["Valor"]);
                // Empty filters add neither a condition nor a parameter.
                if (string.IsNullOrWhiteSpace(_Valor))
                    continue;
                // Names come from the running parameter count, so only filled filters use numbers:
                // @p0, @p1 and so on.
                string _Nome = "@p" + _Consulta.Parameters.Count;
                string _Tipo = ValorObter<string>(_Filtro["Tipo"]);
                string _Formato = ValorObter<string>(_Filtro["Formato"]);
                string _Operador = ValorObter<string>(_Filtro["Operador"]);
                // A DateTime with a Formato is parsed exactly, for example "01/01/2000" with
                // dd/MM/yyyy. Anything else goes through ChangeType to System.<Tipo> with pt-BR
                // rules, and an empty Tipo means String. A value that does not convert throws
                // here. Only DbException is caught below, so that exception reaches the caller.
                object _Parametro = string.IsNullOrEmpty(_Formato) || _Tipo != "DateTime" ?
                    Convert.ChangeType(_Valor, Type.GetType("System." + (string.IsNullOrEmpty(_Tipo) ? "String" : _Tipo)), _Cultura) :
                    DateTime.ParseExact(_Valor, _Formato, _Cultura);
                if (_Operador == "like")
                    _Parametro = "%" + _Parametro + "%";
                _Consulta.Parameters.AddWithValue(_Nome, _Parametro);
                // OperadorL1 and OperadorL2 are placed verbatim around "Campo Operador @pN", and
                // the whole condition is trimmed. For example, the filter Nome like with value
                // "azul" gives "Nome like @p0".
                _Condicoes.Add((ValorObter<string>(_Filtro["OperadorL1"]) + " " + _Filtro["Campo"] + " " + _Operador + " " + _Nome + " " + ValorObter<string>(_Filtro["OperadorL2"])).Trim());
                // Each parameter is appended as an SQL comment line, so the output text shows the
                // values sent.
                _Parametros += "\r\n-- " + _Nome + " = " + Convert.ToString(_Parametro, _Cultura);
            }

            // Um nome de tabela sozinho lista todas as linhas; o comando do usuário fica como foi escrito
            bool _SomenteTabela = Regex.IsMatch(_Comando, @"^[\w\.]+$");
            string _SQL = _SomenteTabela ? "select * from " + _Comando : _Comando;
            if (_Condicoes.Count > 0)
                _SQL = (_SomenteTabela ? _SQL : "select * from (\r\n" + _Comando + "\r\n) as Dados") + "\r\nwhere " + string.Join("\r\nand ", _Condicoes);
            string _Saida = _SQL + _Parametros;

            DataSet _Dados = new DataSet();
            try {
                // One connection serves both the header queries and the command.
                using (MySqlConnection _Conectado = new MySqlConnection(_Conexao)) {
                    _Conectado.Open();
                    // Row 0 always exists, because Abrir adds it when missing.
                    DataRow _Cabecalho = ExtensaoDS.Tables["Cabecalho"].Rows[0];
                    foreach (string _Campo in new[] { "Titulo", "Titulosub", "Logo" })
                        if (consultaEh(ValorObter<string>(_Cabecalho[_Campo])))
                            new MySqlDataAdapter(new MySqlCommand((string)_Cabecalho[_Campo], _Conectado)).Fill(_Dados, _Campo);

                    _Consulta.Connection = _Conectado;
                    _Consulta.CommandText = _SQL;
                    // The command's table is filled last. Visualizar and estruturaGerar rely on it
                    // being the DataSet's last table.
                    new MySqlDataAdapter(_Consulta).Fill(_Dados, "Dados");
                }
            }
            catch (DbException ex) {
                // Only database errors are turned into a failed result, with the SQL text followed
                // by the message.
                return new Tuple<bool, string, DataSet>(false, _Saida + "\r\n\r\n" + ex.Message, null);
            }

            return new Tuple<bool, string, DataSet>(true, _Saida, _Dados);
        }

        #endregion
        #region Visualizar

        /// <summary>
        /// Gerar a estrutura do relatório, se pedido ou se ainda não existe, e exibi-lo com os dados
        /// </summary>
        /// <param name="Dados">Dados do Executar</param>
        /// <param name="Filtros">Filtros do usuário, passados como parâmetros do relatório</param>
        /// <param name="Recriar">Gerar a estrutura novamente</param>
        public void Visualizar(DataSet Dados, DataTable Filtros, bool Recriar)
        {
            // Regenerates the structure when asked, or when the document has no Body yet.
            if (Recriar || RelatorioSituacao != SituacaoTipo.Completo)
                estruturaGerar(Dados, Filtros);
            // The viewer loads the XML text, so the connection, command and definitions have to be
            // written into it first.
            documentoAtualizar();

            string _Titulo = ValorObter<string>(ExtensaoDS.Tables["Cabecalho"].Rows[0]["Titulo"]);
            // When the title is a query, the window shows "Relatório" instead of the SQL.
            using (Form _Tela = new Form() { Text = consultaEh(_Titulo) ? "Relatório" : _Titulo, Width = 1000, Height = 700, StartPosition = FormStartPosition.CenterScreen }) {
                ReportViewer _Visualizador = new ReportViewer() { Dock = DockStyle.Fill };
                _Visualizador.LocalReport.LoadReportDefinition(new StringReader(_Documento.ToString()));
                foreach (DataTable _Tabela in Dados.Tables)
                    _Visualizador.LocalReport.DataSources.Add(new ReportDataSource(_Tabela.TableName, _Tabela));
                // Parameters are matched by position as Filtro1..FiltroN. Filtros must have the
                // same rows, in the same order, as when the structure was generated.
                _Visualizador.LocalReport.SetParameters(Filtros.Rows.Cast<DataRow>().Select((f, i) => new ReportParameter(parametroNome(i), ValorObter<string>(f["Valor"]))));
                _Tela.Controls.Add(_Visualizador);
                _Visualizador.RefreshReport();
                _Tela.ShowDialog();
            }
        }

        /// <summary>
        /// Nome do parâmetro do relatório para o filtro do usuário na posição indicada
        /// </summary>
        private static string parametroNome(int Posicao)
        {
            // Position 0 gives "Filtro1".
            return "Filtro" + (Posicao + 1);
        }

        private static XElement rdl(string Nome, params object[] Conteudo)
        {
            // XElement skips null content, so callers pass null for optional parts such as bold or
            // ColSpan.
            return new XElement(_Rdl + Nome, Conteudo);
        }

        /// <summary>
        /// Caixa de texto do RDL
        /// </summary>
        private XElement caixaTexto(string Valor, string Alinhamento = "Left", bool Negrito = false, string Fonte = "9pt", params object[] Posicao)
        {
            // The names Texto1, Texto2 and so on come from _Nomes, which estruturaGerar resets, so
            // they are unique within one generated report. The optional Posicao elements are
            // inserted between Paragraphs and Style.
            return rdl("Textbox", new XAttribute("Name", "Texto" + (++_Nomes)), rdl("CanGrow", "true"), rdl("KeepTogether", "true"),
                rdl("Paragraphs", rdl("Paragraph",
                    rdl("TextRuns", rdl("TextRun", rdl("Value", Valor ?? ""), rdl("Style", rdl("FontSize", Fonte), Negrito ? rdl("FontWeight", "Bold") : null))),
                    rdl("Style", rdl("TextAlign", Alinhamento)))),
                Posicao, rdl("Style", rdl("PaddingLeft", "2pt"), rdl("PaddingRight", "2pt")));
        }

        /// <summary>
        /// Texto do cabeçalho: o próprio texto, ou o primeiro valor da sua consulta
        /// </summary>
        private static string cabecalhoValor(DataSet Dados, string Campo, string Texto)
        {
            // Plain text is returned as it is. So is a query whose table is missing or has no
            // columns.
            if (!consultaEh(Texto) || !Dados.Tables.Contains(Campo) || Dados.Tables[Campo].Columns.Count == 0)
                return Texto;
            // For example, "select concat(...) as Titulo from Empresa" fills the table Titulo, and
            // this returns =First(Fields!Titulo.Value, "Titulo").
            return "=First(Fields!" + nomeRdl(Dados.Tables[Campo].Columns[0].ColumnName) + ".Value, \"" + Campo + "\")";
        }

        /// <summary>
        /// Gerar o RDL a partir das definições e dos dados: página, cabeçalho, tabela, grupos e parâmetros
        /// </summary>
        private void estruturaGerar(DataSet Dados, DataTable Filtros)
        {
            // Every generated element is removed first, so calling this again rebuilds from the
            // current definitions and data.
            _Nomes = 0;
            XElement _Raiz = _Documento.Root;
            foreach (string _Elemento in new[] { "DataSets", "ReportParameters", "EmbeddedImages", "Body", "Width", "Page" })
                _Raiz.Element(_Rdl + _Elemento)?.Remove();

            DataRow _Cabecalho = ExtensaoDS.Tables["Cabecalho"].Rows[0];
            // The command's data is taken as the last table, following the order that Executar
            // fills them in.
            DataTable _Principal = Dados.Tables[Dados.Tables.Count - 1];

            //Conjuntos de dados: as consultas do cabeçalho e o comando
            _Raiz.Add(rdl("DataSets", Dados.Tables.Cast<DataTable>().Select(t => rdl("DataSet", new XAttribute("Name", t == _Principal ? "Dados" : t.TableName),
                rdl("Query", rdl("DataSourceName", "Conexao"), rdl("CommandText", t == _Principal ? (object)_Comando : _Cabecalho[t.TableName])),
                rdl("Fields", t.Columns.Cast<DataColumn>().Select(c => rdl("Field", new XAttribute("Name", nomeRdl(c.ColumnName)),
                    rdl("DataField", c.ColumnName), new XElement(_Rd + "TypeName", c.DataType.FullName))))))));

            //Parâmetros: os valores dos filtros do usuário
            if (Filtros.Rows.Count > 0)
                _Raiz.Add(rdl("ReportParameters", Filtros.Rows.Cast<DataRow>().Select((f, i) => rdl("ReportParameter", new XAttribute("Name", parametroNome(i)),
                    rdl("DataType", "String"), rdl("Nullable", "true"), rdl("AllowBlank", "true"), rdl("Prompt", ValorObter<string>(f["Rotulo"]) ?? ""), rdl("Hidden", "true")))));

            //Colunas: as definidas, na ordem, ou todas as colunas dos dados
            var _Colunas = new List<Tuple<string, string, int, string>>();
            // Defined columns are taken in Ordem order. A missing label falls back to the field, a
            // missing width to 30 mm and a missing alignment to Left.
            foreach (DataRowView _Coluna in new DataView(ExtensaoDS.Tables["Coluna"], "", "Ordem", DataViewRowState.CurrentRows))
                _Colunas.Add(Tuple.Create(ValorObter<string>(_Coluna["Campo"]), ValorObter<string>(_Coluna["Rotulo"]) ?? ValorObter<string>(_Coluna["Campo"]),
                    ValorObter<int?>(_Coluna["Largura"]) ?? 30, ValorObter<string>(_Coluna["Alinhamento"]) ?? "Left"));
            // Without defined columns, every column of the main table is shown at 30 mm, labelled
            // with its name.
            if (_Colunas.Count == 0)
                foreach (DataColumn _Coluna in _Principal.Columns)
                    _Colunas.Add(Tuple.Create(_Coluna.ColumnName, _Coluna.ColumnName, 30, "Left"));
            // The total width in mm is the sum of the column widths. For example, 20 + 80 + 50 +
            // 15 = 165 mm in example 2.
            int _Largura = _Colunas.Sum(c => c.Item3);

            //Linhas: cabeçalho, cabeçalhos dos grupos, detalhe, rodapés dos grupos (do mais interno ao externo)
            DataRow[] _Grupos = ExtensaoDS.Tables["Agrupamento"].Select("", "");
            var _Linhas = new List<XElement>();
            _Linhas.Add(tabelaLinha(_Colunas.Select(c => caixaTexto(c.Item2, c.Item4, true))));
            foreach (DataRow _Grupo in _Grupos) {
                // PosicaoInicial is 1-based and becomes a 0-based column index, never below 0.
                int _Inicio = Math.Max((ValorObter<int?>(_Grupo["PosicaoInicial"]) ?? 1) - 1, 0);
                // A missing Preenchimento spans all remaining columns. The span is clamped to
                // those columns and to at least 1. In example 4, UF gives start 0 and span min(4,
                // 4) = 4, and Nome gives start 1 and span min(3, 3) = 3.
                int _Mescla = Math.Max(Math.Min(ValorObter<int?>(_Grupo["Preenchimento"]) ?? _Colunas.Count - _Inicio, _Colunas.Count - _Inicio), 1);
                string _Campo = ValorObter<string>(_Grupo["Agrupamento"]);
                // Without a label, the default is the field name followed by ": ".
                string _Rotulo = ValorObter<string>(_Grupo["Rotulo"]) ?? _Campo + ": ";
                var _Celulas = new List<XElement>();
                // Every row keeps one TablixCell per column. Cells covered by the ColSpan stay
                // empty, and cells outside the span get a blank text box. A start past the last
                // column leaves the whole row blank.
                for (int i = 0; i < _Colunas.Count; i++)
                    if (i == _Inicio)
                        _Celulas.Add(rdl("TablixCell", rdl("CellContents", caixaTexto("=\"" + _Rotulo.Replace("\"", "\"\"") + "\" & Fields!" + nomeRdl(_Campo) + ".Value", "Left", true), _Mescla > 1 ? rdl("ColSpan", _Mescla) : null)));
                    else if (i > _Inicio && i < _Inicio + _Mescla)
                        _Celulas.Add(rdl("TablixCell"));
                    else
                        _Celulas.Add(rdl("TablixCell", rdl("CellContents", caixaTexto(""))));
                _Linhas.Add(rdl("TablixRow", rdl("Height", "6mm"), rdl("TablixCells", _Celulas)));
            }
            // The detail row shows each column's field with its alignment.
            _Linhas.Add(tabelaLinha(_Colunas.Select(c => caixaTexto("=Fields!" + nomeRdl(c.Item1) + ".Value", c.Item4))));
            // Footers are added innermost first, so an inner group's totals print before the outer
            // group's.
            foreach (DataRow _Grupo in _Grupos.Reverse()) {
                // Agregacoes "Sum(Valor);Count(Nome)" com os rótulos "Total:;Vendas:", cada uma na coluna do seu campo
                string[] _Rotulos = (ValorObter<string>(_Grupo["AgregacoesRotulos"]) ?? "").Split(';');
                // "Sum(Valor);Count(Nome)" yields the pairs (Sum, Valor) and (Count, Nome). The
                // ;-separated labels are matched to them by position.
                MatchCollection _Agregacoes = Regex.Matches(ValorObter<string>(_Grupo["Agregacoes"]) ?? "", @"(\w+)\s*\(\s*(\w+)\s*\)");
                _Linhas.Add(tabelaLinha(_Colunas.Select(c => {
                    // A column gets the first aggregation whose field matches its own, ignoring
                    // case. Columns with no match get a blank box.
                    int i = _Agregacoes.Cast<Match>().ToList().FindIndex(a => string.Equals(a.Groups[2].Value, c.Item1, StringComparison.OrdinalIgnoreCase));
                    if (i < 0)
                        return caixaTexto("");
                    // A non-empty label becomes a quoted prefix. "Total da UF:" produces ="Total
                    // da UF: " & Sum(Fields!Valor.Value).
                    string _Rotulo = i < _Rotulos.Length && _Rotulos[i].Trim() != "" ? "\"" + _Rotulos[i].Trim().Replace("\"", "\"\"") + " \" & " : "";
                    return caixaTexto("=" + _Rotulo + _Agregacoes[i].Groups[1].Value + "(Fields!" + nomeRdl(c.Item1) + ".Value)", c.Item4, true);
                })));
            }

            //Hierarquia das linhas: grupos aninhados em volta do detalhe
            XElement _Membro = rdl("TablixMember", rdl("Group", new XAttribute("Name", "Detalhes")));
            // Built from the innermost group outward. Each group wraps its header member, the
            // inner members and its footer member. The member order then matches _Linhas: table
            // header, group headers, detail, then the footers in reverse.
            for (int i = _Grupos.Length - 1; i >= 0; i--) {
                string _Expressao = "=Fields!" + nomeRdl(ValorObter<string>(_Grupos[i]["Agrupamento"])) + ".Value";
                // Grupo1 is the outermost group. Each group also sorts by its own expression.
                _Membro = rdl("TablixMember", rdl("Group", new XAttribute("Name", "Grupo" + (i + 1)), rdl("GroupExpressions", rdl("GroupExpression", _Expressao))),
                    rdl("SortExpressions", rdl("SortExpression", rdl("Value", _Expressao))),
                    rdl("TablixMembers", rdl("TablixMember", rdl("KeepWithGroup", "After")), _Membro, rdl("TablixMember", rdl("KeepWithGroup", "Before"))));
            }

            // The Tablix is bound to "Dados", with 6 mm per row and one empty column member per
            // defined column.
            XElement _Tabela = rdl("Tablix", new XAttribute("Name", "Tabela"),
                rdl("TablixBody",
                    rdl("TablixColumns", _Colunas.Select(c => rdl("TablixColumn", rdl("Width", c.Item3 + "mm")))),
                    rdl("TablixRows", _Linhas)),
                rdl("TablixColumnHierarchy", rdl("TablixMembers", _Colunas.Select(c => rdl("TablixMember")))),
                rdl("TablixRowHierarchy", rdl("TablixMembers", rdl("TablixMember", rdl("KeepWithGroup", "After"), rdl("RepeatOnNewPage", "true")), _Membro)),
                rdl("DataSetName", "Dados"), rdl("Top", "0mm"), rdl("Left", "0mm"), rdl("Height", (_Linhas.Count * 6) + "mm"), rdl("Width", _Largura + "mm"));
            // The body height and the report width repeat the table's size.
            _Raiz.Add(rdl("Body", rdl("ReportItems", _Tabela), rdl("Height", (_Linhas.Count * 6) + "mm")), rdl("Width", _Largura + "mm"));

            //Página e cabeçalho: título, subtítulo e logo
            bool _Paisagem = ValorObter<string>(_Cabecalho["Disposicao"]) == "Paisagem";
            // Portrait is A4 at 210 × 297 mm, and Paisagem swaps the two.
            int _PaginaLargura = _Paisagem ? 297 : 210;
            string _Logo = ValorObter<string>(_Cabecalho["Logo"]);
            // The title and subtitle boxes are page width minus 60 mm wide, leaving room for the
            // logo placed at page width minus 55 mm. In portrait that is 150 mm of text and the
            // logo at 155 mm.
            var _Itens = new List<XElement>() {
                caixaTexto(cabecalhoValor(Dados, "Titulo", ValorObter<string>(_Cabecalho["Titulo"])), "Left", true, "14pt", rdl("Top", "0mm"), rdl("Left", "0mm"), rdl("Height", "9mm"), rdl("Width", (_PaginaLargura - 60) + "mm")),
                caixaTexto(cabecalhoValor(Dados, "Titulosub", ValorObter<string>(_Cabecalho["Titulosub"])), "Left", false, "10pt", rdl("Top", "10mm"), rdl("Left", "0mm"), rdl("Height", "6mm"), rdl("Width", (_PaginaLargura - 60) + "mm"))
            };
            if (!string.IsNullOrWhiteSpace(_Logo)) {
                // The logo comes from the database only when it is a query whose table came back
                // with columns. Otherwise its text is embedded as image data.
                bool _LogoConsulta = consultaEh(_Logo) && Dados.Tables.Contains("Logo") && Dados.Tables["Logo"].Columns.Count > 0;
                if (!_LogoConsulta)
                    _Raiz.Add(rdl("EmbeddedImages", rdl("EmbeddedImage", new XAttribute("Name", "Logo"), rdl("MIMEType", _Logo.StartsWith("/9j") ? "image/jpeg" : "image/png"), rdl("ImageData", _Logo))));
                // A query logo reads its first value through cabecalhoValor and is always typed
                // PNG. An embedded one refers to the image named "Logo".
                _Itens.Add(rdl("Image", new XAttribute("Name", "Logo"), rdl("Source", _LogoConsulta ? "Database" : "Embedded"),
                    rdl("Value", _LogoConsulta ? cabecalhoValor(Dados, "Logo", _Logo) : "Logo"), _LogoConsulta ? rdl("MIMEType", "image/png") : null,
                    rdl("Sizing", "FitProportional"), rdl("Top", "0mm"), rdl("Left", (_PaginaLargura - 55) + "mm"), rdl("Height", "18mm"), rdl("Width", "35mm")));
            }
            // A 20 mm header with title, subtitle and logo prints on every page, inside 10 mm
            // margins.
            _Raiz.Add(rdl("Page",
                rdl("PageHeader", rdl("Height", "20mm"), rdl("PrintOnFirstPage", "true"), rdl("PrintOnLastPage", "true"), rdl("ReportItems", _Itens)),
                rdl("PageHeight", (_Paisagem ? 210 : 297) + "mm"), rdl("PageWidth", _PaginaLargura + "mm"),
                rdl("LeftMargin", "10mm"), rdl("RightMargin", "10mm"), rdl("TopMargin", "10mm"), rdl("BottomMargin", "10mm")));
        }

        /// <summary>
        /// Linha da tabela com uma caixa de texto por célula
        /// </summary>
        private static XElement tabelaLinha(IEnumerable<XElement> Caixas)
        {
            // Each text box is wrapped in its own cell, and every row is 6 mm high, as the height
            // sums above assume.
            return rdl("TablixRow", rdl("Height", "6mm"), rdl("TablixCells", Caixas.Select(c => rdl("TablixCell", rdl("CellContents", c)))));
        }

        #endregion
    }
}
