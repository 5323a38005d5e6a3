/*
 * Window hosting a WinForms ReportViewer that shows one life cycle's cost report. On load,
 * CGeneral, CEtapas and CElementos each fill their table in the shared DataSetCoste and register
 * their subreports. The main definition is then read from embedded resources and rendered, while
 * subreport data is supplied on demand by the processing handler. The internal getters give those
 * classes the life cycle, the dataset and the cost unit id.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows;
using ComplementosInterfaz;
using Microsoft.Reporting.WinForms;

namespace InformeCoste{
/// <summary>
/// Interaction logic for VisorInforme.xaml
/// </summary>
 	internal partial class VisorInforme:VentanaBase{
  		private readonly CicloVida.CCicloVida cva;
  		private readonly DataSetCoste dsi = new DataSetCoste();
  		private readonly short idUnidadCoste = 9;
  		private readonly string lng = "Español.";
  		private readonly Assembly asm;

  		public VisorInforme(CicloVida.CCicloVida cva, short IdUnidadCoste){
   			this.cva = cva;
   			this.idUnidadCoste = IdUnidadCoste;
			this.asm = Assembly.GetExecutingAssembly();

   			// Spanish, Catalan, Basque and Galician UI cultures use the "Español." subreport
   			// resources, and any other language uses the "Inglés." ones.
   			lng = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();
   			if(lng != "es" && lng != "ca" && lng != "eu" && lng != "gl")
			    lng = "Inglés.";
		    else
			    lng = "Español.";

   			this.InitializeComponent();
  		}

  		private void SubreportProcessingEventHandler(object sender, SubreportProcessingEventArgs e){
			// Each requested name is offered to every section, and each section adds a source only
			// for the name it owns.
			foreach (String dsContext in e.DataSourceNames){
				CGeneral.GetDataSource(this, dsContext, e);
				CEtapas.GetDataSource(this, dsContext, e);
				CElementos.GetDataSource(this, dsContext, e);
			}
  		}

  		private void Window_Loaded(object sender, RoutedEventArgs e){
   			// Tables are filled and subreports registered before the main definition loads and
   			// RefreshReport renders.
   			CGeneral.CargarInforme(this);
   			CEtapas.CargarInforme(this,false);
   			CElementos.CargarInforme(this);

   			this.ReportViewer1.SetDisplayMode(DisplayMode.PrintLayout);
   			using(Stream sreader = asm.GetManifestResourceStream("InformeCoste.Informe.rdlc")){
    			StreamReader reader = new StreamReader(sreader);
    			this.ReportViewer1.LocalReport.LoadReportDefinition(reader);
    			reader.Close();

     			this.ReportViewer1.LocalReport.DataSources.Add(new ReportDataSource("DataSetElementoDatos", this.dsi.ELEMENTOS));
     			// PORTADA gets one empty row so that "DataSetVacio" has a row to bind.
     			this.dsi.PORTADA.AddPORTADARow("");
     			this.ReportViewer1.LocalReport.DataSources.Add(new ReportDataSource("DataSetVacio", this.dsi.PORTADA));
   			}

   			this.ReportViewer1.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(this.SubreportProcessingEventHandler);
   			this.ReportViewer1.RefreshReport();
  		}

  		private void Window_Closing(object sender, CancelEventArgs e){
			this.Owner?.Activate();
			Microsoft.Reporting.WinForms.ReportViewer visor = this.ReportViewer1;

			// The handler is detached and the host emptied before the viewer is cleared and
			// disposed. Errors there are ignored so the dataset is still disposed.
			visor.LocalReport.SubreportProcessing -= this.SubreportProcessingEventHandler;
			this.WindowsFormsHost1.Child = null;
			((System.Windows.Interop.HwndHost)this.WindowsFormsHost1).Dispose();
			try {
				try { visor.Clear(); } catch { }
				if (visor.IsHandleCreated)
					visor.Dispose();
			} catch {
			}			
			this.dsi.Dispose();
  		}

  		internal void CargarPagina(string nombre, string archivo){
   			// For example, Spanish with archivo "Etapas" reads "InformeCoste.Español.Etapas.rdlc".
   			using(Stream sreader = this.asm.GetManifestResourceStream("InformeCoste." + lng + archivo + ".rdlc")){
    			StreamReader reader = new StreamReader(sreader);
    			this.ReportViewer1.LocalReport.LoadSubreportDefinition(nombre, reader);
    			reader.Close();
   			}
  		}

  		internal CicloVida.CCicloVida GetCicloVida(){ return this.cva; }

  		internal DataSetCoste GetDSInforme(){ return this.dsi; }

  		internal short GetIdUnidadCoste(){ return this.idUnidadCoste; }
 	}
}
