/*
 * Builds a soil report in a WinForms ReportViewer from a life-cycle object and an impact method.
 * The constructor takes the dataset from the life-cycle object. Cargar then has each section
 * object load its data, hooks the viewer's subreport event, loads the draft or normal embedded
 * report definition and refreshes the viewer. While the report renders, the event handler answers
 * each subreport's data source request by name from the matching section object. Dispose releases
 * all section objects and unhooks the event from the viewer kept in repRef.
 */
using GEnums;
using System;
using System.IO;
namespace InformeSuelo
{
    class CInforme : IDisposable
    {
        readonly CicloVida.CCicloVida cva;
        readonly DataSetsBase.DatasetACV datos;
        /// <summary>
        /// Viewer passed to Cargar and kept so CargarSubinformes can reach its LocalReport and
        /// Limpiar can unhook the subreport event; it is null until Cargar runs.
        /// </summary>
        private Microsoft.Reporting.WinForms.ReportViewer repRef;
        private bool disposedValue;
        private readonly Metodos metodo;
        /// <summary>
        /// One object per report section. Generico and Entorno also receive other sections when
        /// they load, and the subreport handler serves data from all of them.
        /// </summary>
        readonly InformeEmisiones.CInforme iEmisiones = new InformeEmisiones.CInforme();
        readonly InformeCambiosSuelo.CInforme iSuelos = new InformeCambiosSuelo.CInforme();
        readonly InformeAlmacen.CInforme iAlmacenes = new InformeAlmacen.CInforme();
        readonly InformeServicios.CInforme iServicios = new InformeServicios.CInforme();
        readonly InformeiResiduos.CInforme iResiduos = new InformeiResiduos.CInforme();
        readonly InformeConsumos.CInforme iConsumos = new InformeConsumos.CInforme();
        readonly InformeMaterias.CInforme iMaterias = new InformeMaterias.CInforme();
        readonly InformeVehiculos.CInforme iVehiculos = new InformeVehiculos.CInforme();
        readonly InformeCoproducto.CInforme Coproducto = new InformeCoproducto.CInforme();
        readonly InformeSubentorno.CInforme Subentorno = new InformeSubentorno.CInforme();
        readonly InformeGenerico.CInforme Generico = new InformeGenerico.CInforme();
        readonly InformeEcoinvent.CInforme Ecoinvent = new InformeEcoinvent.CInforme();
        readonly InformeEntorno.CInforme Entorno = new InformeEntorno.CInforme();
        #region Funciones privadas
        public CInforme(CicloVida.CCicloVida cva, Metodos metodo)
        {
            this.cva = cva;
            datos = cva.GetDataset();
            this.metodo = metodo;
        }

        /// <summary>
        /// Only the first call with disposing true releases the sections; the flag is set on every
        /// path, so any later call does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    Limpiar();
                }
            }

            disposedValue = true;
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Limpiar()
        {
            Subentorno.Dispose();
            Ecoinvent.Dispose();
            Generico.Dispose();
            Coproducto.Dispose();
            iVehiculos.Dispose();
            iMaterias.Dispose();
            iConsumos.Dispose();
            iResiduos.Dispose();
            iServicios.Dispose();
            iEmisiones.Dispose();
            iAlmacenes.Dispose();
            iSuelos.Dispose();
            Entorno.Dispose();
            // repRef is null when Cargar was never called, so there is no handler to remove.
            if (repRef != null)
                repRef.LocalReport.SubreportProcessing -= SubreportProcessingEventHandler;
        }

        #endregion
        #region Funciones públicas
        public bool Cargar(Microsoft.Reporting.WinForms.ReportViewer rept, bool borrador)
        {
            repRef = rept;
            // Sections load their data before the definition is loaded and refreshed, so the data
            // is ready when the viewer raises SubreportProcessing.
            CargarSubinformes();
            rept.LocalReport.SubreportProcessing += SubreportProcessingEventHandler;
            // Se arranca el report 
            if (borrador)
            {
                using Stream resource = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("InformeSuelo.Base.Borrador.rdlc");
                StreamReader reader = new StreamReader(resource);
                rept.LocalReport.LoadReportDefinition(reader);
                reader.Close();
            }
            else
            {
                using Stream resource = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("InformeSuelo.Base.Normal.rdlc");
                StreamReader reader = new StreamReader(resource);
                rept.LocalReport.LoadReportDefinition(reader);
                reader.Close();
            }
            // Any exception from RefreshReport becomes a false result instead of propagating, and
            // VisorInforme closes its window on false.
            try
            {
                rept.RefreshReport();
            }
            catch
            {
                return false;
            }
            return true;
        }
        #endregion
        #region Funciones privadas
        private void CargarSubinformes()
        {
            iEmisiones.CargarInforme(metodo, repRef.LocalReport, datos);
            iSuelos.CargarInforme(metodo, repRef.LocalReport, datos);
            iServicios.CargarInforme(metodo, repRef.LocalReport, datos);
            iResiduos.CargarInforme(metodo, repRef.LocalReport, datos);
            iAlmacenes.CargarInforme(metodo, repRef.LocalReport, datos);
            iConsumos.CargarInforme(metodo, repRef.LocalReport, datos);
            iMaterias.CargarInforme(metodo, repRef.LocalReport, datos);
            iVehiculos.CargarInforme(metodo, repRef.LocalReport, datos);
            // Coproducto and Ecoinvent take the life-cycle object itself rather than its dataset.
            Coproducto.CargarInforme(metodo, repRef.LocalReport, cva);
            Subentorno.CargarInforme(metodo, repRef.LocalReport, datos);
            // Generico is given the eight calculation sections after they have loaded, and Entorno
            // is given Coproducto, Subentorno, Ecoinvent and Generico, so these two calls must
            // stay after the ones they depend on.
            Generico.CargarInforme(metodo, repRef.LocalReport, datos, iServicios, iEmisiones, iSuelos, iAlmacenes, iConsumos, iResiduos, iMaterias, iVehiculos);
            Ecoinvent.CargarInforme(metodo, repRef.LocalReport, cva);
            Entorno.CargarInforme(metodo, repRef.LocalReport, datos, Coproducto, Subentorno, Ecoinvent, Generico);
        }

        /// <summary>
        /// A subreport may request several data sources, and each name adds one source. Exact names
        /// are tested first. Any name starting with DataSetVerificacion_Ecoinvent goes to Ecoinvent
        /// with the full name, and every other name, unknown ones included, goes to Entorno with
        /// its name. For example, DataSetVerificacion_EcoinventX reaches
        /// Ecoinvent.GetReportDataSource with that exact string.
        /// </summary>
        private void SubreportProcessingEventHandler(object sender, Microsoft.Reporting.WinForms.SubreportProcessingEventArgs e)
        {
            foreach (string str in e.DataSourceNames)
            {
                if (str == "DataSetVerificacion_Generico")
                {
                    e.DataSources.Add(Generico.GetReportDataSource());
                }
                else if (str == "DataSetVerificacion_CambioSueloCalculos")
                {
                    e.DataSources.Add(iSuelos.GetReportDataSource());
                }
                else if (str == "DataSetVerificacion_AlmacenCalculos")
                {
                    e.DataSources.Add(iAlmacenes.GetReportDataSource());
                }
                else if (str == "DataSetVerificacion_ConsumoCalculos")
                {
                    e.DataSources.Add(iConsumos.GetReportDataSource());
                }
                else if (str == "DataSetVerificacion_EmisionCalculos")
                {
                    e.DataSources.Add(iEmisiones.GetReportDataSource());
                }
                else if (str == "DataSetVerificacion_ServicioCalculos")
                {
                    e.DataSources.Add(iServicios.GetReportDataSource());
                }
                else if (str == "DataSetVerificacion_iResiduoCalculos")
                {
                    e.DataSources.Add(iResiduos.GetReportDataSource());
                }
                else if (str == "DataSetVerificacion_MateriaCalculos")
                {
                    e.DataSources.Add(iMaterias.GetReportDataSource());
                }
                else if (str == "DataSetVerificacion_VehiculoCalculos")
                {
                    e.DataSources.Add(iVehiculos.GetReportDataSource());
                }
                else if (str.StartsWith("DataSetVerificacion_Ecoinvent"))
                {
                    e.DataSources.Add(Ecoinvent.GetReportDataSource(str));
                }
                else if (str == "DataSetVerificacion_Coproducto")
                {
                    e.DataSources.Add(Coproducto.GetReportDataSource());
                }
                else if (str == "DataSetVerificacion_Subentorno")
                {
                    e.DataSources.Add(Subentorno.GetReportDataSource());
                }
                else
                {
                    e.DataSources.Add(Entorno.GetReportDataSource(str));
                }
            }
        }
        #endregion

        /// <summary>
        /// Builds an embedded resource name for a localized report. The current thread's UI
        /// language picks the language folder: Spanish, Catalan, Basque and Galician all map to es,
        /// and any other language maps to en. For example, carpeta Base and nombre R.rdlc under a
        /// Catalan UI give InformeSuelo.Base.es.R.rdlc.
        /// </summary>
        public static string GetLngInforme(string carpeta, string nombre)
        {
            // Se selecciona el idioma
            string lng = System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();
            if (lng != "es" && lng != "ca" && lng != "eu" && lng != "gl")
            {
                lng = "en";
            }
            else
            {
                lng = "es";
            }
            // Se añade la carpeta
            return $"InformeSuelo." + carpeta + "." + lng + "." + nombre;
        }
    }
}
