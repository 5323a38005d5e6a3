/*
 * Builds the land-use-change subreport. CargarInforme loads the embedded report definition into
 * the given LocalReport, then fills a private DataSetVerificacion table with one row per land-use
 * flow of each element. GetReportDataSource hands that table to the report under a fixed dataset
 * name, and GetTotales sums the stored totals for one element and type. Only CargarInforme fills
 * the table, so the other two see nothing until it has run. Dispose releases the dataset.
 */
using System;
using System.Reflection;
using System.Threading;
using System.IO;
using ElementosACV = DataSetsBase.ACV;

namespace InformeCambiosSuelo
{
    public class CInforme : IDisposable
    {
        /// <summary>
        /// Owned by this instance: created in the constructor, filled by CargarCalculos and
        /// released in Dispose(bool).
        /// </summary>
        private DataSetVerificacion dsLocal;
        
        #region IDisposable Support
        private bool disposedValue = false; // Para detectar llamadas redundantes

        /// <summary>
        /// Only the managed dataset is released, and only on a call from Dispose(). The flag is set
        /// either way, so later calls do nothing more.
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
            // The resource name comes from InformeSuelo.CInforme.GetLngInforme, given a resource
            // folder and a file name. The stream is disposed by the using block once the
            // definition has been read.
            using (System.IO.Stream stream = Assembly.GetAssembly(typeof(CInforme)).GetManifestResourceStream(InformeSuelo.CInforme.GetLngInforme("Elementos_internos.CambioSuelo", "CambioSuelo.rdlc")))
            {
                sr = new System.IO.StreamReader(stream);
                // The subreport name passed here must match the name the main report uses for the
                // subreport, or the definition is not applied.
                lrep.LoadSubreportDefinition("CambioSuelo", sr);
                sr.Close();
            }
            // Rows are appended to the existing table. Calling CargarInforme twice on one instance
            // adds every flow again and doubles what GetTotales returns.
            CargarCalculos(metodo, origen, ref this.dsLocal);

        }  
        
        public Microsoft.Reporting.WinForms.ReportDataSource GetReportDataSource()
        {
            // The name must match the dataset name declared in the report definition for the rows
            // to bind.
            return new Microsoft.Reporting.WinForms.ReportDataSource("DataSetVerificacion_CambioSueloCalculos", this.dsLocal.iCambioSuelo);
        }
        /// <summary>
        /// Adds to totalb instead of resetting it, so a caller can gather several sections into one
        /// variable. For example, rows with totals 2.5 and 1.5 for id 7 and tipo "generico" raise
        /// totalb from 10 to 14. The tipo match is exact and case-sensitive.
        /// </summary>
        public void GetTotales(int id, string tipo, ref double totalb)
        {
            foreach (DataSetVerificacion.iCambioSueloRow dataRow in this.dsLocal.iCambioSuelo.Rows)
            {
                if (dataRow.tipo == tipo && dataRow.id_elemento == id)
                {
                    totalb += dataRow.total;
                }
            }
        }
        #region Auxiliares
        /// <summary>
        /// For every land-use flow of every element in origen, this resolves the data source, gets
        /// the factor and total from Factor_Cantidad.Calcular and appends a row. It returns with no
        /// rows if the user's datasets can't be read. It stops at the first flow whose calculation
        /// fails, and rows already added stay.
        /// </summary>
        private static void CargarCalculos(GEnums.Metodos metodo, DataSetsBase.DatasetACV origen, ref DataSetVerificacion ds)
        {
            // This two-letter UI language picks the label given to generic elements below.
            string sIdioma = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();

            if (Globales.Fuentes.GCFuentes.Usuario.GetDatasetsUsuario(out DataSetsBase.DatasetsUsuario dsUsuario) == GEnums.ResultadoBDOnline.Error)
                return;         

            DataSetsBase.Fuentes.Dataset dataset = null;
            foreach (ElementosACV.Elemento elemento in origen.Elementos)
            {
                if (elemento.FlujoDatasetFK == null) continue;

                foreach (ElementosACV.FlujoDataset flujodata in elemento.FlujoDatasetFK)
                {
                    if (flujodata.Tipo != GEnums.TipoSeccion.UsoTerreno) continue;

                    DataSetsBase.Fuentes_Comunes.FuenteBase df = null;
                    // A user dataset id is used before a reference source id. Flows with neither
                    // id are skipped by the null check below.
                    if (flujodata.IdDataset != null)
                    {
                        dsUsuario.Datasets.TryCogerValor((uint)flujodata.IdDataset, out dataset);
                        df = dataset;
                    }
                    else if (flujodata.IdSytaLia != null)
                    {
                        // Reference sources are looked up by index, which assumes IdSytaLia is a
                        // valid position in that collection.
                        df = Globales.Fuentes.GCFuentes.SytaLia.GetDS.Datasets[(uint)flujodata.IdSytaLia];
                    }
                    if (df == null) continue;
                    string sPersonalizados = "";
                    string sTipo = "";
                    // Only generic elements get a type and custom-source label; for the rest both stay
                    // empty strings, so GetTotales matches them with an empty tipo.
                    if (elemento.Tipo == GEnums.TipoElemento.Generico)
                    {
                        sTipo = "generico";
                        // Spanish, Catalan, Basque and Galician get the Spanish label. Every other
                        // language gets the English one.
                        if (sIdioma != "es" && sIdioma != "ca" && sIdioma != "eu" && sIdioma != "gl")
                            sPersonalizados = "CUSTOM";
                        else
                            sPersonalizados = "PERSONALIZADOS";
                    }

                    double dFactor = 0.0;
                    double dTotal = 0.0;
                    string sUnidad = "";
                    // Calcular returns the unit, factor and total through its ref arguments. A
                    // false result ends the whole load, not just this flow.
                    if (!InformeSuelo.Elementos_internos.Factor_Cantidad.Calcular(metodo, origen, flujodata, df, ref sUnidad, ref dFactor, ref dTotal))
                        return;
                    

                        // Flows with a zero factor add no row; the last argument records whether
                        // the source has a second unit.
                        if (dFactor != 0)
                        ds.iCambioSuelo.AddiCambioSueloRow((int)((ElementosACV.ISeccionElemento)flujodata).IdElemento, sTipo, df.Nombre, dFactor, dTotal, sPersonalizados,df.IdUnidadPara2!=null);

                }
            }
            
        }

        #endregion
    }
}
