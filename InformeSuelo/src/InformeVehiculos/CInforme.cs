/*
 * Builds the vehicle section of a report. CargarInforme loads an embedded subreport definition
 * into the LocalReport, then fills a local verification dataset with a row for each vehicle flow
 * whose computed factor is nonzero. GetReportDataSource and GetTotales only read rows added by
 * that earlier call. GetTotales sums row totals for one element id and tipo into the caller's
 * accumulator. The instance owns the dataset and releases it on Dispose.
 */
using System;
using System.IO;
using System.Reflection;
using DataSetsBase;
using DataSetsBase.ACV;
using DataSetsBase.Fuentes_Comunes;
using GEnums;
using static Globales.Fuentes;
using Microsoft.Reporting.WinForms;

namespace InformeVehiculos
{
    public class CInforme : IDisposable
    {
        /// <summary>
        /// Holds the iVehiculo rows. Nothing clears it, so calling CargarInforme twice on one
        /// instance appends a second set of rows.
        /// </summary>
        private DataSetVerificacion dsLocal;

        #region Constructor

        public CInforme()
        {
            dsLocal = new DataSetVerificacion();
        }

        #endregion

        #region IDisposable

        private bool disposedValue;

        /// <summary>
        /// Releases the dataset only on the first call made with disposing true. The flag is set
        /// either way, so later calls do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    dsLocal?.Dispose();
                }
            }
            disposedValue = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        public void CargarInforme(Metodos metodo, Microsoft.Reporting.WinForms.LocalReport lrep, DatasetACV origen)
        {
            // GetLngInforme picks the embedded resource name from the base path and file name. The
            // stream is registered as the subreport named Vehiculos.
            using (Stream streamDefVehiculos = Assembly.GetAssembly(typeof(CInforme)).GetManifestResourceStream(InformeSuelo.CInforme.GetLngInforme("Elementos_internos.Vehiculos", "Vehiculos.rdlc")))
            {
                StreamReader readDefVehiculos = new StreamReader(streamDefVehiculos);
                lrep.LoadSubreportDefinition("Vehiculos", readDefVehiculos);
                readDefVehiculos.Close();		// lo cierro, porque crea uno nuevo para cada vehiculo
            }

            // Calculos
            CargarCalculosTransportadores(metodo, origen, ref dsLocal);
        }

        public ReportDataSource GetReportDataSource()
        {
            // The name given here must match the dataset name used in the report definition. The
            // whole iVehiculo table is bound, with rows for every element.
            return new ReportDataSource("DataSetVerificacion_VehiculoCalculos", dsLocal.iVehiculo);
        }

        /// <summary>
        /// Adds to totalb instead of resetting it, and leaves it unchanged when no row matches. For
        /// example, a starting value of 10 with matching rows of 2.5 and 4 ends at 16.5.
        /// </summary>
        public void GetTotales(int id, string tipo, ref double totalb)
        {
            foreach (DataSetVerificacion.iVehiculoRow row in dsLocal.iVehiculo)
            {
                if (row.id_elemento == id && row.tipo == tipo)
                    totalb += row.total;
            }
        }


        #region Calculos

        /// <summary>
        /// Returns early without adding anything if the user's datasets fail to load. Rows added
        /// before a later failed calculation are kept.
        /// </summary>
        private static void CargarCalculosTransportadores(Metodos metodo, DatasetACV origen, ref DataSetVerificacion ds)
        {
            string cultura = System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();

            // Cargo los vehiculos del usuario
            if (GCFuentes.Usuario.GetDatasetsUsuario(out DatasetsUsuario dsUsuario) == ResultadoBDOnline.Error)
                return;

            DataSetsBase.Fuentes.Dataset dst = default;
            foreach (Elemento elem in origen.Elementos)
            {
                if (elem.FlujoDatasetFK != null)
                {
                    foreach (FlujoDataset fd in elem.FlujoDatasetFK)
                    {
                        if (fd.Tipo == TipoSeccion.Vehiculo)
                        {
                            string personalizados = "";
                            string tipo = "";
                            // Only generic elements get a tipo and label; all other element types
                            // keep empty strings in both columns.
                            if (elem.Tipo == TipoElemento.Generico)
                            {
                                tipo = "generico";
                                // Spanish, Catalan, Basque and Galician UI cultures get the
                                // PERSONALIZADOS label, and any other culture gets CUSTOM.
                                if (cultura != "es" && cultura != "ca" && cultura != "eu" && cultura != "gl")
                                    personalizados = "CUSTOM";
                                else
                                    personalizados = "PERSONALIZADOS";
                            }

                            FuenteBase fte = null;
                            // A flow with an IdDataset is resolved from the user's datasets and
                            // never falls back to IdSytaLia. The SytaLia lookup is used only when
                            // IdDataset is null.
                            if (fd.IdDataset != null)
                            {
                                dsUsuario.Datasets.TryCogerValor(fd.IdDataset.Value, out dst);
                                fte = dst;
                            }
                            else if (fd.IdSytaLia != null)
                                fte = GCFuentes.SytaLia.GetDS.Datasets[fd.IdSytaLia.Value];

                            if (fte != null)
                            {
                                double factor = 0;
                                double total = 0;
                                string unidadmedida = "";
                                // Factor, total and unit are filled through the ref arguments. A
                                // false result stops the whole load, not just this flow.
                                if (!InformeSuelo.Elementos_internos.Factor_Cantidad.CalcularVehiculo(metodo, origen, fd, fte, ref unidadmedida, ref factor, ref total))
                                    return;

                                // Flows whose factor works out to zero add no row and contribute
                                // nothing to GetTotales.
                                if (factor != 0)
                                    ds.iVehiculo.AddiVehiculoRow((int)((ISeccionElemento)fd).IdElemento, tipo, fte.Nombre, factor, unidadmedida, total, personalizados);
                            }
                        }
                    }
                }
            }
        }

        #endregion
    }
}
