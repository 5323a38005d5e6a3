/*
 * Builds the fuel emissions subreport in the same way as the land-use one. CargarInforme loads the
 * embedded emissions definition into the LocalReport, then fills the private iEmision table with
 * one row for each fuel flow whose factor is non-zero. GetReportDataSource hands that table to the
 * report, and GetTotales sums totals per element and type. Only CargarInforme fills the table, so
 * both readers find nothing before it runs. Dispose frees the dataset.
 */
using System;
using System.Reflection;
using System.Threading;
using System.IO;
using ElementosACV = DataSetsBase.ACV;



namespace InformeEmisiones
{
    public class CInforme : IDisposable
    {
        /// <summary>
        /// Created by the constructor, filled by CargarCalculos, and released with the instance in
        /// Dispose(bool).
        /// </summary>
        private DataSetVerificacion dsLocal;

        #region IDisposable Support
        private bool disposedValue = false; // Para detectar llamadas redundantes

        /// <summary>
        /// Managed cleanup runs only when called from Dispose(). disposedValue is set even when
        /// nothing is released, so a second call is a no-op.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposedValue)
            {
                if (disposing)
                {
                    this.dsLocal?.Dispose();
                }
                              
            }
            this.disposedValue = true;
        }

       

        public void Dispose()
        {
            // No cambie este código. Coloque el código de limpieza en Dispose(bool disposing) antes.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
        public CInforme()
        {
            this.dsLocal = new DataSetVerificacion();
        }
        public void CargarInforme(GEnums.Metodos metodo, Microsoft.Reporting.WinForms.LocalReport lrep, DataSetsBase.DatasetACV origen)
        {
            System.IO.StreamReader sr;
            // Same loading steps as the land-use report, with a different resource folder and file
            // name. The using block closes the stream after the definition is read.
            using (System.IO.Stream stream = Assembly.GetAssembly(typeof(CInforme)).GetManifestResourceStream(InformeSuelo.CInforme.GetLngInforme("Elementos_internos.Combustibles", "Emisiones.rdlc")))
            {
                sr = new System.IO.StreamReader(stream);
                // This name has to be the one the main report gives the emissions subreport.
                lrep.LoadSubreportDefinition("Emisiones", sr);
                sr.Close();
            }
            // Each call appends more rows to iEmision. Loading twice counts every fuel flow twice
            // in the report and in GetTotales.
            CargarCalculos(metodo,origen, ref this.dsLocal);

        }
        
        public Microsoft.Reporting.WinForms.ReportDataSource GetReportDataSource()
        {
            // This name must match the report's declared dataset for the emission rows to bind.
            return new Microsoft.Reporting.WinForms.ReportDataSource("DataSetVerificacion_EmisionCalculos", this.dsLocal.iEmision);
        }
        /// <summary>
        /// Accumulates into total rather than replacing it. With rows of totals 3 and 4 for id 2
        /// and tipo "" (a non-generic element), a total of 0 becomes 7.
        /// </summary>
        public void GetTotales(int id,string tipo, ref double total)
        {
            foreach (DataSetVerificacion.iEmisionRow dataRow in (DataSetVerificacion.iEmisionDataTable)this.dsLocal.iEmision)
            {
                if ((dataRow.id_elemento == id) && (dataRow.tipo == tipo))
                {
                    total += dataRow.total;
                }
            }
        }
        #region Auxiliares
        /// <summary>
        /// Only fuel flows are processed. Each element's flows are resolved to a source, costed by
        /// Factor_Cantidad.Calcular, and stored as rows. If the user's datasets fail to load,
        /// nothing is added. A failed calculation ends processing at that flow and leaves earlier
        /// rows in place.
        /// </summary>
        private static void CargarCalculos(GEnums.Metodos metodo, DataSetsBase.DatasetACV origen, ref DataSetVerificacion ds)
        {
            // This language code decides the generic-element label further down.
            string sIdioma = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();

            if (Globales.Fuentes.GCFuentes.Usuario.GetDatasetsUsuario(out DataSetsBase.DatasetsUsuario dsUsuario) == GEnums.ResultadoBDOnline.Error)
                return;         

            DataSetsBase.Fuentes.Dataset dataset = null;
            foreach (ElementosACV.Elemento elemento in origen.Elementos)
            {
                if (elemento.FlujoDatasetFK == null) continue;

                foreach (ElementosACV.FlujoDataset flujodata in elemento.FlujoDatasetFK)
                {
                    if (flujodata.Tipo != GEnums.TipoSeccion.Combustible) continue;

                    DataSetsBase.Fuentes_Comunes.FuenteBase df = null;
                    // User datasets are checked first and reference sources second. A flow without
                    // either id leaves df null and is skipped.
                    if (flujodata.IdDataset != null)
                    {
                        dsUsuario.Datasets.TryCogerValor((uint)flujodata.IdDataset, out dataset);
                        df = dataset;
                    }
                    else if (flujodata.IdSytaLia != null)
                    {
                        df = Globales.Fuentes.GCFuentes.SytaLia.GetDS.Datasets[(uint)flujodata.IdSytaLia];
                    }
                    if (df == null) continue;
                    string sPersonalizados = "";
                    string sTipo = "";
                    // Non-generic elements keep empty type and custom-source label, so their totals are
                    // found with an empty tipo.
                    if (elemento.Tipo == GEnums.TipoElemento.Generico)
                    {
                        sTipo = "generico";
                        // Any UI language besides Spanish, Catalan, Basque or Galician gets the
                        // English label.
                        if (sIdioma != "es" && sIdioma != "ca" && sIdioma != "eu" && sIdioma != "gl")
                            sPersonalizados = "CUSTOM";
                        else
                            sPersonalizados = "PERSONALIZADOS";
                    }

                    double dFactor = 0.0;
                    double dTotal = 0.0;
                    string sUnidad = "";
                    // Unit, factor and total come back through the ref arguments. A false result
                    // stops the load entirely.
                    if (!InformeSuelo.Elementos_internos.Factor_Cantidad.Calcular(metodo, origen, flujodata, df, ref sUnidad, ref dFactor, ref dTotal))
                        return;
                    

                        // Unlike the land-use section, this row stores the factor's unit text used in
                        // the calculation and has no second-unit flag.
                        if (dFactor != 0)
                        ds.iEmision.AddiEmisionRow((int)((ElementosACV.ISeccionElemento)flujodata).IdElemento, sTipo, df.Nombre, dFactor,sUnidad, dTotal,  sPersonalizados);

                }
            }
            
        }

        #endregion
    }
}
