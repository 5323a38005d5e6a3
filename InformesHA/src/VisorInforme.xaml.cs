/*
 * Hosts a ReportViewer that renders an embedded RDLC report: a draft or final definition, plus a
 * "Seccion2" subreport chosen by which normalization and weighting methods are set. Helper classes
 * fill the shared dataset dsi in a fixed order, then answer subreport data requests through
 * SubreportProcessingEventHandler. Those helpers also call back for the life cycle, the impacts,
 * and Normalizar or NormalizarYPonderar to scale indicator values. On closing, the window detaches
 * the handler, disposes the viewer and its host, and then disposes dsi.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows;
using CicloVida;
using ComplementosInterfaz;
using DataSetsBase.ACV;
using static InformesHA.DSListaImpactos;
using static Globales.FlujosElementales;
using GEnums;
using Globales;
using Microsoft.Reporting.WinForms;
using static Globales.Unidades;

namespace InformesHA;

/// <summary>
/// Lógica de interacción para VisorInforme.xaml
/// </summary>
public partial class VisorInforme : VentanaBase
{
	#region Variables internas
	/// <summary>
	/// Filled by the helper loaders and served as report data sources, so it must outlive the
	/// viewer and is disposed last.
	/// </summary>
	readonly DataSetHA dsi = new();
	readonly bool borrador;
	readonly CCicloVida cva;
	readonly LISTADataTable impactos;
	/// <summary>
	/// -2 means no normalization, -1 means take factors from NormalizacionFK in the life cycle
	/// environment, and any other value is cast to Metodos; metodop follows the same codes for
	/// weighting.
	/// </summary>
	readonly short metodon;
	readonly string regionn;
	readonly short metodop;
	readonly string regionp;
	readonly Assembly asm;
	/// <summary>
	/// Prefix inserted into resource names, so "Español." with "EtapasYNormalizacion" gives
	/// "InformesHA.Español.EtapasYNormalizacion.rdlc".
	/// </summary>
	string lng = "Español.";
	#endregion Variables internas

	#region Constructor de la clase
	public VisorInforme(bool borrador, CCicloVida cva, LISTADataTable impactos, short metodon, string regionn, short metodop, string regionp)
	{
		this.borrador = borrador;
		this.cva = cva;
		this.impactos = impactos;
		this.metodon = metodon;
		this.regionn = regionn;
		this.metodop = metodop;
		this.regionp = regionp;
		asm = Assembly.GetExecutingAssembly();

		// Spanish, Catalan, Basque and Galician UI cultures use the Spanish resources; every other
		// culture uses the English ones.
		lng = System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();
		switch (lng) {
			case "es":
			case "ca":
			case "eu":
			case "gl":
				lng = "Español."; break;
			default:
				lng = "Inglés."; break;
		}

		InitializeComponent();
	}
	#endregion Constructor de la clase

	private void WindowsFormsHost1_Loaded(object sender, RoutedEventArgs e)
	{
		ReportViewer1.SetDisplayMode(DisplayMode.PrintLayout);
		if (borrador) {
			using Stream ss = asm.GetManifestResourceStream("InformesHA.InformeBorrador.rdlc");
			StreamReader sr = new(ss);
			ReportViewer1.LocalReport.LoadReportDefinition(sr);
			sr.Close();
		} else {
			using Stream ss = asm.GetManifestResourceStream("InformesHA.Informe.rdlc");
			StreamReader sr = new(ss);
			ReportViewer1.LocalReport.LoadReportDefinition(sr);
			sr.Close();
		}
		CGeneral.CargarInforme(this);
		// Normalization plus weighting, or normalization alone, loads a Seccion2 page; any other
		// combination, including weighting without normalization, loads no page and calls CEtapas
		// with false.
		if (metodon != -2 && metodop != -2) {
			CargarPagina("Seccion2", "EtapasNormalizacionPonderacion");
			CEtapas.CargarInforme(this, true);
			CNormalizacion.CargarInforme(this);
			CPonderacion.CargarInforme(this);
		} else if (metodon != -2) {
			CargarPagina("Seccion2", "EtapasYNormalizacion");
			CEtapas.CargarInforme(this, true);
			CNormalizacion.CargarInforme(this);
		} else {
			CEtapas.CargarInforme(this, false);
		}
		CElementos.CargarInforme(this);
		CPaginaFuentes.CargarInforme(this);

		// Attached before RefreshReport so that subreport data requests raised during rendering
		// find their tables.
		ReportViewer1.LocalReport.SubreportProcessing += SubreportProcessingEventHandler;
		ReportViewer1.RefreshReport();
	}

	#region Eventos
	/// <summary>
	/// Rutina invocada en la creación de un informe (objetos de tipo Report) para procesar los subinformes que contiene.
	/// </summary>
	void SubreportProcessingEventHandler(object sender, SubreportProcessingEventArgs e)
	{
		// Every requested name except the cover is offered to each loader in turn.
		foreach (string nombre in e.DataSourceNames) {
			if (nombre == "DataSetPortada") {
				e.DataSources.Add(new ReportDataSource("DataSetPortada", dsi.PORTADA));
			} else {
				CGeneral.GetDataSource(this, nombre, e);
				CEtapas.GetDataSource(this, nombre, e);
				CNormalizacion.GetDataSource(this, nombre, e);
				CPonderacion.GetDataSource(this, nombre, e);
				CElementos.GetDataSource(this, nombre, e);
				CPaginaFuentes.GetDataSource(this, nombre, e);
			}
		}
	}

	void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
	{
		Owner?.Activate();
		var rv1 = ReportViewer1;
		// The handler is removed and the host's child is cleared before disposal; failures while
		// clearing or disposing the viewer are swallowed so that closing still reaches
		// dsi.Dispose.
		rv1.LocalReport.SubreportProcessing -= SubreportProcessingEventHandler;
		WindowsFormsHost1.Child = null;
		WindowsFormsHost1.Dispose();
		try {
			try {
				rv1.Clear();
			} catch { }
			if (rv1.IsHandleCreated) {
				rv1.Dispose();
			}
		} catch { }
		dsi.Dispose();
	}
	#endregion Eventos

	#region Métodos internos
	internal void CargarPagina(string nombre, string archivo)
	{
		using Stream ss = asm.GetManifestResourceStream("InformesHA." + lng + archivo + ".rdlc");
		StreamReader sr = new(ss);
		ReportViewer1.LocalReport.LoadSubreportDefinition(nombre, sr);
		sr.Close();
	}
	internal CCicloVida GetCicloVida()
	{
		return cva;
	}
	internal DataSetHA GetDSInforme()
	{
		return dsi;
	}
	internal LISTADataTable GetImpactos()
	{
		return impactos;
	}

	internal bool NormalizarYPonderar(Metodos metodo, TipoImpacto impacto, ref double valor, ref string unidad)
	{
		bool norm = Normalizar(metodo, impacto, ref valor, ref unidad);
		if (metodon == -2) return norm;
		// The non-short-circuiting | runs Ponderar even when normalization succeeded; the result
		// is true if either step applied. Example: valor 10, SI normalization factor 2, weight 0.5
		// gives 5, then 2.5.
		return norm | Ponderar(metodo, impacto, ref valor);
	}
	internal bool Normalizar(Metodos metodo, TipoImpacto impacto, ref double valor, ref string unidad)
	{
		if (metodon != -2) {
			if (metodon != (short)-1) {
				double? normaliz = GCFactores.GetNormalizacion((Metodos)metodon, impacto, regionn);
				if (normaliz == null) return false;
				// Divides by the factor converted to SI units, and clears the unit because the
				// result is dimensionless.
				valor *= 1 / GCUnidades.ConvertirSI(GCFactores.GetIdUnidad((Metodos)metodon, impacto), normaliz.Value);
				unidad = "";
				return true;
			} else if (cva.GetDatosEntorno().NormalizacionFK != null) {
				// The first entry with the same impact and the same indicator unit name wins; any
				// later matches are ignored.
				foreach (Normalizacion normfk in cva.GetDatosEntorno().NormalizacionFK) {
					if (normfk.Impacto == impacto && GCFactores.GetNombreUnidadIndicador(metodo, impacto) ==
													  GCFactores.GetNombreUnidadIndicador(normfk.Metodo, impacto)) {
						double peso = cva.GetDataset().GetValor(normfk.Cantidad, normfk.IdtCantidad);
						valor *= 1 / GCUnidades.ConvertirSI(GCFactores.GetIdUnidad(normfk.Metodo, impacto), peso);
						unidad = "";
						return true;
					}
				}
			}
		}
		// On false, valor and unidad are left unchanged.
		return false;
	}
	bool Ponderar(Metodos metodo, TipoImpacto impacto, ref double valor)
	{
		if (metodop != -2) {
			if (metodop != (short)-1) {
				double? pond = GCFactores.GetPonderacion((Metodos)metodop, impacto, regionp);
				if (pond == null) return false;
				// The weight multiplies directly, with no SI conversion and no change to the unit.
				valor *= (double)pond;
				return true;
			} else if (cva.GetDatosEntorno().PonderacionFK != null) {
				foreach (Ponderacion pondfk in cva.GetDatosEntorno().PonderacionFK) {
					if (pondfk.Impacto == impacto && GCFactores.GetNombreUnidadIndicador(metodo, impacto) ==
													 GCFactores.GetNombreUnidadIndicador(pondfk.Metodo, impacto)) {
						valor *= cva.GetDataset().GetValor(pondfk.Cantidad, pondfk.IdtCantidad);
						return true;
					}
				}
			}
		}
		return false;
	}
	#endregion Métodos internos
}
