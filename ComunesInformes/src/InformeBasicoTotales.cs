/*
 * Loads the totals subreport in the user's language into a LocalReport and adds a row to a local
 * dataset table, which GetReportDataSource then hands to the report. Call CargarInforme first.
 * Each call adds another row to the same Totales table.
 */
using System.IO;
using System.Reflection;
using System.Threading;
using Microsoft.Reporting.WinForms;
using ComunesInformes.InformeEntorno;
using CicloVida;
using BaseElementos.Totales;

namespace ComunesInformes
{
    /// <summary>
    /// Totals page of the basic report: one row with the study's name, version and its total
    /// impact for the chosen method (index 1 of the method row, as the stage page reads it).
    /// </summary>
    public class InformeBasicoTotales : System.IDisposable
    {
        private readonly DataSet2 dsLocal = new DataSet2();
        private bool disposedValue;

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue && disposing)
            {
                dsLocal.Dispose();
            }
            disposedValue = true;
        }

        public void Dispose()
        {
            Dispose(disposing: true);
            System.GC.SuppressFinalize(this);
        }

        public void CargarInforme(LocalReport lrep, CCicloVida origen, GEnums.Metodos metodo)
        {
            string userLang = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();
            // Spanish, Catalan, Basque and Galician get the Spanish layout, and every other
            // culture gets English. For example, "fr" loads
            // ComunesInformes.en.InformeBasicoTotales.rdlc.
            userLang = userLang is "es" or "ca" or "eu" or "gl" ? "es" : "en";
            using (var rs = Assembly.GetAssembly(typeof(InformeBasicoTotales)).GetManifestResourceStream("ComunesInformes." + userLang + ".InformeBasicoTotales.rdlc"))
            {
                StreamReader sr = new StreamReader(rs);
                // The definition is registered under the subreport name Entornos.Totales, which
                // the parent report uses to find it.
                lrep.LoadSubreportDefinition("Entornos.Totales", sr);
                sr.Close();
            }
            CResultado resultado = new CResultado();
            origen.CalcularImpactos(ref resultado, metodo);
            var entorno = origen.GetDataset().Entorno;
            dsLocal.Totales.AddTotalesRow(entorno.Nombre, entorno.Version, resultado.Get()[(int)metodo, (int)GEnums.TipoImpacto.clima]);
        }

        public ReportDataSource GetReportDataSource()
        {
            // DataSet2_Totales is the dataset name the report definition binds to.
            return new ReportDataSource("DataSet2_Totales", dsLocal.Tables["Totales"]);
        }
    }
}
