using System.Drawing;
using System.Windows.Forms;

namespace Atualizacao
{
    public static class Estilo
    {
        #region Cores

        /// <summary>
        /// Fundo das janelas e painéis
        /// </summary>
        private static readonly Color TemaEscuroFundo = Color.FromArgb(45, 45, 48);

        /// <summary>
        /// Fundo das caixas de edição e grades
        /// </summary>
        private static readonly Color TemaEscuroEdicao = Color.FromArgb(30, 30, 30);

        /// <summary>
        /// Texto
        /// </summary>
        private static readonly Color TemaEscuroTexto = Color.FromArgb(241, 241, 241);

        #endregion
        #region Tema

        /// <summary>
        /// Aplicar as cores escuras na tela e em todos os seus controles, menus, barras e grades
        /// </summary>
        public static void TemaEscuroDefinir(Form Tela)
        {
            controleTemaEscuroDefinir(Tela);
        }

        private static void controleTemaEscuroDefinir(Control Controle)
        {
            bool _Edicao = Controle is TextBoxBase || Controle is ComboBox || Controle is ListControl;
            Controle.BackColor = _Edicao ? TemaEscuroEdicao : TemaEscuroFundo;
            Controle.ForeColor = TemaEscuroTexto;

            if (Controle is ToolStrip _Barra) {
                // A barra tem a sua própria propriedade de cor de fundo, que o desenho abaixo usa
                _Barra.Renderer = new TemaEscuroDesenho();
                _Barra.BackColor = TemaEscuroFundo;
                foreach (ToolStripItem _Item in _Barra.Items)
                    itemTemaEscuroDefinir(_Item);
            }
            else if (Controle is DataGridView _Grade) {
                _Grade.EnableHeadersVisualStyles = false;
                _Grade.BackgroundColor = TemaEscuroFundo;
                _Grade.GridColor = TemaEscuroFundo;
                _Grade.DefaultCellStyle.BackColor = TemaEscuroEdicao;
                _Grade.DefaultCellStyle.ForeColor = TemaEscuroTexto;
                _Grade.ColumnHeadersDefaultCellStyle.BackColor = TemaEscuroFundo;
                _Grade.ColumnHeadersDefaultCellStyle.ForeColor = TemaEscuroTexto;
                _Grade.RowHeadersDefaultCellStyle.BackColor = TemaEscuroFundo;
                _Grade.RowHeadersDefaultCellStyle.ForeColor = TemaEscuroTexto;
            }

            foreach (Control _Filho in Controle.Controls)
                controleTemaEscuroDefinir(_Filho);
        }

        private static void itemTemaEscuroDefinir(ToolStripItem Item)
        {
            Item.BackColor = TemaEscuroFundo;
            Item.ForeColor = TemaEscuroTexto;

            if (Item is ToolStripDropDownItem _Menu) {
                _Menu.DropDown.Renderer = new TemaEscuroDesenho();
                _Menu.DropDown.BackColor = TemaEscuroFundo;
                foreach (ToolStripItem _Filho in _Menu.DropDownItems)
                    itemTemaEscuroDefinir(_Filho);
            }
        }

        /// <summary>
        /// Desenho das barras e menus com a cor de fundo própria, no lugar do degradê padrão
        /// </summary>
        private class TemaEscuroDesenho : ToolStripProfessionalRenderer
        {
            protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
            {
                using (var _Pincel = new SolidBrush(e.ToolStrip.BackColor))
                    e.Graphics.FillRectangle(_Pincel, e.AffectedBounds);
            }
        }

        #endregion
    }
}
