/*
 * Builds the totals subreport of the verification report. CargarInforme loads a layout chosen by
 * UI language from the assembly's embedded resources into the LocalReport. It then reads the
 * tables of the four builders passed in and adds one row per scope to the local dataset.
 * GetReportDataSource later hands that table to the report by name, so CargarInforme must run
 * first or the table is empty.
 */
using System.Data;
using System.IO;
using System.Reflection;
using System.Threading;
using Microsoft.Reporting.WinForms;

namespace ComunesInformes.EntornoProducto
{
    /// <summary>
    /// Totals of the study for the verification report: per scope row (0 = total, 1 to 3 the
    /// scopes), the sums of the co-product, sub-system, ecoinvent and custom element rows the
    /// other builders already loaded, and their grand total.
    /// </summary>
    public class InformeVerificacion : System.IDisposable
    {
        private readonly DataSetVerificacion dsLocal = new DataSetVerificacion();
        private bool disposedValue;

        protected virtual void Dispose(bool disposing)
        {
            // The dataset is released at most once, and only on an explicit Dispose; later calls
            // do nothing.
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

        public void CargarInforme(LocalReport lrep, DataSetsBase.DatasetACV origen, CoproductoProducto.CoproductoVerificacion coproductos, SubentornoProducto.SubentornoVerificacion subentornos, EcoinventProducto.InformeVerificacion ecoinvent, GenericoProducto.InformeVerificacion genericos, GEnums.Metodos metodo)
        {
            string idioma = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();
            // Spanish, Catalan, Basque and Galician UI cultures share the "es" layout, and every
            // other culture uses "en", so "fr" gives "en".
            idioma = idioma is "es" or "ca" or "eu" or "gl" ? "es" : "en";
            using (Stream stream = Assembly.GetAssembly(typeof(InformeVerificacion)).GetManifestResourceStream("ComunesInformes." + idioma + ".Entorno.Calculos.rdlc"))
            {
                StreamReader sr = new StreamReader(stream);
                lrep.LoadSubreportDefinition("Verificacion.Entorno", sr);
                sr.Close();
            }

            string nombreMetodo = Globales.FlujosElementales.GCFactores.GetNombreMetodo(metodo);
            // Scope 0 is filtered like the others, so it sums only rows tagged with alcance 0
            // rather than adding up scopes 1 to 3.
            for (int alcance = 0; alcance <= 3; alcance++)
            {
                double tCoproductos = Sumar(coproductos.GetDataset().Tables["Coproducto"], alcance);
                double tSubentornos = Sumar(subentornos.GetDataset().Tables["Subentorno"], alcance);
                double tEcoinvent = Sumar(ecoinvent.GetDataset().Tables["EcoinventCalculos"], alcance);
                double tGenericos = Sumar(genericos.GetDataset().Tables["GenericoCalculos"], alcance);
                // The last column is the four sums added, so 2, 0, 3.5 and 1 give 6.5.
                dsLocal.CalculosEntorno.AddCalculosEntornoRow(alcance, origen.Entorno.Nombre, origen.Entorno.Version, nombreMetodo, tCoproductos, tSubentornos, tEcoinvent, tGenericos, tCoproductos + tSubentornos + tEcoinvent + tGenericos);
            }
        }

        private static double Sumar(DataTable tabla, int alcance)
        {
            double suma = 0;
            foreach (DataRow row in tabla.Rows)
            {
                // A DBNull alcance makes Convert.ToInt32 throw, and the cast below needs "total"
                // to hold a double.
                if (System.Convert.ToInt32(row["alcance"]) == alcance)
                {
                    suma += (double)row["total"];
                }
            }
            return suma;
        }

        public ReportDataSource? GetReportDataSource(string dataset)
        {
            // Any other dataset name gives null.
            return dataset == "DataSetVerificacion_CalculosEntorno" ? new ReportDataSource(dataset, dsLocal.CalculosEntorno) : null;
        }
    }
}
