/*
 * Loads a waste subreport definition from an embedded resource into a caller's LocalReport and
 * fills a private DataSetVerificacion table with one row per waste flow of the source dataset's
 * elements. CargarInforme must run first: it loads the definition, then calls
 * CargarCalculosResiduos to add the rows. GetReportDataSource then hands those rows to the report,
 * and GetTotales sums them per element and type. The dataset belongs to the instance and is
 * released by Dispose.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using Microsoft.Reporting.WinForms;


namespace InformeiResiduos
{
    /// <summary>
    /// Esta clase se usa en el informe de fichas de los otros plugin del ciclo de vida, para el residuo
    /// </summary>
    public class CInforme : IDisposable
    {
        private DataSetVerificacion dsLocal;

        public CInforme()
        {
            dsLocal = new DataSetVerificacion();

        }
        #region Dispose

        private bool disposedValue; // To detect redundant calls

        // IDisposable
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    if (dsLocal != null) dsLocal.Dispose();
                }
            }
            // Set even when disposing is false, so any later call does nothing.
            disposedValue = true;
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
        #region Public Methods

        public void CargarInforme(GEnums.Metodos metodo, LocalReport lrep, DataSetsBase.DatasetACV origen)
        {
            var assembly = Assembly.GetAssembly(typeof(CInforme));

            // The resource name comes from GetLngInforme, which is given both a folder and a file
            // name.
            using (Stream resourceStream = assembly.GetManifestResourceStream(InformeSuelo.CInforme.GetLngInforme("Elementos_internos.Residuos", "Residuos.rdlc")))
            {
                StreamReader sr = new StreamReader(resourceStream);
                // The subreport is registered under this name, which the main report's subreport
                // item has to use.
                lrep.LoadSubreportDefinition("iResiduos", sr);
                sr.Close();
            }

            // Rows are appended to whatever the table already holds; nothing clears it first.
            CargarCalculosResiduos(metodo, origen, ref dsLocal);
        }
        public ReportDataSource GetReportDataSource()
        {
            // This name has to match the dataset name declared in the subreport definition.
            return new ReportDataSource("DataSetVerificacion_iResiduoCalculos", dsLocal.iResiduo);
        }
        /// <summary>
        /// Adds to the caller's running value instead of resetting it: with totalb 5 and two
        /// matching rows of 2 and 3, totalb ends at 10.
        /// </summary>
        public void GetTotales(int id, string tipo, ref double totalb)
        {
            foreach (var elemento in dsLocal.iResiduo)
            {
                if (elemento.id_elemento == id && elemento.tipo == tipo)
                {
                    totalb = totalb + elemento.total;
                }
            }
        }
        #endregion
        #region Private Methods

        private static void CargarCalculosResiduos(GEnums.Metodos metodo, DataSetsBase.DatasetACV origen, ref DataSetVerificacion ds)
        {
            string idioma = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();
            // If the user's datasets cannot be read, no rows are added at all.
            if (Globales.Fuentes.GCFuentes.Usuario.GetDatasetsUsuario(out DataSetsBase.DatasetsUsuario dsuser) == GEnums.ResultadoBDOnline.Error)
                return;
            string personalizados, tipo;
            DataSetsBase.Fuentes.Dataset dfuente = default;
            foreach (var elemento in origen.Elementos)
            {
                if (elemento.FlujoDatasetFK != null)
                {
                    foreach (var flujo in elemento.FlujoDatasetFK)
                    {
                        if (flujo.Tipo == GEnums.TipoSeccion.Residuo)
                        {
                            DataSetsBase.Fuentes_Comunes.FuenteBase? fuente = null;
                            // A flow's source is either a user dataset, looked up by IdDataset, or
                            // a SytaLia dataset; IdDataset is checked first.
                            if (flujo.IdDataset.HasValue)
                            {
                                dsuser.Datasets.TryCogerValor(flujo.IdDataset.Value, out dfuente);
                                fuente = dfuente;
                            }
                            else if (flujo.IdSytaLia.HasValue)
                            {
                                fuente = Globales.Fuentes.GCFuentes.SytaLia.GetDS.Datasets[flujo.IdSytaLia.Value];
                            }


                            if (fuente != null)
                            {
                                personalizados = "";
                                tipo = "";

                                // Non-generic elements keep an empty type and an empty custom
                                // label.
                                if (elemento.Tipo == GEnums.TipoElemento.Generico)
                                {
                                    tipo = "generico";

                                    // Spanish, Catalan, Basque and Galician interfaces get
                                    // "PERSONALIZADOS"; any other language gets "CUSTOM".
                                    if (idioma != "es" && idioma != "ca" && idioma != "eu" && idioma != "gl")
                                        personalizados = "CUSTOM";
                                    else
                                        personalizados = "PERSONALIZADOS";
                                }

                                double factor = 0;
                                double total = 0;
                                string unidad = "";
                                // A failed calculation stops the whole load, and rows added for
                                // earlier flows are kept.
                                if (!InformeSuelo.Elementos_internos.Factor_Cantidad.Calcular(metodo, origen, flujo, fuente, ref unidad, ref factor, ref total))
                                    return;

                                // Flows with a zero factor add no row, so they appear neither in
                                // the subreport nor in the totals from GetTotales.
                                if (factor != 0)
                                    ds.iResiduo.AddiResiduoRow((int)((DataSetsBase.ACV.ISeccionElemento)flujo).IdElemento, tipo, fuente.Nombre, factor, unidad, total, personalizados);
                            }

                        }
                    }
                }
            }
        }

        #endregion
    }
}
