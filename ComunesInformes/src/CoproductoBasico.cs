/*
 * Builds a typed data table with one row per coproduct element of a life-cycle source, each row
 * holding that element's climate impact under a chosen method, and supplies it to a local report.
 * CargarInforme must run first: it loads two language-specific subreport definitions from embedded
 * resources, stores the method and fills the table. GetReportDataSource then wraps the dataset's
 * first table, and Dispose releases the dataset.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using Microsoft.Reporting.WinForms;
using Microsoft.VisualBasic.CompilerServices;
using CicloVida;
using BaseElementos.Elementos;
using BaseElementos.Totales;
using GEnums;

namespace ComunesInformes
{
    public class CoproductoBasico : IDisposable
    {
        private readonly InformeCoproducto.DataSet2 dsLocal;
        private Metodos metodo;
        private bool disposedValue;

        public CoproductoBasico()
        {
            dsLocal = null;
            dsLocal = new InformeCoproducto.DataSet2();
        }

        protected virtual void Dispose(bool disposing)
        {
            // Only the first call disposes the dataset; later calls do nothing.
            if (!disposedValue)
            {
                if (disposing && dsLocal != null)
                {
                    dsLocal.Dispose();
                }
            }
            disposedValue = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public void CargarInforme(LocalReport lrep, CCicloVida origen, Metodos metodo)
        {
            string idioma = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();
            // Spanish, Catalan, Basque and Galician UI cultures select the "es" resources; any
            // other language, such as "fr", falls back to "en".
            idioma = ((Operators.CompareString(idioma, "es", false) == 0) | (Operators.CompareString(idioma, "ca", false) == 0) | (Operators.CompareString(idioma, "eu", false) == 0) | (Operators.CompareString(idioma, "gl", false) == 0)) ? "es" : "en";

            Assembly assem = Assembly.GetAssembly(typeof(CoproductoBasico));

            // With "es" this opens "ComunesInformes.es.CoproductoBasico.General.rdlc" from this
            // assembly's embedded resources.
            using (Stream subreport = assem.GetManifestResourceStream("ComunesInformes." + idioma + ".CoproductoBasico.General.rdlc"))
            {
                StreamReader reportTextReader = new StreamReader(subreport);
                lrep.LoadSubreportDefinition("Coproductos.General", reportTextReader);
                reportTextReader.Close();
            }

            using (Stream subreport = assem.GetManifestResourceStream("ComunesInformes." + idioma + ".CoproductoBasico.Detalle.rdlc"))
            {
                StreamReader reportTextReader = new StreamReader(subreport);
                lrep.LoadSubreportDefinition("Coproductos.Detalle", reportTextReader);
                reportTextReader.Close();
            }

            // Stored before filling because CargarDataset reads the field rather than a parameter.
            this.metodo = metodo;

            CargarDataset(origen, dsLocal.Coproducto);
        }

        public ReportDataSource GetReportDataSource()
        {
            // Until CargarInforme has run, the wrapped table holds no rows.
            return new ReportDataSource("DataSet2_Coproducto", dsLocal.Tables[0]);
        }

        private void CargarDataset(CCicloVida origen, InformeCoproducto.DataSet2.CoproductoDataTable ds)
        {
            foreach (CElemento elem in origen.GetElementos())
            {
                if (elem.GetDatosBase().Tipo == TipoElemento.Coproducto)
                {
                    CResultado resi = new CResultado();
                    // A fresh result is used for each element, so the impacts of earlier elements
                    // are not in it.
                    elem.GetImpactos(ref resi, metodo);
                    // The value is read from the result matrix at the chosen method's row and the
                    // climate impact column.
                    ds.AddCoproductoRow((int)elem.GetDatosBase().Id, elem.GetDatosBase().Nombre, elem.GetDatosBase().Descripcion, resi.Get()[(int)metodo, (int)GEnums.TipoImpacto.clima]);
                }
            }
        }
    }
}
