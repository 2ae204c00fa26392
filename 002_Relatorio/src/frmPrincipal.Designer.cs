namespace Relatorio
{
    partial class frmPrincipal
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrincipal));
            this.tabGeral = new System.Windows.Forms.TabControl();
            this.tabCabecalho = new System.Windows.Forms.TabPage();
            this.lblVariaveis = new System.Windows.Forms.Label();
            this.grdVariaveis = new System.Windows.Forms.DataGridView();
            this.colVNome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVValor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnLogo = new System.Windows.Forms.Button();
            this.txtLogo = new System.Windows.Forms.TextBox();
            this.lblLogo = new System.Windows.Forms.Label();
            this.lblEstrutura = new System.Windows.Forms.Label();
            this.grbConexao = new System.Windows.Forms.GroupBox();
            this.cboConexao = new System.Windows.Forms.ComboBox();
            this.lblConexao = new System.Windows.Forms.Label();
            this.cboDisposicao = new System.Windows.Forms.ComboBox();
            this.lblDisposicao = new System.Windows.Forms.Label();
            this.txtTitulosub = new System.Windows.Forms.TextBox();
            this.lblTitulosub = new System.Windows.Forms.Label();
            this.txtTitulo = new System.Windows.Forms.TextBox();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.tabFiltros = new System.Windows.Forms.TabPage();
            this.chkFiltrosAvancados = new System.Windows.Forms.CheckBox();
            this.btnFiltrosAplicar = new System.Windows.Forms.Button();
            this.grdFiltro = new System.Windows.Forms.DataGridView();
            this.colFOperadorL1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFArgumento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFRotulo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFTipo = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colFOperador = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colFValorPadrao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFOperadorL2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFLeitura = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colFObrigatorio = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colFOrdem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabColunas = new System.Windows.Forms.TabPage();
            this.grdColunas = new System.Windows.Forms.DataGridView();
            this.colCColuna = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCRotulo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCLargura = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCAlinhamento = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colCAOrdem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabComando = new System.Windows.Forms.TabPage();
            this.txtComando = new System.Windows.Forms.TextBox();
            this.tabAgrupamentos = new System.Windows.Forms.TabPage();
            this.chkAgrupamentosAvancados = new System.Windows.Forms.CheckBox();
            this.grdAgrupamentos = new System.Windows.Forms.DataGridView();
            this.colAAgrupamento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAPosicaoInicial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAPreenchimento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colARodape = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colACabecalho = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colARotulo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colALargura = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabExecucao = new System.Windows.Forms.TabPage();
            this.tabSaida = new System.Windows.Forms.TabControl();
            this.tabSaidaDados = new System.Windows.Forms.TabPage();
            this.grdDados = new System.Windows.Forms.DataGridView();
            this.tabSaidaSQL = new System.Windows.Forms.TabPage();
            this.txtSaida = new System.Windows.Forms.TextBox();
            this.lblFiltros = new System.Windows.Forms.Label();
            this.grdUsuarioFiltro = new System.Windows.Forms.DataGridView();
            this.colUCampo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUOperadorL1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colURotulo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUTipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUOperador = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUValor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUFormato = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUOperadorL2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colULeitura = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colUObrigatorio = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colUOrdem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mnuGeral = new System.Windows.Forms.MenuStrip();
            this.mnuArquivo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNovo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNovoBranco = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSeparador2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuNovoExemplo1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNovoExemplo2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNovoExemplo3 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNovoExemplo4 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNovoExemplo5 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAbrir = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSalvar = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSalvarComo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSeparador = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSair = new System.Windows.Forms.ToolStripMenuItem();
            this.tooGeral = new System.Windows.Forms.ToolStrip();
            this.btnNovo = new System.Windows.Forms.ToolStripButton();
            this.btnAbrir = new System.Windows.Forms.ToolStripButton();
            this.btnSalvar = new System.Windows.Forms.ToolStripButton();
            this.tooSeparador1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnVisualizar = new System.Windows.Forms.ToolStripSplitButton();
            this.mnuExecutar = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEstruturaRecriar = new System.Windows.Forms.ToolStripMenuItem();
            this.btnConstrutor = new System.Windows.Forms.ToolStripButton();
            this.tabGeral.SuspendLayout();
            this.tabCabecalho.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdVariaveis)).BeginInit();
            this.grbConexao.SuspendLayout();
            this.tabFiltros.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdFiltro)).BeginInit();
            this.tabColunas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdColunas)).BeginInit();
            this.tabComando.SuspendLayout();
            this.tabAgrupamentos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdAgrupamentos)).BeginInit();
            this.tabExecucao.SuspendLayout();
            this.tabSaida.SuspendLayout();
            this.tabSaidaDados.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDados)).BeginInit();
            this.tabSaidaSQL.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdUsuarioFiltro)).BeginInit();
            this.mnuGeral.SuspendLayout();
            this.tooGeral.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabGeral
            // 
            this.tabGeral.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabGeral.Controls.Add(this.tabCabecalho);
            this.tabGeral.Controls.Add(this.tabFiltros);
            this.tabGeral.Controls.Add(this.tabColunas);
            this.tabGeral.Controls.Add(this.tabComando);
            this.tabGeral.Controls.Add(this.tabAgrupamentos);
            this.tabGeral.Controls.Add(this.tabExecucao);
            this.tabGeral.Location = new System.Drawing.Point(5, 60);
            this.tabGeral.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabGeral.Name = "tabGeral";
            this.tabGeral.SelectedIndex = 0;
            this.tabGeral.Size = new System.Drawing.Size(970, 636);
            this.tabGeral.TabIndex = 2;
            // 
            // tabCabecalho
            // 
            this.tabCabecalho.Controls.Add(this.lblVariaveis);
            this.tabCabecalho.Controls.Add(this.grdVariaveis);
            this.tabCabecalho.Controls.Add(this.btnLogo);
            this.tabCabecalho.Controls.Add(this.txtLogo);
            this.tabCabecalho.Controls.Add(this.lblLogo);
            this.tabCabecalho.Controls.Add(this.lblEstrutura);
            this.tabCabecalho.Controls.Add(this.grbConexao);
            this.tabCabecalho.Controls.Add(this.cboDisposicao);
            this.tabCabecalho.Controls.Add(this.lblDisposicao);
            this.tabCabecalho.Controls.Add(this.txtTitulosub);
            this.tabCabecalho.Controls.Add(this.lblTitulosub);
            this.tabCabecalho.Controls.Add(this.txtTitulo);
            this.tabCabecalho.Controls.Add(this.lblTitulo);
            this.tabCabecalho.Location = new System.Drawing.Point(4, 26);
            this.tabCabecalho.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabCabecalho.Name = "tabCabecalho";
            this.tabCabecalho.Size = new System.Drawing.Size(962, 600);
            this.tabCabecalho.TabIndex = 4;
            this.tabCabecalho.Text = "Cabeçalho";
            this.tabCabecalho.UseVisualStyleBackColor = true;
            // 
            // lblVariaveis
            // 
            this.lblVariaveis.AutoSize = true;
            this.lblVariaveis.Location = new System.Drawing.Point(5, 300);
            this.lblVariaveis.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblVariaveis.Name = "lblVariaveis";
            this.lblVariaveis.Size = new System.Drawing.Size(60, 17);
            this.lblVariaveis.TabIndex = 10;
            this.lblVariaveis.Text = "Variáveis";
            // 
            // grdVariaveis
            // 
            this.grdVariaveis.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdVariaveis.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdVariaveis.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colVNome,
            this.colVValor});
            this.grdVariaveis.Location = new System.Drawing.Point(5, 320);
            this.grdVariaveis.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grdVariaveis.Name = "grdVariaveis";
            this.grdVariaveis.RowHeadersWidth = 51;
            this.grdVariaveis.Size = new System.Drawing.Size(950, 250);
            this.grdVariaveis.TabIndex = 11;
            // 
            // colVNome
            // 
            this.colVNome.DataPropertyName = "Name";
            this.colVNome.HeaderText = "Nome";
            this.colVNome.MinimumWidth = 6;
            this.colVNome.Name = "colVNome";
            this.colVNome.Width = 125;
            // 
            // colVValor
            // 
            this.colVValor.DataPropertyName = "Value";
            this.colVValor.HeaderText = "Valor";
            this.colVValor.MinimumWidth = 6;
            this.colVValor.Name = "colVValor";
            this.colVValor.Width = 125;
            // 
            // btnLogo
            // 
            this.btnLogo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnLogo.Location = new System.Drawing.Point(865, 175);
            this.btnLogo.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnLogo.Name = "btnLogo";
            this.btnLogo.Size = new System.Drawing.Size(90, 65);
            this.btnLogo.TabIndex = 8;
            this.btnLogo.Text = "Logo";
            this.btnLogo.UseVisualStyleBackColor = true;
            this.btnLogo.Click += new System.EventHandler(this.btnLogo_Click);
            // 
            // txtLogo
            // 
            this.txtLogo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLogo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLogo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtLogo.Location = new System.Drawing.Point(80, 175);
            this.txtLogo.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtLogo.MaxLength = 999999999;
            this.txtLogo.Multiline = true;
            this.txtLogo.Name = "txtLogo";
            this.txtLogo.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtLogo.Size = new System.Drawing.Size(779, 64);
            this.txtLogo.TabIndex = 7;
            this.txtLogo.TextChanged += new System.EventHandler(this.txtLogo_TextChanged);
            this.txtLogo.Validated += new System.EventHandler(this.txtLogo_Validated);
            // 
            // lblLogo
            // 
            this.lblLogo.AutoSize = true;
            this.lblLogo.Location = new System.Drawing.Point(5, 175);
            this.lblLogo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLogo.Name = "lblLogo";
            this.lblLogo.Size = new System.Drawing.Size(59, 17);
            this.lblLogo.TabIndex = 6;
            this.lblLogo.Text = "Logo 64";
            // 
            // lblEstrutura
            // 
            this.lblEstrutura.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEstrutura.Location = new System.Drawing.Point(675, 575);
            this.lblEstrutura.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEstrutura.Name = "lblEstrutura";
            this.lblEstrutura.Size = new System.Drawing.Size(280, 16);
            this.lblEstrutura.TabIndex = 12;
            this.lblEstrutura.Text = "(Estrutura do Relatório: Pré-gerado)";
            this.lblEstrutura.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // grbConexao
            // 
            this.grbConexao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grbConexao.Controls.Add(this.cboConexao);
            this.grbConexao.Controls.Add(this.lblConexao);
            this.grbConexao.Location = new System.Drawing.Point(5, 245);
            this.grbConexao.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grbConexao.Name = "grbConexao";
            this.grbConexao.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grbConexao.Size = new System.Drawing.Size(950, 50);
            this.grbConexao.TabIndex = 9;
            this.grbConexao.TabStop = false;
            this.grbConexao.Text = "Conexão";
            // 
            // cboConexao
            // 
            this.cboConexao.FormattingEnabled = true;
            this.cboConexao.Items.AddRange(new object[] {
            "Data Source={servidor_velnenix}; Initial Catalog={banco_velnenix}",
            "Data Source=servidor_instancia; Initial Catalog=banco_dados",
            "Data Source=servidor_instancia; Initial Catalog=banco_dados; User Id=usuario_banco; Password=senha_banco"});
            this.cboConexao.Location = new System.Drawing.Point(75, 15);
            this.cboConexao.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cboConexao.Name = "cboConexao";
            this.cboConexao.Size = new System.Drawing.Size(864, 25);
            this.cboConexao.TabIndex = 1;
            this.cboConexao.Validated += new System.EventHandler(this.cboConexao_Validated);
            // 
            // lblConexao
            // 
            this.lblConexao.AutoSize = true;
            this.lblConexao.Location = new System.Drawing.Point(10, 20);
            this.lblConexao.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblConexao.Name = "lblConexao";
            this.lblConexao.Size = new System.Drawing.Size(44, 17);
            this.lblConexao.TabIndex = 0;
            this.lblConexao.Text = "Texto";
            // 
            // cboDisposicao
            // 
            this.cboDisposicao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDisposicao.FormattingEnabled = true;
            this.cboDisposicao.Items.AddRange(new object[] {
            "Retrato",
            "Paisagem"});
            this.cboDisposicao.Location = new System.Drawing.Point(80, 145);
            this.cboDisposicao.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cboDisposicao.Name = "cboDisposicao";
            this.cboDisposicao.Size = new System.Drawing.Size(174, 25);
            this.cboDisposicao.TabIndex = 5;
            this.cboDisposicao.Validated += new System.EventHandler(this.cboDisposicao_Validated);
            // 
            // lblDisposicao
            // 
            this.lblDisposicao.AutoSize = true;
            this.lblDisposicao.Location = new System.Drawing.Point(5, 145);
            this.lblDisposicao.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDisposicao.Name = "lblDisposicao";
            this.lblDisposicao.Size = new System.Drawing.Size(72, 17);
            this.lblDisposicao.TabIndex = 4;
            this.lblDisposicao.Text = "Disposição";
            // 
            // txtTitulosub
            // 
            this.txtTitulosub.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTitulosub.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTitulosub.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTitulosub.Location = new System.Drawing.Point(80, 75);
            this.txtTitulosub.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtTitulosub.MaxLength = 999999999;
            this.txtTitulosub.Multiline = true;
            this.txtTitulosub.Name = "txtTitulosub";
            this.txtTitulosub.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtTitulosub.Size = new System.Drawing.Size(874, 64);
            this.txtTitulosub.TabIndex = 3;
            this.txtTitulosub.TextChanged += new System.EventHandler(this.txtTitulosub_TextChanged);
            this.txtTitulosub.Validated += new System.EventHandler(this.txtTitulosub_Validated);
            // 
            // lblTitulosub
            // 
            this.lblTitulosub.AutoSize = true;
            this.lblTitulosub.Location = new System.Drawing.Point(5, 75);
            this.lblTitulosub.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTitulosub.Name = "lblTitulosub";
            this.lblTitulosub.Size = new System.Drawing.Size(62, 17);
            this.lblTitulosub.TabIndex = 2;
            this.lblTitulosub.Text = "Subtítulo";
            // 
            // txtTitulo
            // 
            this.txtTitulo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTitulo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTitulo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTitulo.Location = new System.Drawing.Point(80, 5);
            this.txtTitulo.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtTitulo.MaxLength = 999999999;
            this.txtTitulo.Multiline = true;
            this.txtTitulo.Name = "txtTitulo";
            this.txtTitulo.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtTitulo.Size = new System.Drawing.Size(874, 64);
            this.txtTitulo.TabIndex = 1;
            this.txtTitulo.TextChanged += new System.EventHandler(this.txtTitulo_TextChanged);
            this.txtTitulo.Validated += new System.EventHandler(this.txtTitulo_Validated);
            // 
            // lblTitulo
            // 
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.Location = new System.Drawing.Point(5, 5);
            this.lblTitulo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(41, 17);
            this.lblTitulo.TabIndex = 0;
            this.lblTitulo.Text = "Título";
            // 
            // tabFiltros
            // 
            this.tabFiltros.Controls.Add(this.chkFiltrosAvancados);
            this.tabFiltros.Controls.Add(this.btnFiltrosAplicar);
            this.tabFiltros.Controls.Add(this.grdFiltro);
            this.tabFiltros.Location = new System.Drawing.Point(4, 26);
            this.tabFiltros.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabFiltros.Name = "tabFiltros";
            this.tabFiltros.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabFiltros.Size = new System.Drawing.Size(962, 600);
            this.tabFiltros.TabIndex = 0;
            this.tabFiltros.Text = "Filtros";
            this.tabFiltros.UseVisualStyleBackColor = true;
            // 
            // chkFiltrosAvancados
            // 
            this.chkFiltrosAvancados.AutoSize = true;
            this.chkFiltrosAvancados.Location = new System.Drawing.Point(5, 5);
            this.chkFiltrosAvancados.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkFiltrosAvancados.Name = "chkFiltrosAvancados";
            this.chkFiltrosAvancados.Size = new System.Drawing.Size(221, 21);
            this.chkFiltrosAvancados.TabIndex = 2;
            this.chkFiltrosAvancados.Text = "&Exibir configurações avançadas";
            this.chkFiltrosAvancados.UseVisualStyleBackColor = true;
            this.chkFiltrosAvancados.CheckedChanged += new System.EventHandler(this.chkFiltrosAvancados_CheckedChanged);
            // 
            // btnFiltrosAplicar
            // 
            this.btnFiltrosAplicar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFiltrosAplicar.Location = new System.Drawing.Point(845, 560);
            this.btnFiltrosAplicar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnFiltrosAplicar.Name = "btnFiltrosAplicar";
            this.btnFiltrosAplicar.Size = new System.Drawing.Size(110, 35);
            this.btnFiltrosAplicar.TabIndex = 1;
            this.btnFiltrosAplicar.Text = "&Aplicar";
            this.btnFiltrosAplicar.UseVisualStyleBackColor = true;
            this.btnFiltrosAplicar.Click += new System.EventHandler(this.btnFiltrosAplicar_Click);
            // 
            // grdFiltro
            // 
            this.grdFiltro.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdFiltro.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdFiltro.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colFOperadorL1,
            this.colFArgumento,
            this.colFRotulo,
            this.colFTipo,
            this.colFOperador,
            this.colFValorPadrao,
            this.colFOperadorL2,
            this.colFLeitura,
            this.colFObrigatorio,
            this.colFOrdem});
            this.grdFiltro.Location = new System.Drawing.Point(5, 30);
            this.grdFiltro.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grdFiltro.Name = "grdFiltro";
            this.grdFiltro.RowHeadersWidth = 51;
            this.grdFiltro.Size = new System.Drawing.Size(950, 525);
            this.grdFiltro.TabIndex = 0;
            this.grdFiltro.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.grdFiltro_DataError);
            this.grdFiltro.Validated += new System.EventHandler(this.grdFiltro_Validated);
            // 
            // colFOperadorL1
            // 
            this.colFOperadorL1.DataPropertyName = "OperadorL1";
            this.colFOperadorL1.HeaderText = "Operador Livre 1";
            this.colFOperadorL1.MinimumWidth = 6;
            this.colFOperadorL1.Name = "colFOperadorL1";
            this.colFOperadorL1.Visible = false;
            this.colFOperadorL1.Width = 125;
            // 
            // colFArgumento
            // 
            this.colFArgumento.DataPropertyName = "Campo";
            this.colFArgumento.HeaderText = "Campo";
            this.colFArgumento.MinimumWidth = 6;
            this.colFArgumento.Name = "colFArgumento";
            this.colFArgumento.Width = 125;
            // 
            // colFRotulo
            // 
            this.colFRotulo.DataPropertyName = "Rotulo";
            this.colFRotulo.HeaderText = "Rótulo";
            this.colFRotulo.MinimumWidth = 6;
            this.colFRotulo.Name = "colFRotulo";
            this.colFRotulo.Width = 125;
            // 
            // colFTipo
            // 
            this.colFTipo.DataPropertyName = "Tipo";
            this.colFTipo.HeaderText = "Tipo";
            this.colFTipo.MinimumWidth = 6;
            this.colFTipo.Name = "colFTipo";
            this.colFTipo.Width = 125;
            // 
            // colFOperador
            // 
            this.colFOperador.DataPropertyName = "Operador";
            this.colFOperador.HeaderText = "Operador";
            this.colFOperador.MinimumWidth = 6;
            this.colFOperador.Name = "colFOperador";
            this.colFOperador.Width = 125;
            // 
            // colFValorPadrao
            // 
            this.colFValorPadrao.DataPropertyName = "ValorPadrao";
            this.colFValorPadrao.HeaderText = "Valor Padrão";
            this.colFValorPadrao.MinimumWidth = 6;
            this.colFValorPadrao.Name = "colFValorPadrao";
            this.colFValorPadrao.Width = 125;
            // 
            // colFOperadorL2
            // 
            this.colFOperadorL2.DataPropertyName = "OperadorL2";
            this.colFOperadorL2.HeaderText = "Operador Livre 2";
            this.colFOperadorL2.MinimumWidth = 6;
            this.colFOperadorL2.Name = "colFOperadorL2";
            this.colFOperadorL2.Visible = false;
            this.colFOperadorL2.Width = 125;
            // 
            // colFLeitura
            // 
            this.colFLeitura.DataPropertyName = "Leitura";
            this.colFLeitura.HeaderText = "Leitura Som.";
            this.colFLeitura.MinimumWidth = 6;
            this.colFLeitura.Name = "colFLeitura";
            this.colFLeitura.Visible = false;
            this.colFLeitura.Width = 125;
            // 
            // colFObrigatorio
            // 
            this.colFObrigatorio.DataPropertyName = "Obrigatorio";
            this.colFObrigatorio.HeaderText = "Obrigatório";
            this.colFObrigatorio.MinimumWidth = 6;
            this.colFObrigatorio.Name = "colFObrigatorio";
            this.colFObrigatorio.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colFObrigatorio.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colFObrigatorio.Visible = false;
            this.colFObrigatorio.Width = 125;
            // 
            // colFOrdem
            // 
            this.colFOrdem.DataPropertyName = "Ordem";
            this.colFOrdem.HeaderText = "Ordem";
            this.colFOrdem.MinimumWidth = 6;
            this.colFOrdem.Name = "colFOrdem";
            this.colFOrdem.Width = 50;
            // 
            // tabColunas
            // 
            this.tabColunas.Controls.Add(this.grdColunas);
            this.tabColunas.Location = new System.Drawing.Point(4, 26);
            this.tabColunas.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabColunas.Name = "tabColunas";
            this.tabColunas.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabColunas.Size = new System.Drawing.Size(962, 600);
            this.tabColunas.TabIndex = 1;
            this.tabColunas.Text = "Colunas";
            this.tabColunas.UseVisualStyleBackColor = true;
            // 
            // grdColunas
            // 
            this.grdColunas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdColunas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdColunas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCColuna,
            this.colCRotulo,
            this.colCLargura,
            this.colCAlinhamento,
            this.colCAOrdem});
            this.grdColunas.Location = new System.Drawing.Point(5, 5);
            this.grdColunas.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grdColunas.Name = "grdColunas";
            this.grdColunas.RowHeadersWidth = 51;
            this.grdColunas.Size = new System.Drawing.Size(950, 590);
            this.grdColunas.TabIndex = 0;
            this.grdColunas.Validated += new System.EventHandler(this.grdColunas_Validated);
            // 
            // colCColuna
            // 
            this.colCColuna.DataPropertyName = "Campo";
            this.colCColuna.HeaderText = "Campo";
            this.colCColuna.MinimumWidth = 6;
            this.colCColuna.Name = "colCColuna";
            this.colCColuna.Width = 125;
            // 
            // colCRotulo
            // 
            this.colCRotulo.DataPropertyName = "Rotulo";
            this.colCRotulo.HeaderText = "Rótulo";
            this.colCRotulo.MinimumWidth = 6;
            this.colCRotulo.Name = "colCRotulo";
            this.colCRotulo.Width = 125;
            // 
            // colCLargura
            // 
            this.colCLargura.DataPropertyName = "Largura";
            this.colCLargura.HeaderText = "Largura (mm)";
            this.colCLargura.MinimumWidth = 6;
            this.colCLargura.Name = "colCLargura";
            this.colCLargura.Width = 125;
            // 
            // colCAlinhamento
            // 
            this.colCAlinhamento.DataPropertyName = "Alinhamento";
            this.colCAlinhamento.HeaderText = "Alinhamento";
            this.colCAlinhamento.MinimumWidth = 6;
            this.colCAlinhamento.Name = "colCAlinhamento";
            this.colCAlinhamento.Width = 125;
            // 
            // colCAOrdem
            // 
            this.colCAOrdem.DataPropertyName = "Ordem";
            this.colCAOrdem.HeaderText = "Ordem";
            this.colCAOrdem.MinimumWidth = 6;
            this.colCAOrdem.Name = "colCAOrdem";
            this.colCAOrdem.Width = 50;
            // 
            // tabComando
            // 
            this.tabComando.Controls.Add(this.txtComando);
            this.tabComando.Location = new System.Drawing.Point(4, 26);
            this.tabComando.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabComando.Name = "tabComando";
            this.tabComando.Size = new System.Drawing.Size(962, 600);
            this.tabComando.TabIndex = 2;
            this.tabComando.Text = "Comando";
            this.tabComando.UseVisualStyleBackColor = true;
            // 
            // txtComando
            // 
            this.txtComando.AcceptsTab = true;
            this.txtComando.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtComando.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtComando.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.txtComando.Location = new System.Drawing.Point(5, 5);
            this.txtComando.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtComando.MaxLength = 999999999;
            this.txtComando.Multiline = true;
            this.txtComando.Name = "txtComando";
            this.txtComando.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtComando.Size = new System.Drawing.Size(949, 589);
            this.txtComando.TabIndex = 0;
            this.txtComando.Text = "Parceiro";
            this.txtComando.WordWrap = false;
            this.txtComando.Validated += new System.EventHandler(this.txtComando_Validated);
            // 
            // tabAgrupamentos
            // 
            this.tabAgrupamentos.Controls.Add(this.chkAgrupamentosAvancados);
            this.tabAgrupamentos.Controls.Add(this.grdAgrupamentos);
            this.tabAgrupamentos.Location = new System.Drawing.Point(4, 26);
            this.tabAgrupamentos.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabAgrupamentos.Name = "tabAgrupamentos";
            this.tabAgrupamentos.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabAgrupamentos.Size = new System.Drawing.Size(962, 600);
            this.tabAgrupamentos.TabIndex = 3;
            this.tabAgrupamentos.Text = "Agrupamentos";
            this.tabAgrupamentos.UseVisualStyleBackColor = true;
            // 
            // chkAgrupamentosAvancados
            // 
            this.chkAgrupamentosAvancados.AutoSize = true;
            this.chkAgrupamentosAvancados.Location = new System.Drawing.Point(5, 5);
            this.chkAgrupamentosAvancados.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkAgrupamentosAvancados.Name = "chkAgrupamentosAvancados";
            this.chkAgrupamentosAvancados.Size = new System.Drawing.Size(213, 21);
            this.chkAgrupamentosAvancados.TabIndex = 3;
            this.chkAgrupamentosAvancados.Text = "&Exibir configurações adicionais";
            this.chkAgrupamentosAvancados.UseVisualStyleBackColor = true;
            this.chkAgrupamentosAvancados.CheckedChanged += new System.EventHandler(this.chkAgrupamentosAvancados_CheckedChanged);
            // 
            // grdAgrupamentos
            // 
            this.grdAgrupamentos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdAgrupamentos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdAgrupamentos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colAAgrupamento,
            this.colAPosicaoInicial,
            this.colAPreenchimento,
            this.colARodape,
            this.colACabecalho,
            this.colARotulo,
            this.colALargura});
            this.grdAgrupamentos.Location = new System.Drawing.Point(5, 30);
            this.grdAgrupamentos.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grdAgrupamentos.Name = "grdAgrupamentos";
            this.grdAgrupamentos.RowHeadersWidth = 51;
            this.grdAgrupamentos.Size = new System.Drawing.Size(950, 565);
            this.grdAgrupamentos.TabIndex = 0;
            // 
            // colAAgrupamento
            // 
            this.colAAgrupamento.DataPropertyName = "Agrupamento";
            this.colAAgrupamento.HeaderText = "Agrupamento";
            this.colAAgrupamento.MinimumWidth = 6;
            this.colAAgrupamento.Name = "colAAgrupamento";
            this.colAAgrupamento.Width = 125;
            // 
            // colAPosicaoInicial
            // 
            this.colAPosicaoInicial.DataPropertyName = "PosicaoInicial";
            this.colAPosicaoInicial.HeaderText = "Posição Inicial";
            this.colAPosicaoInicial.MinimumWidth = 6;
            this.colAPosicaoInicial.Name = "colAPosicaoInicial";
            this.colAPosicaoInicial.Width = 125;
            // 
            // colAPreenchimento
            // 
            this.colAPreenchimento.DataPropertyName = "Preenchimento";
            this.colAPreenchimento.HeaderText = "Mesclagem";
            this.colAPreenchimento.MinimumWidth = 6;
            this.colAPreenchimento.Name = "colAPreenchimento";
            this.colAPreenchimento.Width = 125;
            // 
            // colARodape
            // 
            this.colARodape.DataPropertyName = "Agregacoes";
            this.colARodape.HeaderText = "Rodapés";
            this.colARodape.MinimumWidth = 6;
            this.colARodape.Name = "colARodape";
            this.colARodape.Width = 125;
            // 
            // colACabecalho
            // 
            this.colACabecalho.DataPropertyName = "AgregacoesRotulos";
            this.colACabecalho.HeaderText = "Cabeçalhos";
            this.colACabecalho.MinimumWidth = 6;
            this.colACabecalho.Name = "colACabecalho";
            this.colACabecalho.Width = 125;
            // 
            // colARotulo
            // 
            this.colARotulo.DataPropertyName = "Rotulo";
            this.colARotulo.HeaderText = "Rótulo";
            this.colARotulo.MinimumWidth = 6;
            this.colARotulo.Name = "colARotulo";
            this.colARotulo.Visible = false;
            this.colARotulo.Width = 125;
            // 
            // colALargura
            // 
            this.colALargura.DataPropertyName = "Largura";
            this.colALargura.HeaderText = "Largura (mm)";
            this.colALargura.MinimumWidth = 6;
            this.colALargura.Name = "colALargura";
            this.colALargura.Visible = false;
            this.colALargura.Width = 125;
            // 
            // tabExecucao
            // 
            this.tabExecucao.Controls.Add(this.tabSaida);
            this.tabExecucao.Controls.Add(this.lblFiltros);
            this.tabExecucao.Controls.Add(this.grdUsuarioFiltro);
            this.tabExecucao.Location = new System.Drawing.Point(4, 26);
            this.tabExecucao.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabExecucao.Name = "tabExecucao";
            this.tabExecucao.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabExecucao.Size = new System.Drawing.Size(962, 606);
            this.tabExecucao.TabIndex = 5;
            this.tabExecucao.Text = "Execução";
            this.tabExecucao.UseVisualStyleBackColor = true;
            // 
            // tabSaida
            // 
            this.tabSaida.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabSaida.Controls.Add(this.tabSaidaDados);
            this.tabSaida.Controls.Add(this.tabSaidaSQL);
            this.tabSaida.Location = new System.Drawing.Point(4, 292);
            this.tabSaida.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabSaida.Name = "tabSaida";
            this.tabSaida.SelectedIndex = 0;
            this.tabSaida.Size = new System.Drawing.Size(952, 308);
            this.tabSaida.TabIndex = 3;
            // 
            // tabSaidaDados
            // 
            this.tabSaidaDados.Controls.Add(this.grdDados);
            this.tabSaidaDados.Location = new System.Drawing.Point(4, 26);
            this.tabSaidaDados.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabSaidaDados.Name = "tabSaidaDados";
            this.tabSaidaDados.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabSaidaDados.Size = new System.Drawing.Size(944, 278);
            this.tabSaidaDados.TabIndex = 0;
            this.tabSaidaDados.Text = "Saída de Dados";
            this.tabSaidaDados.UseVisualStyleBackColor = true;
            // 
            // grdDados
            // 
            this.grdDados.AllowUserToAddRows = false;
            this.grdDados.AllowUserToDeleteRows = false;
            this.grdDados.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdDados.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdDados.Location = new System.Drawing.Point(0, 5);
            this.grdDados.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grdDados.Name = "grdDados";
            this.grdDados.ReadOnly = true;
            this.grdDados.RowHeadersWidth = 51;
            this.grdDados.Size = new System.Drawing.Size(940, 264);
            this.grdDados.TabIndex = 0;
            // 
            // tabSaidaSQL
            // 
            this.tabSaidaSQL.Controls.Add(this.txtSaida);
            this.tabSaidaSQL.Location = new System.Drawing.Point(4, 26);
            this.tabSaidaSQL.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabSaidaSQL.Name = "tabSaidaSQL";
            this.tabSaidaSQL.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabSaidaSQL.Size = new System.Drawing.Size(944, 278);
            this.tabSaidaSQL.TabIndex = 1;
            this.tabSaidaSQL.Text = "Saída SQL";
            this.tabSaidaSQL.UseVisualStyleBackColor = true;
            // 
            // txtSaida
            // 
            this.txtSaida.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSaida.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSaida.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.txtSaida.Location = new System.Drawing.Point(0, 5);
            this.txtSaida.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtSaida.MaxLength = 999999999;
            this.txtSaida.Multiline = true;
            this.txtSaida.Name = "txtSaida";
            this.txtSaida.Size = new System.Drawing.Size(940, 263);
            this.txtSaida.TabIndex = 0;
            // 
            // lblFiltros
            // 
            this.lblFiltros.AutoSize = true;
            this.lblFiltros.Location = new System.Drawing.Point(5, 5);
            this.lblFiltros.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFiltros.Name = "lblFiltros";
            this.lblFiltros.Size = new System.Drawing.Size(43, 17);
            this.lblFiltros.TabIndex = 0;
            this.lblFiltros.Text = "Filtros";
            // 
            // grdUsuarioFiltro
            // 
            this.grdUsuarioFiltro.AllowUserToAddRows = false;
            this.grdUsuarioFiltro.AllowUserToDeleteRows = false;
            this.grdUsuarioFiltro.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdUsuarioFiltro.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdUsuarioFiltro.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colUCampo,
            this.colUOperadorL1,
            this.colURotulo,
            this.colUTipo,
            this.colUOperador,
            this.colUValor,
            this.colUFormato,
            this.colUOperadorL2,
            this.colULeitura,
            this.colUObrigatorio,
            this.colUOrdem});
            this.grdUsuarioFiltro.Location = new System.Drawing.Point(5, 25);
            this.grdUsuarioFiltro.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grdUsuarioFiltro.Name = "grdUsuarioFiltro";
            this.grdUsuarioFiltro.RowHeadersVisible = false;
            this.grdUsuarioFiltro.RowHeadersWidth = 51;
            this.grdUsuarioFiltro.Size = new System.Drawing.Size(950, 260);
            this.grdUsuarioFiltro.TabIndex = 1;
            // 
            // colUCampo
            // 
            this.colUCampo.DataPropertyName = "Campo";
            this.colUCampo.HeaderText = ".Campo";
            this.colUCampo.MinimumWidth = 6;
            this.colUCampo.Name = "colUCampo";
            this.colUCampo.ReadOnly = true;
            this.colUCampo.Visible = false;
            this.colUCampo.Width = 125;
            // 
            // colUOperadorL1
            // 
            this.colUOperadorL1.DataPropertyName = "OperadorL1";
            this.colUOperadorL1.HeaderText = "Operador Livre";
            this.colUOperadorL1.MinimumWidth = 6;
            this.colUOperadorL1.Name = "colUOperadorL1";
            this.colUOperadorL1.ReadOnly = true;
            this.colUOperadorL1.Visible = false;
            this.colUOperadorL1.Width = 125;
            // 
            // colURotulo
            // 
            this.colURotulo.DataPropertyName = "Rotulo";
            this.colURotulo.HeaderText = "Campo";
            this.colURotulo.MinimumWidth = 6;
            this.colURotulo.Name = "colURotulo";
            this.colURotulo.ReadOnly = true;
            this.colURotulo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colURotulo.Width = 125;
            // 
            // colUTipo
            // 
            this.colUTipo.DataPropertyName = "Tipo";
            this.colUTipo.HeaderText = "Tipo";
            this.colUTipo.MinimumWidth = 6;
            this.colUTipo.Name = "colUTipo";
            this.colUTipo.ReadOnly = true;
            this.colUTipo.Visible = false;
            this.colUTipo.Width = 125;
            // 
            // colUOperador
            // 
            this.colUOperador.DataPropertyName = "Operador";
            this.colUOperador.HeaderText = "Operador";
            this.colUOperador.MinimumWidth = 6;
            this.colUOperador.Name = "colUOperador";
            this.colUOperador.ReadOnly = true;
            this.colUOperador.Visible = false;
            this.colUOperador.Width = 125;
            // 
            // colUValor
            // 
            this.colUValor.DataPropertyName = "Valor";
            this.colUValor.HeaderText = "Valor";
            this.colUValor.MinimumWidth = 6;
            this.colUValor.Name = "colUValor";
            this.colUValor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colUValor.Width = 125;
            // 
            // colUFormato
            // 
            this.colUFormato.DataPropertyName = "Formato";
            this.colUFormato.HeaderText = "Formato";
            this.colUFormato.MinimumWidth = 6;
            this.colUFormato.Name = "colUFormato";
            this.colUFormato.ReadOnly = true;
            this.colUFormato.Visible = false;
            this.colUFormato.Width = 125;
            // 
            // colUOperadorL2
            // 
            this.colUOperadorL2.DataPropertyName = "OperadorL2";
            this.colUOperadorL2.HeaderText = "Operador Livre 2";
            this.colUOperadorL2.MinimumWidth = 6;
            this.colUOperadorL2.Name = "colUOperadorL2";
            this.colUOperadorL2.ReadOnly = true;
            this.colUOperadorL2.Visible = false;
            this.colUOperadorL2.Width = 125;
            // 
            // colULeitura
            // 
            this.colULeitura.DataPropertyName = "Leitura";
            this.colULeitura.HeaderText = "Leitura Som.";
            this.colULeitura.MinimumWidth = 6;
            this.colULeitura.Name = "colULeitura";
            this.colULeitura.ReadOnly = true;
            this.colULeitura.Visible = false;
            this.colULeitura.Width = 125;
            // 
            // colUObrigatorio
            // 
            this.colUObrigatorio.DataPropertyName = "Obrigatorio";
            this.colUObrigatorio.HeaderText = "Obrigatório";
            this.colUObrigatorio.MinimumWidth = 6;
            this.colUObrigatorio.Name = "colUObrigatorio";
            this.colUObrigatorio.ReadOnly = true;
            this.colUObrigatorio.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colUObrigatorio.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colUObrigatorio.Visible = false;
            this.colUObrigatorio.Width = 125;
            // 
            // colUOrdem
            // 
            this.colUOrdem.DataPropertyName = "Ordem";
            this.colUOrdem.HeaderText = "Ordem";
            this.colUOrdem.MinimumWidth = 6;
            this.colUOrdem.Name = "colUOrdem";
            this.colUOrdem.Visible = false;
            this.colUOrdem.Width = 125;
            // 
            // mnuGeral
            // 
            this.mnuGeral.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.mnuGeral.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuArquivo});
            this.mnuGeral.Location = new System.Drawing.Point(0, 0);
            this.mnuGeral.Name = "mnuGeral";
            this.mnuGeral.Padding = new System.Windows.Forms.Padding(8, 2, 0, 2);
            this.mnuGeral.Size = new System.Drawing.Size(980, 28);
            this.mnuGeral.TabIndex = 0;
            this.mnuGeral.Text = "menuStrip1";
            // 
            // mnuArquivo
            // 
            this.mnuArquivo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNovo,
            this.mnuAbrir,
            this.mnuSalvar,
            this.mnuSalvarComo,
            this.mnuSeparador,
            this.mnuSair});
            this.mnuArquivo.Name = "mnuArquivo";
            this.mnuArquivo.Size = new System.Drawing.Size(75, 24);
            this.mnuArquivo.Text = "&Arquivo";
            // 
            // mnuNovo
            // 
            this.mnuNovo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNovoBranco,
            this.mnuSeparador2,
            this.mnuNovoExemplo1,
            this.mnuNovoExemplo2,
            this.mnuNovoExemplo3,
            this.mnuNovoExemplo4,
            this.mnuNovoExemplo5});
            this.mnuNovo.Image = ((System.Drawing.Image)(resources.GetObject("mnuNovo.Image")));
            this.mnuNovo.Name = "mnuNovo";
            this.mnuNovo.Size = new System.Drawing.Size(183, 26);
            this.mnuNovo.Text = "&Novo";
            // 
            // mnuNovoBranco
            // 
            this.mnuNovoBranco.Name = "mnuNovoBranco";
            this.mnuNovoBranco.Size = new System.Drawing.Size(639, 26);
            this.mnuNovoBranco.Text = "(&Em branco)";
            this.mnuNovoBranco.Click += new System.EventHandler(this.mnuNovoBranco_Click);
            // 
            // mnuSeparador2
            // 
            this.mnuSeparador2.Name = "mnuSeparador2";
            this.mnuSeparador2.Size = new System.Drawing.Size(636, 6);
            // 
            // mnuNovoExemplo1
            // 
            this.mnuNovoExemplo1.Name = "mnuNovoExemplo1";
            this.mnuNovoExemplo1.Size = new System.Drawing.Size(639, 26);
            this.mnuNovoExemplo1.Text = "&Exemplo &1: Cabeçalho mínimo, Comando";
            this.mnuNovoExemplo1.Click += new System.EventHandler(this.mnuNovoExemplo1_Click);
            // 
            // mnuNovoExemplo2
            // 
            this.mnuNovoExemplo2.Name = "mnuNovoExemplo2";
            this.mnuNovoExemplo2.Size = new System.Drawing.Size(639, 26);
            this.mnuNovoExemplo2.Text = "Exemplo &2: Cabeçalho simples, Filtro, Colunas, Comando";
            this.mnuNovoExemplo2.Click += new System.EventHandler(this.mnuNovoExemplo2_Click);
            // 
            // mnuNovoExemplo3
            // 
            this.mnuNovoExemplo3.Name = "mnuNovoExemplo3";
            this.mnuNovoExemplo3.Size = new System.Drawing.Size(639, 26);
            this.mnuNovoExemplo3.Text = "Exemplo &3: Cabeçalho complexo, Filtro, Colunas, Comando com colunas dinâmicas";
            this.mnuNovoExemplo3.Click += new System.EventHandler(this.mnuNovoExemplo3_Click);
            // 
            // mnuNovoExemplo4
            // 
            this.mnuNovoExemplo4.Name = "mnuNovoExemplo4";
            this.mnuNovoExemplo4.Size = new System.Drawing.Size(639, 26);
            this.mnuNovoExemplo4.Text = "Exemplo &4: Cabeçalho complexo, Filtro, Colunas, Comando, Agrupamentos";
            this.mnuNovoExemplo4.Click += new System.EventHandler(this.mnuNovoExemplo4_Click);
            // 
            // mnuNovoExemplo5
            // 
            this.mnuNovoExemplo5.Name = "mnuNovoExemplo5";
            this.mnuNovoExemplo5.Size = new System.Drawing.Size(639, 26);
            this.mnuNovoExemplo5.Text = "&Exemplo &5: Banco de dados do velneNix";
            this.mnuNovoExemplo5.Click += new System.EventHandler(this.mnuNovoExemplo5_Click);
            // 
            // mnuAbrir
            // 
            this.mnuAbrir.Image = ((System.Drawing.Image)(resources.GetObject("mnuAbrir.Image")));
            this.mnuAbrir.Name = "mnuAbrir";
            this.mnuAbrir.Size = new System.Drawing.Size(183, 26);
            this.mnuAbrir.Text = "&Abrir";
            this.mnuAbrir.Click += new System.EventHandler(this.mnuAbrir_Click);
            // 
            // mnuSalvar
            // 
            this.mnuSalvar.Image = ((System.Drawing.Image)(resources.GetObject("mnuSalvar.Image")));
            this.mnuSalvar.Name = "mnuSalvar";
            this.mnuSalvar.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.mnuSalvar.Size = new System.Drawing.Size(183, 26);
            this.mnuSalvar.Text = "&Salvar";
            this.mnuSalvar.Click += new System.EventHandler(this.mnuSalvar_Click);
            // 
            // mnuSalvarComo
            // 
            this.mnuSalvarComo.Name = "mnuSalvarComo";
            this.mnuSalvarComo.Size = new System.Drawing.Size(183, 26);
            this.mnuSalvarComo.Text = "Salvar &como...";
            this.mnuSalvarComo.Click += new System.EventHandler(this.mnuSalvarComo_Click);
            // 
            // mnuSeparador
            // 
            this.mnuSeparador.Name = "mnuSeparador";
            this.mnuSeparador.Size = new System.Drawing.Size(180, 6);
            // 
            // mnuSair
            // 
            this.mnuSair.Image = ((System.Drawing.Image)(resources.GetObject("mnuSair.Image")));
            this.mnuSair.Name = "mnuSair";
            this.mnuSair.Size = new System.Drawing.Size(183, 26);
            this.mnuSair.Text = "Sai&r";
            this.mnuSair.Click += new System.EventHandler(this.mnuSair_Click);
            // 
            // tooGeral
            // 
            this.tooGeral.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tooGeral.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnNovo,
            this.btnAbrir,
            this.btnSalvar,
            this.tooSeparador1,
            this.btnVisualizar,
            this.btnConstrutor});
            this.tooGeral.Location = new System.Drawing.Point(0, 28);
            this.tooGeral.Name = "tooGeral";
            this.tooGeral.Size = new System.Drawing.Size(980, 27);
            this.tooGeral.TabIndex = 1;
            this.tooGeral.Text = "toolStrip1";
            // 
            // btnNovo
            // 
            this.btnNovo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnNovo.Image = ((System.Drawing.Image)(resources.GetObject("btnNovo.Image")));
            this.btnNovo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNovo.Name = "btnNovo";
            this.btnNovo.Size = new System.Drawing.Size(29, 24);
            this.btnNovo.Text = "Novo";
            this.btnNovo.Click += new System.EventHandler(this.btnNovo_Click);
            // 
            // btnAbrir
            // 
            this.btnAbrir.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAbrir.Image = ((System.Drawing.Image)(resources.GetObject("btnAbrir.Image")));
            this.btnAbrir.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAbrir.Name = "btnAbrir";
            this.btnAbrir.Size = new System.Drawing.Size(29, 24);
            this.btnAbrir.Text = "Abrir";
            this.btnAbrir.Click += new System.EventHandler(this.btnAbrir_Click);
            // 
            // btnSalvar
            // 
            this.btnSalvar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSalvar.Image = ((System.Drawing.Image)(resources.GetObject("btnSalvar.Image")));
            this.btnSalvar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(29, 24);
            this.btnSalvar.Text = "Salvar";
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // tooSeparador1
            // 
            this.tooSeparador1.Name = "tooSeparador1";
            this.tooSeparador1.Size = new System.Drawing.Size(6, 27);
            // 
            // btnVisualizar
            // 
            this.btnVisualizar.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuExecutar,
            this.mnuEstruturaRecriar});
            this.btnVisualizar.Image = ((System.Drawing.Image)(resources.GetObject("btnVisualizar.Image")));
            this.btnVisualizar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnVisualizar.Name = "btnVisualizar";
            this.btnVisualizar.Size = new System.Drawing.Size(111, 24);
            this.btnVisualizar.Text = "&Visualizar";
            this.btnVisualizar.ButtonClick += new System.EventHandler(this.btnVisualizar_ButtonClick);
            // 
            // mnuExecutar
            // 
            this.mnuExecutar.Name = "mnuExecutar";
            this.mnuExecutar.Size = new System.Drawing.Size(244, 26);
            this.mnuExecutar.Text = "&Pré-visualizar os dados";
            this.mnuExecutar.Click += new System.EventHandler(this.mnuExecutar_Click);
            // 
            // mnuEstruturaRecriar
            // 
            this.mnuEstruturaRecriar.Name = "mnuEstruturaRecriar";
            this.mnuEstruturaRecriar.Size = new System.Drawing.Size(244, 26);
            this.mnuEstruturaRecriar.Text = "&Recriar e visualizar";
            this.mnuEstruturaRecriar.Click += new System.EventHandler(this.mnuEstruturaRecriar_Click);
            // 
            // btnConstrutor
            // 
            this.btnConstrutor.Image = ((System.Drawing.Image)(resources.GetObject("btnConstrutor.Image")));
            this.btnConstrutor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnConstrutor.Name = "btnConstrutor";
            this.btnConstrutor.Size = new System.Drawing.Size(129, 24);
            this.btnConstrutor.Text = "Report Builder";
            this.btnConstrutor.Click += new System.EventHandler(this.btnConstrutor_Click);
            // 
            // frmPrincipal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(980, 701);
            this.Controls.Add(this.tooGeral);
            this.Controls.Add(this.mnuGeral);
            this.Controls.Add(this.tabGeral);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MinimumSize = new System.Drawing.Size(996, 738);
            this.Name = "frmPrincipal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Garvetra Construtor de Relatórios";
            this.Load += new System.EventHandler(this.frmPrincipal_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPrincipal_KeyDown);
            this.tabGeral.ResumeLayout(false);
            this.tabCabecalho.ResumeLayout(false);
            this.tabCabecalho.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdVariaveis)).EndInit();
            this.grbConexao.ResumeLayout(false);
            this.grbConexao.PerformLayout();
            this.tabFiltros.ResumeLayout(false);
            this.tabFiltros.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdFiltro)).EndInit();
            this.tabColunas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdColunas)).EndInit();
            this.tabComando.ResumeLayout(false);
            this.tabComando.PerformLayout();
            this.tabAgrupamentos.ResumeLayout(false);
            this.tabAgrupamentos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdAgrupamentos)).EndInit();
            this.tabExecucao.ResumeLayout(false);
            this.tabExecucao.PerformLayout();
            this.tabSaida.ResumeLayout(false);
            this.tabSaidaDados.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDados)).EndInit();
            this.tabSaidaSQL.ResumeLayout(false);
            this.tabSaidaSQL.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdUsuarioFiltro)).EndInit();
            this.mnuGeral.ResumeLayout(false);
            this.mnuGeral.PerformLayout();
            this.tooGeral.ResumeLayout(false);
            this.tooGeral.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl tabGeral;
        private System.Windows.Forms.TabPage tabCabecalho;
        private System.Windows.Forms.TabPage tabFiltros;
        private System.Windows.Forms.DataGridView grdFiltro;
        private System.Windows.Forms.TabPage tabColunas;
        private System.Windows.Forms.DataGridView grdColunas;
        private System.Windows.Forms.TabPage tabComando;
        private System.Windows.Forms.TextBox txtComando;
        private System.Windows.Forms.TabPage tabAgrupamentos;
        private System.Windows.Forms.DataGridView grdAgrupamentos;
        private System.Windows.Forms.ComboBox cboDisposicao;
        private System.Windows.Forms.Label lblDisposicao;
        private System.Windows.Forms.TextBox txtTitulosub;
        private System.Windows.Forms.Label lblTitulosub;
        private System.Windows.Forms.TextBox txtTitulo;
        private System.Windows.Forms.Label lblTitulo;
        private System.Windows.Forms.TabPage tabExecucao;
        private System.Windows.Forms.DataGridView grdUsuarioFiltro;
        private System.Windows.Forms.Label lblFiltros;
        private System.Windows.Forms.Button btnFiltrosAplicar;
        private System.Windows.Forms.TabControl tabSaida;
        private System.Windows.Forms.TabPage tabSaidaDados;
        private System.Windows.Forms.TabPage tabSaidaSQL;
        private System.Windows.Forms.DataGridView grdDados;
        private System.Windows.Forms.TextBox txtSaida;
        private System.Windows.Forms.GroupBox grbConexao;
        private System.Windows.Forms.Label lblConexao;
        private System.Windows.Forms.Label lblEstrutura;
        private System.Windows.Forms.CheckBox chkFiltrosAvancados;
        private System.Windows.Forms.MenuStrip mnuGeral;
        private System.Windows.Forms.ToolStripMenuItem mnuArquivo;
        private System.Windows.Forms.ToolStripMenuItem mnuNovo;
        private System.Windows.Forms.ToolStripMenuItem mnuAbrir;
        private System.Windows.Forms.ToolStripMenuItem mnuSalvar;
        private System.Windows.Forms.ToolStripSeparator mnuSeparador;
        private System.Windows.Forms.ToolStripMenuItem mnuSair;
        private System.Windows.Forms.ToolStrip tooGeral;
        private System.Windows.Forms.ToolStripButton btnNovo;
        private System.Windows.Forms.ToolStripButton btnAbrir;
        private System.Windows.Forms.ToolStripButton btnSalvar;
        private System.Windows.Forms.ToolStripSeparator tooSeparador1;
        private System.Windows.Forms.ToolStripSplitButton btnVisualizar;
        private System.Windows.Forms.ToolStripMenuItem mnuExecutar;
        private System.Windows.Forms.ToolStripButton btnConstrutor;
        private System.Windows.Forms.CheckBox chkAgrupamentosAvancados;
        private System.Windows.Forms.ToolStripMenuItem mnuEstruturaRecriar;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAAgrupamento;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAPosicaoInicial;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAPreenchimento;
        private System.Windows.Forms.DataGridViewTextBoxColumn colARodape;
        private System.Windows.Forms.DataGridViewTextBoxColumn colACabecalho;
        private System.Windows.Forms.DataGridViewTextBoxColumn colARotulo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colALargura;
        private System.Windows.Forms.TextBox txtLogo;
        private System.Windows.Forms.Label lblLogo;
        private System.Windows.Forms.ToolStripMenuItem mnuNovoExemplo2;
        private System.Windows.Forms.ToolStripMenuItem mnuNovoExemplo3;
        private System.Windows.Forms.ToolStripMenuItem mnuNovoBranco;
        private System.Windows.Forms.ToolStripMenuItem mnuNovoExemplo4;
        private System.Windows.Forms.ToolStripMenuItem mnuNovoExemplo5;
        private System.Windows.Forms.ToolStripMenuItem mnuNovoExemplo1;
        private System.Windows.Forms.ToolStripSeparator mnuSeparador2;
        private System.Windows.Forms.Button btnLogo;
        private System.Windows.Forms.DataGridView grdVariaveis;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVNome;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVValor;
        private System.Windows.Forms.Label lblVariaveis;
        private System.Windows.Forms.ComboBox cboConexao;
        private System.Windows.Forms.ToolStripMenuItem mnuSalvarComo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCColuna;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCRotulo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCLargura;
        private System.Windows.Forms.DataGridViewComboBoxColumn colCAlinhamento;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCAOrdem;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFOperadorL1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFArgumento;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFRotulo;
        private System.Windows.Forms.DataGridViewComboBoxColumn colFTipo;
        private System.Windows.Forms.DataGridViewComboBoxColumn colFOperador;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFValorPadrao;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFOperadorL2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colFLeitura;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colFObrigatorio;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFOrdem;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUCampo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUOperadorL1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colURotulo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUTipo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUOperador;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUValor;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUFormato;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUOperadorL2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colULeitura;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colUObrigatorio;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUOrdem;
    }
}
