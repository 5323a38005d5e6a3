/*
 * Loads a stage-breakdown subreport template into a LocalReport and fills a private DataSet2 with
 * the climate totals that back it. The template language and the scope labels both follow the
 * current thread's UI culture. Spanish, Catalan, Basque and Galician map to Spanish, and every
 * other language maps to English. CargarInforme loads the template and computes the row through a
 * life-cycle calculator for the source environment. GetReportDataSource then exposes the filled
 * Etapas table for binding, and Dispose releases the data set.
 */
using System.IO;
using System.Reflection;
using System.Threading;
using Microsoft.Reporting.WinForms;
using BaseElementos;
using ComunesInformes.InformeEntorno;
using DataSetsBase.ACV;
using CicloVida;
using BaseElementos.Totales;
using Microsoft.VisualBasic.CompilerServices;

namespace ComunesInformes
{
    public class InformeBasicoEtapas : System.IDisposable
    {
        /// <summary>
        /// Created in the constructor and reused by every CargarInforme call. The Etapas table is
        /// never cleared here, so a second call adds a second row.
        /// </summary>
        private DataSet2 dsLocal = null;
        /// <summary>
        /// Keeps Dispose from releasing the data set more than once.
        /// </summary>
        private bool disposedValue;

        public InformeBasicoEtapas()
        {
            // Each instance owns its data set and releases it in Dispose.
            dsLocal = null;
            dsLocal = new DataSet2();
        }

        protected virtual void Dispose(bool disposing)
        {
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
            Dispose(disposing: true);
            System.GC.SuppressFinalize(this);
        }

        public void CargarInforme(LocalReport lrep, DataSetsBase.DatasetACV origen, GEnums.Metodos metodo)
        {
            // Example: a "fr-FR" culture gives "fr", falls to the else branch and loads
            // "ComunesInformes.en.InformeBasicoEtapas.rdlc". A "ca-ES" culture gives "ca" and
            // loads the "es" template.
            string userLang = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();
            if (userLang == "es" | userLang == "ca" | userLang == "eu" | userLang == "gl")
            {
                userLang = "es";
            }
            else
            {
                userLang = "en";
            }
            // The resource is looked up in the assembly that holds InformeBasicoTotales, so this
            // template must be embedded there.
            var assembly = Assembly.GetAssembly(typeof(InformeBasicoTotales));

            using (var rs = assembly.GetManifestResourceStream("ComunesInformes." + userLang + ".InformeBasicoEtapas.rdlc"))
            {
                // If no resource has that name, GetManifestResourceStream returns null and this
                // constructor throws ArgumentNullException.
                StreamReader sr = new StreamReader(rs);
                // The name must match the subreport that the main report in lrep references.
                lrep.LoadSubreportDefinition("Entornos.Etapas", sr);
                sr.Close();
            }

            // The data set is passed by reference but is not replaced, only filled with a single
            // Etapas row.
            CargarDataset(ref origen, ref dsLocal, metodo);
        }

        /// <summary>
        /// If this is called before CargarInforme, the source wraps an empty table.
        /// </summary>
        public ReportDataSource GetReportDataSource()
        {
            // The name must match the dataset name used in InformeBasicoEtapas.rdlc.
            return new ReportDataSource("DataSet2_Etapas", dsLocal.Tables["Etapas"]);
        }

        private static void CargarDataset(ref DataSetsBase.DatasetACV origen, ref DataSet2 ds,   GEnums.Metodos metodo)
        {
            // The calculator is bound to the life cycle of the source environment's Id, and
            // CalcularImpactos then fills Resultado for the requested method.
            CCicloVida bCV = new CCicloVida();
            // The life-cycle results are computed first and bCV is released before any labels are
            // built. If CalcularImpactos throws, bCV is not disposed.
            bCV.AsignarCicloVida(origen.Entorno.Id);
            CResultado Resultado = new CResultado();
            bCV.CalcularImpactos(ref Resultado, metodo);
            bCV.Dispose();

            // The culture is read again with the same four-language rule, so the labels and the
            // template language agree while the thread culture stays unchanged.
            string userLang = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();

            // Each label is settled in two passes: these blocks set the English text, and the
            // later Spanish blocks set the standard-specific Spanish text. Example: an English UI
            // with ISO14064Control gives "Direct em.", "Energy ind. em." and "Indirect em.", while
            // any other standard gives "Scope 1", "Scope 2" and "Scope 3".
            string txtAlcance1 = "Alcance 1";
            if ((userLang == "es") | (userLang == "ca") | (userLang == "eu") | (userLang == "gl"))
            {

            }
            else
            {
                txtAlcance1 = "Scope 1";
                if ((origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067) | (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion) | (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control))
                {
                    txtAlcance1 = "Direct em.";
                }
            }

            string txtAlcance2 = "Alcance 2";
            if ((userLang == "es") | (userLang == "ca") | (userLang == "eu") | (userLang == "gl"))
            {

            }
            else
            {
                txtAlcance2 = "Scope 2";
                if ((origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067) | (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion) | (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control))
                {
                    txtAlcance2 = "Energy ind. em.";
                }
            }

            string txtAlcance3 = "Alcance 3";
            if ((userLang == "es") | (userLang == "ca") | (userLang == "eu") | (userLang == "gl"))
            {

            }
            else
            {
                txtAlcance3 = "Scope 3";
                if ((origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067) | (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion) | (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control))
                {
                    txtAlcance3 = "Indirect em.";
                }
            }

            // Spanish labels for the PAS2050 and CVC standards override the defaults set above,
            // which stay as "Alcance n" otherwise.
            if ((userLang == "es") | (userLang == "ca") | (userLang == "eu") | (userLang == "gl"))
            {
                if ((origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067) | (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion) | (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control))
                {
                    // Example: a Spanish UI with ISO14067 gives "Em. directas", "Em. ind. energía"
                    // and "Em. indirectas". With any other standard the labels remain "Alcance 1",
                    // "Alcance 2" and "Alcance 3".
                    txtAlcance1 = "Em. directas";
                }
            }

            if ((userLang == "es") | (userLang == "ca") | (userLang == "eu") | (userLang == "gl"))
            {
                if ((origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067) | (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion) | (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control))
                {
                    txtAlcance2 = "Em. ind. energía";
                }
            }

            if ((userLang == "es") | (userLang == "ca") | (userLang == "eu") | (userLang == "gl"))
            {
                if ((origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067) | (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion) | (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control))
                {
                    // The labels then go into the Etapas row beside the three scope totals. Each
                    // total is read from its result matrix at the row of the chosen method and the
                    // column of the climate impact type.
                    txtAlcance3 = "Em. indirectas";
                }
            }

            // Only the first three columns carry values: the scope 1, 2 and 3 totals at index 1 of
            // the selected method row. The six zero columns stay empty in this report.
            ds.Etapas.AddEtapasRow(

                Resultado.GetA1()[(int)metodo, (int)GEnums.TipoImpacto.clima],
                Resultado.GetA2()[(int)metodo, (int)GEnums.TipoImpacto.clima],
                Resultado.GetA3()[(int)metodo, (int)GEnums.TipoImpacto.clima],
                0,
                0,
                0,
                0,
                0,
                0,
                txtAlcance1,
                txtAlcance2,
                txtAlcance3);
        }
    }
}
