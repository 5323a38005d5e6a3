// Stand-in for Microsoft's ReportViewer for Windows Forms (namespace Microsoft.Reporting.WinForms),
// written for Aire. It holds what the reports hand it (report and subreport definitions, data
// sources, display mode) and, when the report is refreshed, raises SubreportProcessing once for
// each subreport the definitions name, with the data set names of that subreport's definition.
// It draws nothing.
using System.Collections.ObjectModel;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    public enum DisplayMode
    {
        Normal,
        PrintLayout
    }

    public class ReportViewer : System.Windows.Forms.Control
    {
        public LocalReport LocalReport { get; } = new LocalReport();

        public DisplayMode DisplayMode { get; private set; } = DisplayMode.Normal;

        public void SetDisplayMode(DisplayMode mode)
        {
            DisplayMode = mode;
            Invalidate();
        }

        public void RefreshReport()
        {
            LocalReport.Refresh();
            Invalidate();
        }

        /// <summary>Empties the view; the report, its definitions and data sources stay.</summary>
        public void Clear()
        {
            Invalidate();
        }
    }

    public class LocalReport
    {
        private string? definicion;
        private readonly Dictionary<string, string> subinformes = new(StringComparer.Ordinal);

        public ReportDataSourceCollection DataSources { get; } = new ReportDataSourceCollection();

        public event SubreportProcessingEventHandler? SubreportProcessing;

        public void LoadReportDefinition(TextReader report)
        {
            definicion = report.ReadToEnd();
        }

        public void LoadSubreportDefinition(string reportName, TextReader report)
        {
            subinformes[reportName] = report.ReadToEnd();
        }

        /// <summary>
        /// Processes the report: every Subreport element of the main definition (and, in turn, of
        /// the subreports) whose ReportName was loaded raises SubreportProcessing, so the handlers
        /// supply that subreport's data sources. A subreport that was not loaded is skipped, as the
        /// viewer shows it as an error in place.
        /// </summary>
        public void Refresh()
        {
            if (definicion == null)
                return;
            Procesar(XDocument.Parse(definicion), new HashSet<string>(StringComparer.Ordinal));
        }

        private void Procesar(XDocument informe, HashSet<string> enCurso)
        {
            foreach (XElement sub in informe.Descendants().Where(x => x.Name.LocalName == "Subreport").ToList())
            {
                string? nombre = sub.Elements().FirstOrDefault(x => x.Name.LocalName == "ReportName")?.Value.Trim();
                if (nombre == null || enCurso.Contains(nombre) || !subinformes.TryGetValue(nombre, out string? texto))
                    continue;

                XDocument subinforme = XDocument.Parse(texto);
                List<string> conjuntos = subinforme.Descendants()
                    .Where(x => x.Name.LocalName == "DataSet")
                    .Select(x => (string?)x.Attribute("Name"))
                    .Where(n => n != null)
                    .Select(n => n!)
                    .ToList();
                SubreportProcessing?.Invoke(this, new SubreportProcessingEventArgs(conjuntos));

                enCurso.Add(nombre);
                Procesar(subinforme, enCurso);
                enCurso.Remove(nombre);
            }
        }
    }

    public delegate void SubreportProcessingEventHandler(object sender, SubreportProcessingEventArgs e);

    public class SubreportProcessingEventArgs : EventArgs
    {
        internal SubreportProcessingEventArgs(IList<string> dataSourceNames)
        {
            DataSourceNames = new ReadOnlyCollection<string>(dataSourceNames);
        }

        public IList<string> DataSourceNames { get; }

        public ReportDataSourceCollection DataSources { get; } = new ReportDataSourceCollection();
    }

    public class ReportDataSource
    {
        public ReportDataSource(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }

        public object Value { get; set; }
    }

    public class ReportDataSourceCollection : Collection<ReportDataSource>
    {
    }
}
