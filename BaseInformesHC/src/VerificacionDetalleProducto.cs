/*
 * Builds the product verification report in a ReportViewer. The constructor keeps the life-cycle
 * object and method and reads its dataset once. Cargar loads every subreport object from that
 * data, attaches a SubreportProcessing handler, loads the main definition from an embedded
 * resource and refreshes the viewer. During rendering the handler maps each requested data source
 * name to the object that owns it. Dispose runs Limpiar, which disposes all subreport objects and
 * detaches the handler. Derived classes override Cargar and Limpiar and reuse
 * CargarSubinformesComunes.
 */
using System;
using System.IO;
using System.Reflection;

using CicloVida;
using DataSetsBase;
using DataSetsBase.ACV;
using Microsoft.Reporting.WinForms;
using Globales;
using static Globales.FlujosElementales;
using System.Threading;
using System.Globalization;
using ComunesInformes;

namespace BaseInformesHC
{
    class VerificacionDetalleProducto : IDisposable
    {
        /// <summary>
        /// cva is kept because the coproduct and ecoinvent subreports load from it. The other
        /// subreports load from datos.
        /// </summary>
        protected CCicloVida cva;
        protected DatasetACV datos;

        /// <summary>
        /// Each subreport object is created with the instance and owned by it; Limpiar disposes all
        /// of them.
        /// </summary>
        protected InformeVerificacionPortada portada = new InformeVerificacionPortada();
        protected InformeVerificacionAdjuntos iAdjuntos = new InformeVerificacionAdjuntos();
        protected InformeVerificacionAnexoFuentes iAnexo2 = new InformeVerificacionAnexoFuentes();
        protected InformeVerificacionHojaCalculos iHojaCalculos = new InformeVerificacionHojaCalculos();

        /// <summary>
        /// Protected so that a derived report can pass them to its own loaders and serve them from
        /// its own handler.
        /// </summary>
        protected ComunesInformes.InformeEmisiones.InformeVerificacion iEmisiones = new ComunesInformes.InformeEmisiones.InformeVerificacion();
        protected ComunesInformes.InformeCambiosSuelo.InformeVerificacion iSuelos = new ComunesInformes.InformeCambiosSuelo.InformeVerificacion();
        protected ComunesInformes.InformeAlmacen.InformeVerificacion iAlmacenes = new ComunesInformes.InformeAlmacen.InformeVerificacion();
        protected ComunesInformes.InformeServicios.InformeVerificacion iServicios = new ComunesInformes.InformeServicios.InformeVerificacion();
        protected ComunesInformes.InformeResiduos.InformeVerificacion iResiduos = new ComunesInformes.InformeResiduos.InformeVerificacion();
        protected ComunesInformes.InformeConsumos.InformeVerificacion iConsumos = new ComunesInformes.InformeConsumos.InformeVerificacion();
        protected ComunesInformes.InformeMaterias.InformeVerificacion iMaterias = new ComunesInformes.InformeMaterias.InformeVerificacion();
        protected ComunesInformes.InformeVehiculos.InformeVerificacion iVehiculos = new ComunesInformes.InformeVehiculos.InformeVerificacion();
        protected ComunesInformes.InformeFlujosElementales.InformeVerificacion iFlujosElementales = new ComunesInformes.InformeFlujosElementales.InformeVerificacion();
        protected ComunesInformes.CoproductoProducto.CoproductoVerificacion iCoproducto = new ComunesInformes.CoproductoProducto.CoproductoVerificacion();
        protected ComunesInformes.SubentornoProducto.SubentornoVerificacion iSubentorno = new ComunesInformes.SubentornoProducto.SubentornoVerificacion();
        /// <summary>
        /// Private, so a derived class that needs different generic, ecoinvent or environment
        /// subreports must declare its own fields and handler.
        /// </summary>
        private readonly ComunesInformes.GenericoProducto.InformeVerificacion iGenerico = new ComunesInformes.GenericoProducto.InformeVerificacion();
        private readonly ComunesInformes.EcoinventProducto.InformeVerificacion iEcoinvent = new ComunesInformes.EcoinventProducto.InformeVerificacion();
        private readonly ComunesInformes.EntornoProducto.InformeVerificacion iEntorno = new ComunesInformes.EntornoProducto.InformeVerificacion();

        protected GEnums.Metodos metodo;
        /// <summary>
        /// Set by Cargar and null until then. CargarSubinformesComunes dereferences it, so that
        /// helper can only run after Cargar has stored the viewer.
        /// </summary>
        protected ReportViewer repRef;

        // To detect redundant calls
        private bool disposedValue = false;

        public VerificacionDetalleProducto(CCicloVida cva, GEnums.Metodos metodo)
        {
            this.cva = cva;
            this.metodo = metodo;
            // Read once here; every loading call below works on this same reference.
            datos = cva.GetDataset();
        }

        protected virtual void Dispose(bool disposing)
        {
            // Guards against repeated calls, so Limpiar runs at most once per instance.
            if (!disposedValue)
            {
                if (disposing)
                {
                    // Limpiar is virtual, so a derived class's override runs here instead of this
                    // version.
                    Limpiar();
                }

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Uses repRef only if Cargar was called. The handler removed here is this
        /// class's private one.
        /// </summary>
        protected virtual void Limpiar()
        {
            // Disposes every subreport object, whether or not Cargar loaded it, since all of them
            // are created with the instance.
            iHojaCalculos.Dispose();
            iAnexo2.Dispose();
            iSubentorno.Dispose();
            iEcoinvent.Dispose();
            iGenerico.Dispose();
            iCoproducto.Dispose();
            iVehiculos.Dispose();
            iMaterias.Dispose();
            iConsumos.Dispose();
            iResiduos.Dispose();
            iServicios.Dispose();
            iEmisiones.Dispose();
            iAlmacenes.Dispose();
            iSuelos.Dispose();
            iAdjuntos.Dispose();
            iEntorno.Dispose();
            portada.Dispose();
            if (repRef != null)
                repRef.LocalReport.SubreportProcessing -= SubreportProcessingEventHandler;
        }

        /// <summary>
        /// Carga el informe de producto
        /// </summary>
        /// <param name="rept">Visor</param>
        /// <param name="borrador">Informa borrador</param>
        public virtual bool Cargar(ReportViewer rept, bool borrador)
        {
            // Stored before loading because both helpers take the LocalReport from repRef.
            repRef = rept;
            // The common subreports must load before the product ones, because
            // CargarSubinformesProducto passes several of them on as arguments.
            CargarSubinformesComunes();
            CargarSubinformesProducto();
            // Attached before the definition is loaded and the report refreshed, so it is in place
            // whenever subreport data is requested.
            rept.LocalReport.SubreportProcessing += SubreportProcessingEventHandler;

            // Only the main definition differs between draft and final output.
            if (borrador)
            {
                using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("BaseInformesHC.Verificacion.Producto.VerificacionBorrador.rdlc"))
                {
                    StreamReader str = new StreamReader(stream);
                    rept.LocalReport.LoadReportDefinition(str);
                    str.Close();
                }
            }
            else
            {
                using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("BaseInformesHC.Verificacion.Producto.Verificacion.rdlc"))
                {
                    StreamReader str = new StreamReader(stream);
                    rept.LocalReport.LoadReportDefinition(str);
                    str.Close();
                }
            }

            // A false return means an exception escaped RefreshReport and was discarded. True
            // means none did.
            try
            {
                rept.RefreshReport();
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Protected so that a derived Cargar can load the shared subreports without the
        /// product-specific ones. Each object receives the LocalReport and the data it needs;
        /// iAdjuntos, for one, registers its subreport definition and fills its table here. The
        /// cover gets the method's name from GCFactores rather than the enum value.
        /// </summary>
        protected void CargarSubinformesComunes()
        {
            portada.CargarInforme(repRef.LocalReport, datos, GCFactores.GetNombreMetodo(metodo));
            iAdjuntos.CargarInforme(repRef.LocalReport, datos);
            iEmisiones.CargarInforme(repRef.LocalReport, datos, metodo);
            iSuelos.CargarInforme(repRef.LocalReport, datos, metodo);
            iServicios.CargarInforme(repRef.LocalReport, datos, metodo);
            iResiduos.CargarInforme(repRef.LocalReport, datos, metodo);
            iAlmacenes.CargarInforme(repRef.LocalReport, datos, metodo);
            iConsumos.CargarInforme(repRef.LocalReport, datos, metodo);
            iMaterias.CargarInforme(repRef.LocalReport, datos, metodo);
            iVehiculos.CargarInforme(repRef.LocalReport, datos, metodo);
            iFlujosElementales.CargarInforme(repRef.LocalReport, datos, metodo);
            iCoproducto.CargarInforme(repRef.LocalReport, cva, metodo);
            iSubentorno.CargarInforme(repRef.LocalReport, datos, metodo);
            iAnexo2.CargarInforme(repRef.LocalReport, datos, metodo);
            iHojaCalculos.CargarInforme(repRef.LocalReport, datos);
        }

        private void CargarSubinformesProducto()
        {
            // iGenerico gets the category objects that are already loaded. iEntorno is loaded last
            // and receives iCoproducto and iSubentorno from the common set, plus iEcoinvent and
            // iGenerico from the two lines above. Moving it earlier would hand it objects not yet
            // loaded.
            iGenerico.CargarInforme(repRef.LocalReport, datos, iServicios, iEmisiones, iSuelos, iAlmacenes, iConsumos, iResiduos, iMaterias, iVehiculos, iFlujosElementales, metodo);
            iEcoinvent.CargarInforme(repRef.LocalReport, cva, metodo);
            iEntorno.CargarInforme(repRef.LocalReport, datos, iCoproducto, iSubentorno, iEcoinvent, iGenerico, metodo);
        }

        private void SubreportProcessingEventHandler(object sender, SubreportProcessingEventArgs e)
        {
            // Works on a clone of the thread's culture with '.' as the decimal separator and no
            // group separator, so 1234.5 formats as "1234.5" under it. The change stays on the
            // thread after this handler returns.
            CultureInfo cInvariant = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
            cInvariant.NumberFormat.NumberDecimalSeparator = ".";
            cInvariant.NumberFormat.NumberGroupSeparator = "";
            Thread.CurrentThread.CurrentCulture = cInvariant;

            // Any name starting with a family prefix goes to the object owning that family, with
            // the full name passed on so it can pick the table. For example, any
            // DataSetVerificacion_Emision name goes to iEmisiones. No prefix is the start of
            // another, so the order of the checks does not change the result.
            foreach (string strDataSourceName in e.DataSourceNames)
            {
                if (strDataSourceName.StartsWith("DataSetVerificacion_Generico"))
                {
                    e.DataSources.Add(iGenerico.GetReportDataSource(strDataSourceName));
                }
                else if (strDataSourceName.StartsWith("DataSetVerificacion_CambioSuelo"))
                {
                    e.DataSources.Add(iSuelos.GetReportDataSource(strDataSourceName));
                }
                else if (strDataSourceName.StartsWith("DataSetVerificacion_Almacen"))
                {
                    e.DataSources.Add(iAlmacenes.GetReportDataSource(strDataSourceName));
                }
                else if (strDataSourceName.StartsWith("DataSetVerificacion_Consumo"))
                {
                    e.DataSources.Add(iConsumos.GetReportDataSource(strDataSourceName));
                }
                else if (strDataSourceName.StartsWith("DataSetVerificacion_Emision"))
                {
                    e.DataSources.Add(iEmisiones.GetReportDataSource(strDataSourceName));
                }
                else if (strDataSourceName.StartsWith("DataSetVerificacion_Servicio"))
                {
                    e.DataSources.Add(iServicios.GetReportDataSource(strDataSourceName));
                }
                else if (strDataSourceName.StartsWith("DataSetVerificacion_iResiduo"))
                {
                    e.DataSources.Add(iResiduos.GetReportDataSource(strDataSourceName));
                }
                else if (strDataSourceName.StartsWith("DataSetVerificacion_Materia"))
                {
                    e.DataSources.Add(iMaterias.GetReportDataSource(strDataSourceName));
                }
                else if (strDataSourceName.StartsWith("DataSetVerificacion_FlujosElementales"))
                {
                    e.DataSources.Add(iFlujosElementales.GetReportDataSource(strDataSourceName));
                }
                else if (strDataSourceName.StartsWith("DataSetVerificacion_Vehiculo"))
                {
                    e.DataSources.Add(iVehiculos.GetReportDataSource(strDataSourceName));
                }
                else if (strDataSourceName.StartsWith("DataSetVerificacion_Ecoinvent"))
                {
                    e.DataSources.Add(iEcoinvent.GetReportDataSource(strDataSourceName));
                }
                else
                {
                    // Exact names serve the objects with a single data source;
                    // DataSetVerificacion_DocumentosAdjuntos, for example, returns the table
                    // InformeVerificacionAdjuntos filled. Every other name falls to iEntorno with
                    // its full name.
                    switch (strDataSourceName)
                    {
                        case "DataSetVerificacion_Portada":
                            e.DataSources.Add(portada.GetReportDataSource());
                            break;
                        case "DataSetVerificacion_DocumentosAdjuntos":
                            e.DataSources.Add(iAdjuntos.GetReportDataSource());
                            break;
                        case "DataSetVerificacion_Coproducto":
                            e.DataSources.Add(iCoproducto.GetReportDataSource());
                            break;
                        case "DataSetVerificacion_Subentorno":
                            e.DataSources.Add(iSubentorno.GetReportDataSource());
                            break;
                        case "DataSetVerificacion_AnexoFuentes":
                            e.DataSources.Add(iAnexo2.GetReportDataSource());
                            break;
                        case "DataSetVerificacion_HojaCalculos":
                            e.DataSources.Add(iHojaCalculos.GetReportDataSource());
                            break;
                        default:
                            e.DataSources.Add(iEntorno.GetReportDataSource(strDataSourceName));
                            break;
                    }
                }
            }
        }
    }
}
