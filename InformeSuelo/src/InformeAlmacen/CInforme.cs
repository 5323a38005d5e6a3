/*
 * Builds the warehouse subreport. CargarInforme loads an embedded report definition into the
 * caller's LocalReport, then fills a private typed dataset with one row per warehouse flow whose
 * source dataset resolves and whose quantity factor is nonzero. After that, GetReportDataSource
 * binds that table to the report and GetTotales sums its totals per element and type. The instance
 * owns the dataset and releases it in Dispose.
 */
using InformeSuelo.Elementos_internos;
using DataSetsBase;
using DataSetsBase.ACV;
using DataSetsBase.Fuentes;
using DataSetsBase.Fuentes_Comunes;
using Microsoft.Reporting.WinForms;
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using static InformeSuelo.CInforme;

namespace InformeAlmacen
{
    public class CInforme : IDisposable
    {
        #region VARIABLES LOCALES

        /// <summary>
        /// Created in the constructor and disposed with the instance. CargarCalculos only adds
        /// rows, so each CargarInforme call appends to the same table.
        /// </summary>
        private DataSetVerificacion dsLocal;

        #endregion

        #region CONSTRUCTOR

        public CInforme()
        {
            this.dsLocal = new DataSetVerificacion();
        }

        #endregion

        #region IDisposable

        private bool disposedValue;
        /// <summary>
        /// The dataset is released only on the first explicit dispose; the finalizer path
        /// (disposing false) skips it but still marks the object disposed.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        { 
            if (!disposedValue)
            {
                if (disposing)
                {
                    this.dsLocal?.Dispose();
                }
            }
            disposedValue = true;
        }
        
        public void Dispose()
        {
            // No cambie este código. Coloque el código de limpieza en el método 'Dispose(bool disposing)'.
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #region CARGAR INFORME

        public void CargarInforme(GEnums.Metodos metodo, Microsoft.Reporting.WinForms.LocalReport lrep, DatasetACV origen)
        {
            // The manifest resource name comes from GetLngInforme; the stream is disposed by the
            // using block once the definition is read.
            string nombreInforme = GetLngInforme("Elementos_internos.Almacen", "Almacen.rdlc");
            using (Stream stream = Assembly.GetAssembly(typeof(CInforme)).GetManifestResourceStream(nombreInforme))
            {
                StreamReader reader = new StreamReader(stream);

                // The definition is registered under the subreport name "Almacen" before any data
                // is loaded.
                lrep.LoadSubreportDefinition("Almacen", reader);
                reader.Close();
            }

            // Rows are computed only after the definition is in place; dsLocal is passed by ref
            // but CargarCalculos does not replace it.
            CargarCalculos(metodo, origen, ref dsLocal);
        }

        public ReportDataSource GetReportDataSource()
        {
            // Binds the live iAlmacen table under the data source name
            // "DataSetVerificacion_AlmacenCalculos".
            return new ReportDataSource("DataSetVerificacion_AlmacenCalculos", dsLocal.iAlmacen);
        }

        /// <summary>
        /// Adds to totalb instead of resetting it, so callers can accumulate across calls. Example:
        /// totalb 10 plus two matching rows with totals 2.5 and 1.5 gives 14. The tipo comparison
        /// is exact, and non-generic rows carry an empty tipo.
        /// </summary>
        public void GetTotales(int id, string tipo, ref double totalb)
        {
            foreach (DataSetVerificacion.iAlmacenRow row in dsLocal.iAlmacen.Rows)
            {
                if (row.tipo == tipo && row.id_elemento == id)
                {
                    totalb += row.total;
                }
            }
        }

        #endregion

        #region FUNCIONES

        private static void CargarCalculos(GEnums.Metodos metodo, DatasetACV origen, ref DataSetVerificacion ds)
        {
            //Cargamos los calculos sobre el almacen asociados a los flujos del origen
            string el_idioma = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();

            //Traemos los datasets que el usuario ha comprado
            if (Globales.Fuentes.GCFuentes.Usuario.GetDatasetsUsuario(out DatasetsUsuario el_usuario) == GEnums.ResultadoBDOnline.Error)
            {
                // If the user's datasets cannot be fetched, no rows are added and the report table
                // stays as it was.
                return;
            }

            //Cogemos el dataset para poder hacer lo calculos
            Dataset f = default;
            foreach (Elemento elem in origen.Elementos)
            {//Miramos todos los flujos de origen
                if (elem.FlujoDatasetFK != null)
                {
                    foreach (FlujoDataset flujoori in elem.FlujoDatasetFK)
                    {//Vemos si el flujo es de Entrada de almacen (S)
                        if (flujoori.Tipo == GEnums.TipoSeccion.Almacen)
                        {//El flujo es Entrada de Almacen
                            FuenteBase el_almacen = default;
                            if (flujoori.IdDataset.HasValue == true)
                            {//El dataset de la entrada de almacen
                                // A flow with a dataset id is resolved from the user's purchased
                                // datasets. Otherwise a SytaLia id is resolved from the global
                                // SytaLia collection.
                                el_usuario.Datasets.TryCogerValor(flujoori.IdDataset.Value, out f);
                                el_almacen = f;
                            }
                            else if (flujoori.IdSytaLia.HasValue == true)
                            {
                                el_almacen = Globales.Fuentes.GCFuentes.SytaLia.GetDS.Datasets[flujoori.IdSytaLia.Value];
                            }

                            // Flows with neither id leave el_almacen null and add no row.
                            if (el_almacen != null)
                            {
                                string personalizados = "";
                                string tipo = "";
                                // Only generic elements get a tipo and a label. The label is
                                // "PERSONALIZADOS" when the UI language is es, ca, eu or gl, and
                                // "CUSTOM" otherwise (for example fr-FR gives "fr", so "CUSTOM").
                                if (elem.Tipo == GEnums.TipoElemento.Generico)
                                {
                                    tipo = "generico";
                                    if (el_idioma != "es" &&
                                        el_idioma != "ca" &&
                                        el_idioma != "eu" &&
                                        el_idioma != "gl")
                                    {
                                        personalizados = "CUSTOM";
                                    }
                                    else
                                    {
                                        personalizados = "PERSONALIZADOS";
                                    }
                                }

                                //Aplicamos el factor de cantidad
                                double factor = 0;
                                double total = 0;
                                string unidad = "";
                                // Calcular fills unidad, factor and total through ref parameters.
                                if (Factor_Cantidad.Calcular(metodo, origen, flujoori, el_almacen, ref unidad, ref factor, ref total) == false)
                                {
                                    // A failed quantity factor skips only this flow; the
                                    // remaining flows are still processed.
                                    continue;
                                }

                                //Añadimos un flujo de resultado para la entrada de almacen
                                if (factor != 0)
                                {
                                    // Rows with a zero factor are left out; the element id is read
                                    // through ISeccionElemento and cast to int to match the
                                    // table's id_elemento column.
                                    ds.iAlmacen.AddiAlmacenRow((int)((ISeccionElemento)flujoori).IdElemento, tipo, el_almacen.Nombre, factor, total, unidad, personalizados);
                                }
                            }//No lo hemos encontrado
                        }//No es Entrada de almacen
                    }
                }//No tiene flujos
            }
        }

        #endregion
    }
}
