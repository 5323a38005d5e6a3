/*
 * Builds the corporate verification report on top of the product one. It keeps the base class's
 * common subreports but swaps the generic, ecoinvent and environment subreports for corporate ones
 * held in its own fields. It loads a different main definition plus three scope subreports. Its
 * own SubreportProcessing handler routes each requested data source name to the matching subreport
 * object, and Limpiar disposes those objects and detaches that handler.
 */
using System;
using System.IO;
using System.Reflection;

using CicloVida;
using DataSetsBase;
using DataSetsBase.ACV;
using Microsoft.Reporting.WinForms;
using Globales;
using System.Threading;
using System.Globalization;
using ComunesInformes;

namespace BaseInformesHC
{
    class VerificacionDetalleCorporativa : VerificacionDetalleProducto
    {
        /// <summary>
        /// These three fields hide the base class's private fields of the same names. Only these
        /// are loaded by this class's Cargar and served by its handler.
        /// </summary>
        private readonly ComunesInformes.GenericoCorporativo.InformeVerificacion iGenerico = new ComunesInformes.GenericoCorporativo.InformeVerificacion();
        private readonly ComunesInformes.EcoinventCorporativo.InformeVerificacion iEcoinvent = new ComunesInformes.EcoinventCorporativo.InformeVerificacion();
        private readonly ComunesInformes.EntornoCorporativo.InformeVerificacion iEntorno = new ComunesInformes.EntornoCorporativo.InformeVerificacion();

        public VerificacionDetalleCorporativa(CCicloVida cva, GEnums.Metodos metodo)
            :base (cva, metodo)
        {
        }

        /// <summary>
        /// Replaces the base Cargar without calling it, so the base class's handler is never
        /// attached for this class. repRef must be set first because both loading helpers read
        /// repRef.LocalReport.
        /// </summary>
        public override bool Cargar(ReportViewer rept, bool borrador)
        {
            repRef = rept;
            CargarSubinformesComunes();
            CargarSubinformesCorporativo();
            // Attached before any definition is loaded or the report refreshed, so it is in place
            // when subreport data is requested during RefreshReport.
            rept.LocalReport.SubreportProcessing += SubreportProcessingEventHandler;

            Assembly asm = Assembly.GetExecutingAssembly();

            StreamReader str;
            // The draft flag only picks the main definition; the subreports and their data are the
            // same in both cases.
            if (borrador)
            {
                using Stream stream = asm.GetManifestResourceStream("BaseInformesHC.Verificacion.Corporativa.VerificacionCorporativaBorrador.rdlc");
                str = new StreamReader(stream);
                rept.LocalReport.LoadReportDefinition(str);
                str.Close();
            }
            else
            {
                using Stream stream = asm.GetManifestResourceStream("BaseInformesHC.Verificacion.Corporativa.VerificacionCorporativa.rdlc");
                str = new StreamReader(stream);
                rept.LocalReport.LoadReportDefinition(str);
                str.Close();
            }
            // The main corporate definition must reference the three scope subreports by the names
            // VerificacionC.Alcance1, VerificacionC.Alcance2 and VerificacionC.Alcance3.
            using (Stream stream = asm.GetManifestResourceStream("BaseInformesHC.Verificacion.Corporativa.Alcance1.rdlc"))
            {
                str = new StreamReader(stream);
                rept.LocalReport.LoadSubreportDefinition("VerificacionC.Alcance1", str);
                str.Close();
            }
            using (Stream stream = asm.GetManifestResourceStream("BaseInformesHC.Verificacion.Corporativa.Alcance2.rdlc"))
            {
                str = new StreamReader(stream);
                rept.LocalReport.LoadSubreportDefinition("VerificacionC.Alcance2", str);
                str.Close();
            }
            using (Stream stream = asm.GetManifestResourceStream("BaseInformesHC.Verificacion.Corporativa.Alcance3.rdlc"))
            {
                str = new StreamReader(stream);
                rept.LocalReport.LoadSubreportDefinition("VerificacionC.Alcance3", str);
                str.Close();
            }

            // Any exception from the refresh is swallowed and reported only as a false return, so
            // the caller gets no detail of the cause.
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

        private void CargarSubinformesCorporativo()
        {
            // Runs after CargarSubinformesComunes, so the category objects passed in here have
            // already had their own CargarInforme called. iEntorno comes last because it receives
            // iEcoinvent and iGenerico, which are loaded on the two lines above.
            iGenerico.CargarInforme(repRef.LocalReport, datos, iServicios, iEmisiones, iSuelos, iAlmacenes, iConsumos, iResiduos, iMaterias, iVehiculos, iFlujosElementales, metodo);
            iEcoinvent.CargarInforme(repRef.LocalReport, cva, metodo);
            iEntorno.CargarInforme(repRef.LocalReport, datos, iCoproducto, iSubentorno, iEcoinvent, iGenerico, metodo);
        }

        private void SubreportProcessingEventHandler(object sender, SubreportProcessingEventArgs e)
        {
            // Clones the current culture and sets '.' as the decimal separator with no group
            // separator. Numbers formatted with it on this thread then read like "1234.5". The
            // altered culture stays set on the thread after the handler returns.
            CultureInfo cInvariant = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
            cInvariant.NumberFormat.NumberDecimalSeparator = ".";
            cInvariant.NumberFormat.NumberGroupSeparator = "";
            Thread.CurrentThread.CurrentCulture = cInvariant;

            // Names are matched by prefix, and the full name is passed to the owning object so it
            // can choose the table. No prefix here is the start of another, so the order of the
            // checks does not change which object answers.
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
                else if (strDataSourceName.StartsWith("DataSetVerificacion_Consumo"))
                {
                    e.DataSources.Add(iConsumos.GetReportDataSource(strDataSourceName));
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
                    // Names with no known prefix fall to exact matches for the single-table
                    // subreports. Any other name goes to the corporate iEntorno, which receives
                    // the full name.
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

        /// <summary>
        /// Mirrors the base Limpiar so that this class's own iGenerico, iEcoinvent and iEntorno,
        /// and its own handler, are released. The handler is detached only if Cargar was called.
        /// </summary>
        protected override void Limpiar()
        {
            // Does not call base.Limpiar, so each inherited protected object is disposed here one
            // by one instead.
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
    }
}
