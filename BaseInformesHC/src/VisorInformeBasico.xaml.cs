/*
 * Displays a basic report for a life-cycle object and a chosen method in a WPF window that hosts a
 * WinForms report viewer. When the host loads, six report helper fields each receive the report,
 * the life-cycle data and the method. The embedded report definition is then loaded, a subreport
 * handler is attached and the report is rendered. During rendering the handler hands each named
 * subreport its helper's data source. Closing the window detaches the handler and disposes the
 * host, the viewer and every helper.
 */
using ComplementosInterfaz;
using ComunesInformes;
using GEnums;
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows;

namespace BaseInformesHC
{
    /// <summary>
    /// Lógica de interacción para VisorInformeBasico.xaml
    /// </summary>
    internal partial class VisorInformeBasico : VentanaBase
    {
        /// <summary>
        /// Set once by the constructor and read when the host loads, so the window shows data for a
        /// single life-cycle object and method.
        /// </summary>
        CicloVida.CCicloVida cva;
        Metodos metodo;
        /// <summary>
        /// Each helper is created with the window and disposed in Window_Closing; the subreport
        /// handler pairs each one with one dataset name.
        /// </summary>
        GenericoBasico iGenerico = new ComunesInformes.GenericoBasico();
        EcoinventBasico iEcoinvent=new ComunesInformes.EcoinventBasico();
        CoproductoBasico iCoproducto = new ComunesInformes.CoproductoBasico();
        SubentornoBasico iSubentorno = new ComunesInformes.SubentornoBasico();
        InformeBasicoTotales iEntorno = new ComunesInformes.InformeBasicoTotales();
        InformeBasicoEtapas iEtapas = new ComunesInformes.InformeBasicoEtapas();

        public VisorInformeBasico(CicloVida.CCicloVida cva, Metodos metodo)
        {
            InitializeComponent();
            this.cva = cva;
            this.metodo = metodo;
        }

        private void WindowsFormsHost1_Loaded(object sender, RoutedEventArgs e)
        {
            //reportViewer es el identificador del formulario marco que contiene los control de presentación

            ReportViewer1.SetDisplayMode(Microsoft.Reporting.WinForms.DisplayMode.PrintLayout);

            //Entorno
            iEntorno.CargarInforme(ReportViewer1.LocalReport, this.cva, this.metodo);
            // The stages, subenvironment and generic helpers take the object's dataset rather than
            // the object itself, and GetDataset is called again for each of them.
            iEtapas.CargarInforme(ReportViewer1.LocalReport, cva.GetDataset(), this.metodo);
            iEcoinvent.CargarInforme(ReportViewer1.LocalReport, this.cva, this.metodo);
            iCoproducto.CargarInforme(ReportViewer1.LocalReport, this.cva, this.metodo);
            iSubentorno.CargarInforme(ReportViewer1.LocalReport, cva.GetDataset(), this.metodo);

            //Genérico
            iGenerico.CargarInforme(ReportViewer1.LocalReport, this.cva.GetDataset(), this.metodo);


            // The resource name must match the embedded report file; GetManifestResourceStream
            // returns null when no resource has that name.
            using (Stream reportDefinitionStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("BaseInformesHC.Basico.Basico.rdlc"))
            {
                StreamReader sr = new StreamReader(reportDefinitionStream);
                ReportViewer1.LocalReport.LoadReportDefinition(sr);
                sr.Close();
            }

            // Attached after the definition is loaded and before RefreshReport, because subreports
            // are processed while the report renders.
            ReportViewer1.LocalReport.SubreportProcessing += new Microsoft.Reporting.WinForms.SubreportProcessingEventHandler(SubreportProcessingEventHandler);
            this.ReportViewer1.RefreshReport();
        }

        public void SubreportProcessingEventHandler
            (object sender, Microsoft.Reporting.WinForms.SubreportProcessingEventArgs e)
        {
            //Con esto se fuerza la cultura a que la coma no separe los millares.
            System.Globalization.CultureInfo ci = (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
            // The culture change is not restored, so it persists on the current thread; for
            // example 1234.5 is shown as "1234.5" with no thousands separator.
            ci.NumberFormat.NumberDecimalSeparator = ".";
            ci.NumberFormat.NumberGroupSeparator = "";
            System.Threading.Thread.CurrentThread.CurrentCulture = ci;

            foreach (String name in e.DataSourceNames)
            {
                // A name that matches no case falls to default and gets no data source.
                switch (name)
                {
                    case "DataSet2_Totales":
                        e.DataSources.Add(iEntorno.GetReportDataSource());
                        break;
                    case "DataSet2_Etapas":
                        e.DataSources.Add(iEtapas.GetReportDataSource());
                        break;
                    case "DataSet2_Coproducto":
                        e.DataSources.Add(iCoproducto.GetReportDataSource());
                        break;
                    case "DataSet2_Subentorno":
                        e.DataSources.Add(iSubentorno.GetReportDataSource());
                        break;
                    case "DataSet2_Ecoinvent":
                        e.DataSources.Add(iEcoinvent.GetReportDataSource());
                        break;
                    case "DataSet2_Generico":
                        e.DataSources.Add(iGenerico.GetReportDataSource());
                        break;
                    default:
                        break;
                }
            }
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (this.Owner != null)
            {
                // Returns focus to the owner window when one is set.
                this.Owner.Activate();
            }

            Microsoft.Reporting.WinForms.ReportViewer bEditor;
            bEditor = this.ReportViewer1;

            // This removes the handler even though it is a new delegate instance, because
            // delegates with the same target and method compare equal.
            bEditor.LocalReport.SubreportProcessing -= new Microsoft.Reporting.WinForms.SubreportProcessingEventHandler(SubreportProcessingEventHandler);
            WindowsFormsHost1.Child = null;
            WindowsFormsHost1.Dispose();

            try
            {
                // The empty catch blocks let cleanup of the viewer fail silently so the window
                // still closes and the helpers are still disposed.
                try
                {
                    bEditor.Clear();
                }
                catch
                {
                }
                // The viewer is disposed only if its window handle was created.
                if (bEditor.IsHandleCreated)
                    bEditor.Dispose();
            }
            catch
            {
            }
            iGenerico.Dispose();
            iEcoinvent.Dispose();
            iSubentorno.Dispose();
            iCoproducto.Dispose();
            iEtapas.Dispose();
            iEntorno.Dispose();
        }

    }
}
