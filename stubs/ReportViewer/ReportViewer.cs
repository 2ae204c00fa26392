// SUBSTITUTO: nenhum pacote do ReportViewer da Microsoft é servido aqui. Este assembly tem somente
// os membros que o projeto chama (ReportViewer, LocalReport, ReportDataSource, ReportParameter).
// Ele não desenha o relatório: mostra as linhas de cada fonte de dados em uma grade.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public class ReportViewer : UserControl
    {
        public LocalReport LocalReport { get; } = new LocalReport();

        public void RefreshReport()
        {
            Controls.Clear();
            var abas = new TabControl() { Dock = DockStyle.Fill };
            foreach (ReportDataSource fonte in LocalReport.DataSources) {
                var aba = new TabPage(fonte.Name);
                aba.Controls.Add(new DataGridView() { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, DataSource = fonte.Value });
                abas.TabPages.Add(aba);
            }
            Controls.Add(abas);
        }
    }

    public class LocalReport
    {
        public string ReportDefinition { get; private set; }

        public Collection<ReportDataSource> DataSources { get; } = new Collection<ReportDataSource>();

        public List<ReportParameter> Parameters { get; } = new List<ReportParameter>();

        public void LoadReportDefinition(TextReader report)
        {
            ReportDefinition = report.ReadToEnd();
        }

        /// <summary>
        /// Unlike the library, which checks each parameter against the loaded report definition,
        /// this stub only appends them, so unknown names and repeated names are kept without error.
        /// </summary>
        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            Parameters.AddRange(parameters);
        }
    }

    public class ReportDataSource
    {
        public ReportDataSource(string name, DataTable dataSourceValue)
        {
            Name = name;
            Value = dataSourceValue;
        }

        public string Name { get; set; }

        public object Value { get; set; }
    }

    public class ReportParameter
    {
        public ReportParameter(string name, string value)
        {
            Name = name;
            Values.Add(value);
        }

        public string Name { get; set; }

        public List<string> Values { get; } = new List<string>();
    }
}
