/*
 * Main form of a report editor that loads a Relatorio from a file or a numbered example into
 * tabbed controls and writes user edits back into its ExtensaoDS tables through Validated
 * handlers. Because the edits reach the model only on validation, most actions call Validate first
 * so the focused control commits before opening, saving, running or closing. The constructor reads
 * a dictionary of launch arguments. It opens the report, applies any connection or command
 * override, and can reduce the form to a filter-entry screen or preview at once and close.
 * executar runs the query with the values in grdUsuarioFiltro and leaves the resulting DataSet in
 * grdDados.Tag, where visualizarI picks it up for the preview.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

namespace Relatorio
{
    using Ideal.NET.Relatorio;
    using Atualizacao;
    using static Ideal.NET.Relatorio.Relatorio;

    public partial class frmPrincipal : Form
    {
        #region Variáveis

        /// <summary>
        /// Relatório vinculado
        /// </summary>
        private Relatorio _Relatorio = new Relatorio();

        /// <summary>
        /// Caminho e nome do arquivo
        /// </summary>
        /// <remarks>
        /// Use a propriedade Arquivo sempre que alterar esta variável
        /// </remarks>
        private string _Arquivo = null;

        #endregion
        #region Conexões

        /// <summary>
        /// Executar em modo automático (construtor direto)
        /// </summary>
        public bool executarModo { get; set; } = false;

        #endregion
        #region Construtor

        /// <param name="Argumentos">
        /// Chave/valor para definir o estado de execução.
        /// Ex.: 
        /// Chave = "acao", Valor = "execucao" (exibe somente a execução do relatório) ou "executar" (visualiza o relatório e fecha a tela)
        /// Chave = "arquivo", Valor = arquivo completo do relatório (nome + extensão, se existir)
        /// Chave = "conexao", Valor = String de conexão (ex.: DataSource=172.16.1.250;Initial Catalog=D_Banco)
        /// Chave = "comando", Valor = Comando que será o padrão do relatório
        /// Chave = "solucao", Valor = arquivo XML com os valores de Server e InitialDB para a conexão
        /// </param>
        public frmPrincipal(Dictionary<string, string> Argumentos)
        {
            // Must run first, because every later step reads or changes designer-created controls.
            InitializeComponent();

            Estilo.TemaEscuroDefinir(this);

            // Each key is checked with ContainsKey, so an absent argument becomes null instead of
            // throwing.
            string acao = Argumentos.ContainsKey("acao") ? Argumentos["acao"] : null;
            string arquivo = Argumentos.ContainsKey("arquivo") ? Argumentos["arquivo"] : null;
            string conexao = Argumentos.ContainsKey("conexao") ? Argumentos["conexao"] : null;
            string comando = Argumentos.ContainsKey("comando") ? Argumentos["comando"] : null;
            string solucao = Argumentos.ContainsKey("solucao") ? Argumentos["solucao"] : null;

            // Runs before the overrides below, so the loaded report fills the controls and a
            // connection or command argument then replaces what the file set. With no file,
            // example 1 is passed along.
            arquivoAbrir(arquivo, 1);

            if (!string.IsNullOrEmpty(conexao)) {
                string _Server = null;
                string _InitialDB = null;

                // The solution file is skipped when it is empty or is a lone double-quote
                // character; the Server and InitialDB values then stay null.
                if (!string.IsNullOrEmpty(solucao) && solucao != "\"") {
                    Clipboard.SetText(solucao);
                    // The text is read as UTF-8 and turned back into bytes for XmlDocument. With
                    // XmlResolver set to null, no external resources are resolved.
                    string _Conteudo = File.ReadAllText(solucao, System.Text.Encoding.UTF8);

                    byte[] _ByteArray = System.Text.Encoding.UTF8.GetBytes(_Conteudo);
                    MemoryStream _Ms = new MemoryStream(_ByteArray);
                    System.Xml.XmlDocument _Xml = new System.Xml.XmlDocument();
                    _Xml.XmlResolver = null;
                    _Xml.Load(_Ms);

                    // Only the first Server and first InitialDB values are used.
                    _Server = Relatorio.XmlValorPrimeiroObter(_Xml, "Server");
                    _InitialDB = Relatorio.XmlValorPrimeiroObter(_Xml, "InitialDB");
                }

                // ConexaoDefinir returns the connection string it settled on, and that string is
                // what the combo shows.
                conexao = _Relatorio.ConexaoDefinir(conexao, _Server, _InitialDB);
                cboConexao.Text = conexao;
            }
            
            if (!string.IsNullOrEmpty(comando))
            {
                // Set after the file load, so it replaces the command the report carried.
                _Relatorio.ComandoDefinir(comando);
                txtComando.Text = comando;
            }

            // The "execucao" mode keeps only the run tab and its filter grid and hides every
            // editing and file action.
            if (acao == "execucao")
            {
                //Esconder menu
                mnuGeral.Visible = false;
                // The toolbar file buttons and the external builder button are hidden along with
                // the menu.
                btnNovo.Visible = false;
                btnAbrir.Visible = false;
                btnSalvar.Visible = false;
                tooSeparador1.Visible = false;
                btnConstrutor.Visible= false;
                //Remover conteúdo do tabCabecalho
                tabGeral.TabPages.Remove(tabCabecalho);
                // Reads the title from the first Cabecalho row. A DBNull title becomes null, so
                // the label then shows only the "Relatório: " prefix.
                string _Titulo = _Relatorio.ExtensaoDS.Tables["Cabecalho"].Rows[0]["Titulo"] != DBNull.Value ?
                    (string)_Relatorio.ExtensaoDS.Tables["Cabecalho"].Rows[0]["Titulo"] : null;
                //Exibir o título do relatório
                lblTitulo.Text = "Relatório: " + _Titulo;
                // lblTitulo lived on the removed header tab, so it is moved onto the form and
                // placed 4 pixels below the toolbar.
                lblTitulo.Parent = this;
                lblTitulo.Location = new System.Drawing.Point(4, tooGeral.Height + 4);
                //Remover abas não usadas
                tabGeral.TabPages.Remove(tabFiltros);
                tabGeral.TabPages.Remove(tabColunas);
                tabGeral.TabPages.Remove(tabComando);
                tabGeral.TabPages.Remove(tabAgrupamentos);
                //Esconder visualização do Construtor de Relatórios
                mnuExecutar.Visible = false;
                // The output tabs are hidden, so the space they used goes to the filter grid
                // below.
                tabSaida.Visible = false;
                //Aumentar a grade de filtro
                int _Altura = tabExecucao.ClientSize.Height - 8;
                int _AlturaLbl = lblFiltros.Height + 4;
                int _AlturaSai = 0;
                grdUsuarioFiltro.Size = new System.Drawing.Size(grdUsuarioFiltro.Width, _Altura - _AlturaLbl - _AlturaSai);
                // Anchoring all four sides makes the enlarged grid follow the form as it resizes.
                grdUsuarioFiltro.Anchor = AnchorStyles.Bottom | AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            }
            else if (acao == "executar")
            {
                // Passing a null e makes btnVisualizar_ButtonClick rebuild the structure. The flag
                // is set afterwards so that frmPrincipal_Load closes the form once the preview has
                // been shown.
                btnVisualizar_ButtonClick(null, null);
                executarModo = true;
            }
        }
        private void frmPrincipal_Load(object sender, EventArgs e)
        {
            // Load fires after the constructor finishes, so the "executar" mode closes the form
            // here instead of inside the constructor.
            if (executarModo) 
                sair();
        }
        private void estruturaIndicarHabilitarEdicaoExterna()
        {
            // The external builder button is enabled only when a file path exists and the
            // structure status is Completo. The label shows "Completo" or "Pré-gerado".
            bool _R = _Relatorio.RelatorioSituacao == Relatorio.SituacaoTipo.Completo;
            lblEstrutura.Text = "(Estrutura do Relatório: " + (_R ? "Completo" : "Pré-gerado") + ")";
            btnConstrutor.Enabled = !string.IsNullOrEmpty(Arquivo) & _R;
        }
        #endregion
        #region Eventos
        //Arquivo
        /// <summary>
        /// Abrir o relatório
        /// </summary>
        private void arquivoAbrir(string Arquivo = null, int? Exemplo = null)
        {
            // Commits any pending edit into the current report before it is replaced.
            this.Validate();

            Cursor.Current = Cursors.WaitCursor;

            // Assigned through the property so that the title bar updates as well.
            this.Arquivo = Arquivo;
            _Relatorio.Abrir(Arquivo, Exemplo);
            estruturaIndicarHabilitarEdicaoExterna();

            // Tables are matched by name. Every Cabecalho row overwrites the same controls, so
            // with several rows the last one wins.
            foreach (DataTable _Tabela in _Relatorio.ExtensaoDS.Tables) {
                if (_Tabela.TableName == "Cabecalho") {
                    foreach (DataRow _Linha in _Tabela.Rows) {
                        txtTitulo.Text = ValorObter<string>(_Linha["Titulo"]);
                        txtTitulosub.Text = ValorObter<string>(_Linha["Titulosub"]);
                        cboDisposicao.Text = ValorObter<string>(_Linha["Disposicao"]);
                        txtLogo.Text = ValorObter<string>(_Linha["Logo"]);

                        // Called after txtLogo is filled, because the preview is decoded from that
                        // text.
                        logoImagemCarregar();

                        cboConexao.Text = _Relatorio.ConexaoObter();
                        txtComando.Text = _Relatorio.ComandoObter();
                    }
                }
                else if (_Tabela.TableName == "Filtro") {
                    // The combo columns get their value and display members and their lists before
                    // the grid is bound. Stored codes then show as descriptions.
                    colFTipo.ValueMember = "Codigo";
                    colFTipo.DisplayMember = "Descricao";
                    colFTipo.DataSource = FiltroDadosTipos();

                    colFOperador.ValueMember = "Codigo";
                    colFOperador.DisplayMember = "Descricao";
                    colFOperador.DataSource = FiltroOperadores();

                    grdFiltro.DataSource = _Tabela;
                    // The user filter grid is rebuilt from the newly loaded filter definitions.
                    filtrosAplicar();
                }
                else if (_Tabela.TableName == "Coluna") {
                    colCAlinhamento.ValueMember = "Codigo";
                    colCAlinhamento.DisplayMember = "Descricao";
                    colCAlinhamento.DataSource = ColunaAlinhamentos();

                    grdColunas.DataSource = _Tabela;
                }
                else if (_Tabela.TableName == "Agrupamento") {
                    grdAgrupamentos.DataSource = _Tabela;
                }
            }

            // Variables are bound separately because they come from _Relatorio.Variaveis and not
            // from ExtensaoDS.
            grdVariaveis.DataSource = _Relatorio.Variaveis;
        }
        #region executar
        /// <summary>
        /// Executa a consulta do SQL gerado
        /// </summary>
        private bool executar()
        {
            //Executar o comando de acordo com o filtro atual
            var _R = _Relatorio.Executar((DataTable)grdUsuarioFiltro.DataSource);
            // Item1 is the value returned to the caller, Item2 is the generated SQL shown on the
            // SQL tab, and Item3 is the result data.
            DataSet _Dados = _R.Item3;
            txtSaida.Text = _R.Item2;
            //Salvar os dados
            grdDados.DataSource = _Dados != null && _Dados.Tables.Count > 0 ? _Dados.Tables[_Dados.Tables.Count - 1] : null;
            // The grid shows only the last table; with 3 tables it shows index 2, and with none it
            // shows null. Tag keeps the whole DataSet for visualizarI.
            grdDados.Tag = _Dados;

            return _R.Item1;
        }
        #endregion
        #region Visualizar

        /// <summary>
        /// Executar o SQL do relatório e exibi-lo
        /// Em caso de erro, exibir a mensagem
        /// </summary>
        /// <param name="Recriar">Recriar a estrutura do relatório</param>
        private void visualizarI(bool Recriar = false)
        {
            this.Validate();

            // An empty path ends the preview before anything is run.
            string _CaminhoReportBuilder20 = Relatorio.ReportBuilder20CaminhoOuAlerta();
            if (string.IsNullOrEmpty(_CaminhoReportBuilder20))
                return;

            Cursor.Current = Cursors.WaitCursor;
            // A false result stops here, so Visualizar is never called without data.
            bool _ExecutadoOuArgumentosPreenchidos = this.executar();
            if (!_ExecutadoOuArgumentosPreenchidos)
                return;

            // This is the DataSet that executar just stored in the Tag.
            DataSet _Dados = (DataSet)grdDados.Tag;
            DataTable _ParametrosOriginais = (DataTable)grdUsuarioFiltro.DataSource;

            _Relatorio.Visualizar(_Dados, _ParametrosOriginais, Recriar);
            // The preview may rebuild the structure, so the status label and builder button are
            // refreshed.
            estruturaIndicarHabilitarEdicaoExterna();
        }
        private void mnuSair_Click(object sender, EventArgs e)
        {
            sair();
        }
        private void sair()
        {
            // Validating before Close commits the focused control's edit.
            this.Validate();
            Close();
        }
        #endregion
        #region Salvar
        private void mnuSalvar_Click(object sender, EventArgs e)
        {
            salvar();
        }
        /// <summary>
        /// Salvar o relatório no arquivo
        /// </summary>
        /// <returns>Se o relatório foi salvo</returns>
        private bool salvar(bool AvisoIgnorar = false, bool SalvarComo = false)
        {
            this.Validate();

            //Exibir tela para seleção de arquivo
            if (string.IsNullOrEmpty(Arquivo) | SalvarComo)
            {
                // Shown when there is no path yet or when Salvar como is chosen. Cancelling
                // returns false with nothing written.
                SaveFileDialog _Dialogo = new SaveFileDialog();
                _Dialogo.Filter = "*.rdlc|*.rdlc";
                _Dialogo.Title = "Salvar Relatório";

                DialogResult _Resultado = _Dialogo.ShowDialog();
                if (!(_Resultado == DialogResult.OK))
                    return false;

                // Setting the property also updates the window title.
                Arquivo = _Dialogo.FileName;
            }

            Cursor.Current = Cursors.WaitCursor;

            try {
                // Any exception is shown and turned into a false return. AvisoIgnorar only
                // suppresses the success message, which btnConstrutor_Click relies on.
                _Relatorio.Salvar(Arquivo);

                if (!AvisoIgnorar)
                    Util.MensagemExibir("Relatório salvo sem problemas!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, this);

                estruturaIndicarHabilitarEdicaoExterna();
                return true;
            }
            catch (Exception ex) {
                Util.ErroExibir(null, ex);
                return false;
            }
        }
        #endregion
        #region Abrir
        private void mnuAbrir_Click(object sender, EventArgs e)
        {
            this.Validate();

            OpenFileDialog _Dialogo = new OpenFileDialog();
            _Dialogo.Filter = "*.rdlc|*.rdlc";
            _Dialogo.Title = "Abrir Relatório";

            DialogResult _Resultado = _Dialogo.ShowDialog(this);
            if (!(_Resultado == DialogResult.OK))
                return;

            // arquivoAbrir validates again and reloads every grid from the chosen file.
            arquivoAbrir(_Dialogo.FileName);
        }
        #endregion
        #region Arquivo
        /// <summary>
        /// Indica o caminho do arquivo
        /// Ao modificar, exibe o nome do arquivo na barra de títulos
        /// </summary>
        public string Arquivo
        {
            get
            {
                return _Arquivo;
            }
            
            set
            {
                _Arquivo = value;
                // The title text is built by Util.TituloVersaoObter from the path, which may be
                // null.
                Text = Util.TituloVersaoObter(_Arquivo);
            }
        }
        #endregion
        //Filtros
        #region Filtros Aplicar
        private void btnFiltrosAplicar_Click(object sender, EventArgs e)
        {
            filtrosAplicar();
        }
        /// <summary>
        /// Recarregar e aplicar de acordo com os dados da área final do usuário
        /// </summary>
        private void filtrosAplicar()
        {
            // A fresh list replaces the grid source, so values typed earlier are discarded.
            grdUsuarioFiltro.DataSource = _Relatorio.UsuarioFiltrosListar();

            //Aplicar somente leitura para cada linha, conforme a coluna Leitura
            foreach (DataGridViewRow _Linha in grdUsuarioFiltro.Rows) {
                DataRowView _Item = (DataRowView)_Linha.DataBoundItem;
                // A row becomes read-only only when Leitura is true; DBNull counts as false.
                _Linha.ReadOnly = _Item.Row["Leitura"] != DBNull.Value && (bool)_Item.Row["Leitura"];
            }

            // Old results are cleared, because they no longer match the rebuilt filters.
            grdDados.DataSource = null;
        }
        #endregion
        //Cabeçalho
        #region Cabeçalho Validar
        private void txtTitulo_Validated(object sender, EventArgs e)
        {
            // The header handlers write into row 0 of Cabecalho, the row arquivoAbrir read from.
            _Relatorio.ExtensaoDS.Tables["Cabecalho"].Rows[0]["Titulo"] = txtTitulo.Text;
        }
        private void txtTitulosub_Validated(object sender, EventArgs e)
        {
            _Relatorio.ExtensaoDS.Tables["Cabecalho"].Rows[0]["Titulosub"] = txtTitulosub.Text;
        }
        private void cboDisposicao_Validated(object sender, EventArgs e)
        {
            _Relatorio.ExtensaoDS.Tables["Cabecalho"].Rows[0]["Disposicao"] = cboDisposicao.Text;
        }
        #endregion
        //Comando
        #region Comando Validar
        private void txtComando_Validated(object sender, EventArgs e)
        {
            // Command and connection reach the report only on validation, which is why the actions
            // call Validate first.
            _Relatorio.ComandoDefinir(txtComando.Text);
        }
        private void cboConexao_Validated(object sender, EventArgs e)
        {
            _Relatorio.ConexaoDefinir(cboConexao.Text);
        }
        #endregion
        #region Filtros

        /// <summary>
        /// Ativar para aparecer configurações opcionais
        /// </summary>
        private void chkFiltrosAvancados_CheckedChanged(object sender, EventArgs e)
        {
            //Mostrar campos avançados
            grdFiltro.Columns[colFOperadorL1.Name].Visible = chkFiltrosAvancados.Checked;
            // The advanced and optional columns are all shown or hidden together with the one
            // checkbox.
            grdFiltro.Columns[colFOperadorL2.Name].Visible = chkFiltrosAvancados.Checked;

            //Mostrar campos opcionais
            grdFiltro.Columns[colFLeitura.Name].Visible = chkFiltrosAvancados.Checked;
            grdFiltro.Columns[colFObrigatorio.Name].Visible = chkFiltrosAvancados.Checked;
        }
        #endregion
        #region Botões Esquerda

        /// <summary>
        /// Criar um relatório
        /// </summary>
        private void btnNovo_Click(object sender, EventArgs e)
        {
            // The toolbar New button loads example 1, not the blank template.
            mnuNovoExemplo1_Click(sender, e);
        }
        private void btnAbrir_Click(object sender, EventArgs e)
        {
            this.Validate();

            mnuAbrir_Click(sender, e);
        }
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            this.Validate();

            mnuSalvar_Click(sender, e);
        }
        #endregion
        #region Botões Direita
        private void btnVisualizar_ButtonClick(object sender, EventArgs e)
        {
            // A null e means rebuild the structure. The constructor and mnuEstruturaRecriar pass
            // null, while a button click or F5 pass real arguments and do not rebuild.
            bool _Recriar = e == null;
            // DesativarTratamento comes from the static import of Relatorio. When it is true,
            // exceptions propagate instead of being shown.
            if (DesativarTratamento)
                visualizarI(_Recriar);
            else {
                try {
                    visualizarI(_Recriar);
                }
                catch (Exception ex) {
                    Util.ErroExibir(null, ex);
                }
            }
        }
        private void mnuExecutar_Click(object sender, EventArgs e)
        {
            this.Validate();

            Cursor.Current = Cursors.WaitCursor;
            // Same error policy as the preview, but only runs the query and fills the output tabs.
            if (DesativarTratamento)
                executar();
            else {
                try {
                    executar();
                }
                catch (Exception ex) {
                    Util.ErroExibir(null, ex);
                }
            }
        }

        #endregion
        //Construtor
        #region Construtor
        /// <summary>
        /// Abrir o construtor externo
        /// </summary>
        private void btnConstrutor_Click(object sender, EventArgs e)
        {
            //Exibir mensagem para salvar
            DialogResult _R = MessageBox.Show("Antes de abrir o construtor auxiliar, é necessário salvar o relatório, deseja salvá-lo?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // Answering No leaves without saving or opening anything.
            if (_R == DialogResult.No)
                return;

            Cursor.Current = Cursors.WaitCursor;

            //Salvar; se não foi salvo, o construtor não abre o arquivo antigo
            if (!salvar(true))
                return;
            //Abrir o construtor
            string _ExecutavelOuErro = Relatorio.ReportBuilder20CaminhoOuAlerta();
            // An empty result means no executable was found, and nothing more is done after the
            // save.
            if (!string.IsNullOrEmpty(_ExecutavelOuErro)) {
                ProcessStartInfo _Info = new ProcessStartInfo(_ExecutavelOuErro, Arquivo);
                Process _Processo = Process.Start(_Info);
                // Blocks the form until the external program exits. The file is then reloaded so
                // that changes made there appear.
                _Processo.WaitForExit();
                _Processo.Dispose();
                //Recarregar o arquivo
                arquivoAbrir(Arquivo);
                Util.MensagemExibir("O arquivo foi recarregado!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, this);
            }
        }
        private void frmPrincipal_KeyDown(object sender, KeyEventArgs e)
        {
            // This works from any control, because the designer sets KeyPreview on the form.
            if (e.KeyCode == Keys.F5)
                btnVisualizar_ButtonClick(sender, e);
        }
        #endregion
        #region Agrupamentos
        /// <summary>
        /// Ativar para aparecer configurações opcionais
        /// </summary>
        private void chkAgrupamentosAvancados_CheckedChanged(object sender, EventArgs e)
        {
            //Mostrar campos avançados
            grdAgrupamentos.Columns[colARotulo.Name].Visible = chkAgrupamentosAvancados.Checked;
            // The Rótulo and Largura grouping columns are toggled together.
            grdAgrupamentos.Columns[colALargura.Name].Visible = chkAgrupamentosAvancados.Checked;
        }
        #endregion
        #region Menu
        /// <summary>
        /// Criar o rdlc novamente
        /// </summary>
        private void mnuEstruturaRecriar_Click(object sender, EventArgs e)
        {
            // A null e forces the structure to be rebuilt before the preview.
            btnVisualizar_ButtonClick(sender, null);
        }
        #endregion
        #region Cabeçalho
        private void txtLogo_Validated(object sender, EventArgs e)
        {
            // Stored first, then the preview is refreshed from the same text.
            _Relatorio.ExtensaoDS.Tables["Cabecalho"].Rows[0]["Logo"] = txtLogo.Text;

            logoImagemCarregar();
        }
        private void logoImagemCarregar()
        {
            // Empty text, or text that starts with "select" after trimming and lowercasing, is
            // treated as a query and shows no image.
            if (string.IsNullOrWhiteSpace(txtLogo.Text) || txtLogo.Text.ToLower().Trim().StartsWith("select"))
                btnLogo.BackgroundImage = null;
            else {
                try {
                    // Invalid base64 or bytes that are not an image land in the catch and clear
                    // the preview.
                    byte[] _Dados = Convert.FromBase64String(txtLogo.Text);
                    MemoryStream _MemoryStream = new MemoryStream(_Dados);
                    System.Drawing.Image _Imagem = System.Drawing.Image.FromStream(_MemoryStream);
                    btnLogo.BackgroundImage = _Imagem;
                }
                catch (Exception) {
                    btnLogo.BackgroundImage = null;
                }
            }
        }
        private void mnuNovoExemplo5_Click(object sender, EventArgs e)
        {
            // The New menu items pass example numbers 1 to 5, and the blank item passes 0.
            arquivoAbrir(null, 5);
        }
        private void mnuNovoExemplo2_Click(object sender, EventArgs e)
        {
            arquivoAbrir(null, 2);
        }
        private void mnuNovoBranco_Click(object sender, EventArgs e)
        {
            arquivoAbrir(null, 0);
        }
        private void mnuNovoExemplo3_Click(object sender, EventArgs e)
        {
            arquivoAbrir(null, 3);
        }
        private void mnuNovoExemplo4_Click(object sender, EventArgs e)
        {
            arquivoAbrir(null, 4);
        }
        private void mnuNovoExemplo1_Click(object sender, EventArgs e)
        {
            arquivoAbrir(null, 1);
        }
        private void txtTitulo_TextChanged(object sender, EventArgs e)
        {
            fonteAlterar(txtTitulo);
        }
        /// <summary>
        /// Fontes das caixas do cabeçalho (padrão e SQL), criadas uma só vez
        /// </summary>
        private readonly System.Drawing.Font _FontePadrao = new System.Drawing.Font("Tahoma", 8f);
        private readonly System.Drawing.Font _FonteSQL = new System.Drawing.Font("Consolas", 10f);
        private void fonteAlterar(TextBox Caixa)
        {
            // Text that starts with "select" switches to the monospaced font, and anything else
            // goes back to Tahoma. The font is reassigned only when it differs, not on every
            // keystroke.
            bool _ParaSQL = Caixa.Text.ToLower().Trim().StartsWith("select");
            if (_ParaSQL && Caixa.Font != _FonteSQL) {
                Caixa.Font = _FonteSQL;
            }
            else if (!_ParaSQL && Caixa.Font != _FontePadrao) {
                Caixa.Font = _FontePadrao;
            }
        }
        private void txtTitulosub_TextChanged(object sender, EventArgs e)
        {
            fonteAlterar(txtTitulosub);
        }
        private void txtLogo_TextChanged(object sender, EventArgs e)
        {
            fonteAlterar(txtLogo);
        }
        private void btnLogo_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "*.png|*.png|*.jpg|*.jpg";
            dialog.Title = "Abrir imagem para logo";

            DialogResult _Resultado = dialog.ShowDialog(this);
            if (!(_Resultado == DialogResult.OK))
                return;

            byte[] _ImagemDados = File.ReadAllBytes(dialog.FileName);

            // 512000 bytes is 500 × 1024, the 500KB limit in the message.
            if (_ImagemDados.Length > 512000) {
                //500KB
                Util.MensagemExibir("A imagem não pode ser superior a 500KB!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, this);
            }
            else {
                // Setting Text in code does not raise Validated, so the handler is called directly
                // to store the logo and load its preview.
                txtLogo.Text = Convert.ToBase64String(_ImagemDados);
                txtLogo_Validated(sender, e);
            }
        }
        private void mnuSalvarComo_Click(object sender, EventArgs e)
        {
            salvar(false, true);
        }
        #endregion
        #region Colunas & Agrupamentos Validar
        private void tabelaOrdenar(DataGridView Grade, string TabelaNome)
        {
            // ToTable builds a new table, so the old one is removed and the sorted copy is added
            // under the same name. The grid is rebound to the copy.
            DataTable _Tabela = _Relatorio.ExtensaoDS.Tables[TabelaNome];
            _Relatorio.ExtensaoDS.Tables.Remove(_Tabela);

            // Rows are sorted by Ordem and deleted rows are dropped; for example, Ordem values 3,
            // 1, 2 come back as 1, 2, 3.
            _Tabela = new DataView(_Tabela, "", "Ordem", DataViewRowState.CurrentRows).ToTable();
            _Relatorio.ExtensaoDS.Tables.Add(_Tabela);

            Grade.DataSource = _Tabela;
        }
        private void grdColunas_Validated(object sender, EventArgs e)
        {
            tabelaOrdenar(grdColunas, "Coluna");
        }
        private void grdFiltro_Validated(object sender, EventArgs e)
        {
            // The filter grid is re-sorted by Ordem the same way as the column grid.
            tabelaOrdenar(grdFiltro, "Filtro");
        }
        /// <summary>
        /// With a handler attached, invalid cell values, such as a combo code missing from its
        /// list, no longer bring up the grid's default error dialog.
        /// </summary>
        private void grdFiltro_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }
        #endregion
        #endregion
    }
}
