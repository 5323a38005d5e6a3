/*
 * Prepares the data for an emissions verification subreport. CargarInforme loads two embedded RDLC
 * subreport definitions into the caller's LocalReport, picking Spanish or English resources from
 * the UI language. It then stores the method and fills dsLocal: CargarDataset writes one iEmision
 * row per qualifying fuel flow and finally calls CargarCalculos, which writes per-scope
 * iEmisionCalculos rows and then recomputes their subtotals. GetReportDataSource and GetTotales
 * only read that filled dataset, so they find nothing until CargarInforme has run, and Dispose
 * releases it.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using DataSetsBase;
using DataSetsBase.ACV;
using DataSetsBase.Fuentes;
using DataSetsBase.Fuentes_Comunes;
using static Globales.Fuentes;
using Microsoft.Reporting.WinForms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Traductor;

namespace ComunesInformes.InformeEmisiones;

// --------------------------------------------------------------------------
/// <summary>
/// Crea el informe de verificación de emisiones.
/// </summary>
// --------------------------------------------------------------------------
public class InformeVerificacion : IDisposable
{
	/// <summary>
	/// Holds both report tables for the life of the instance. Rows are only ever added, never
	/// cleared, so calling CargarInforme twice on the same instance appends a second set of rows.
	/// </summary>
	private readonly DataSetVerificacion dsLocal;
	/// <summary>
	/// Set by CargarInforme before any loading starts, and read only by CargarCalculos, which
	/// passes it on to Factor_Cantidad.Calcular.
	/// </summary>
	private GEnums.Metodos metodo;
	/// <summary>
	/// Makes Dispose idempotent: after the first call, later calls do nothing.
	/// </summary>
	private bool disposedValue;

	// --------------------------------------------------------------------------
	/// <summary>
	/// Constructor de la clase.
	/// </summary>
	// --------------------------------------------------------------------------
	public InformeVerificacion()
	{
		dsLocal = null;
		dsLocal = new DataSetVerificacion();
	}

	// --------------------------------------------------------------------------
	/// <summary>
	/// Se llama cuando se libera la clase.
	/// </summary>
	/// <param name="disposing">True si se cierra.</param>
	// --------------------------------------------------------------------------
	protected virtual void Dispose(bool disposing)
	{
		if (!disposedValue)
		{
			if (disposing && dsLocal != null)
				dsLocal.Dispose();

			disposedValue = true;
		}
	}

	// --------------------------------------------------------------------------
	/// <summary>
	/// Se llama cuando se libera la clase.
	/// </summary>
	// --------------------------------------------------------------------------
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}

	// --------------------------------------------------------------------------
	/// <summary>
	/// Carga el informe.
	/// </summary>
	/// <param name="lrep">Podrá cargarlo en "lrep.LoadSubreportDefinition" .</param>
	/// <param name="origen">Los datos del informe.</param>
	// --------------------------------------------------------------------------
	public void CargarInforme(LocalReport lrep, DatasetACV origen, GEnums.Metodos metodo)
	{
		string idioma = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();
		// The languages es, ca, eu and gl all map to the "es" resources, and every other language
		// maps to "en". For example, "gl" becomes "es" and "fr" becomes "en". Because the name was
		// lowercased above, the case-sensitive comparisons are enough.
		if (Operators.CompareString(idioma, "es", false) != 0 & Operators.CompareString(idioma, "ca", false) != 0 & Operators.CompareString(idioma, "eu", false) != 0 & Operators.CompareString(idioma, "gl", false) != 0)
			idioma = "en";
		else
			idioma = "es";

		Assembly _assembly = Assembly.GetAssembly(typeof(InformeVerificacion));
		// For "gl" this opens "ComunesInformes.es.Emisiones.rdlc". If no resource has that name,
		// the stream is null, the StreamReader constructor throws ArgumentNullException, and
		// nothing after it runs, including the dataset load.
		using (Stream _sreport = _assembly.GetManifestResourceStream("ComunesInformes." + idioma + ".Emisiones.rdlc"))
		{
			using (StreamReader _reader = new StreamReader(_sreport))
			{
				// LocalReport registers the definition under this name, so the main report's
				// subreport reference has to use exactly the same string.
				lrep.LoadSubreportDefinition("Verificacion.Emisiones", _reader);
				_reader.Close();
			}
		}

		using (Stream _sreport = _assembly.GetManifestResourceStream("ComunesInformes." + idioma + ".Emisiones.calculos.rdlc"))
		{
			using (StreamReader _reader = new StreamReader(_sreport))
			{
				lrep.LoadSubreportDefinition("Verificacion.Emisiones.calculos", _reader);
				_reader.Close();
			}
		}

		// This must be assigned before CargarDataset runs, because the CargarCalculos call made at
		// its end reads the field.
		this.metodo = metodo;

		this.CargarDataset(ref origen, this.dsLocal);
	}

	// --------------------------------------------------------------------------
	/// <summary>
	/// Devuelve un ReportDatatSource a partir del nombre del dataset.
	/// </summary>
	/// <param name="dataset">Nombre del dataset.</param>
	// --------------------------------------------------------------------------
	public ReportDataSource GetReportDataSource(string dataset)
	{
		ReportDataSource source;

		// Matching is exact and case-sensitive. Any other name, null included, gets null back, so
		// the caller has to handle that result for datasets this class does not provide.
		if (Operators.CompareString(dataset, "DataSetVerificacion_Emision", false) == 0)
			source = new ReportDataSource("DataSetVerificacion_Emision", dsLocal.iEmision);
		else if (Operators.CompareString(dataset, "DataSetVerificacion_EmisionCalculos", false) == 0)
			source = new ReportDataSource("DataSetVerificacion_EmisionCalculos", dsLocal.iEmisionCalculos);
		else
			source = null;

		return source;
	}

	// --------------------------------------------------------------------------
	/// <summary>
	/// Calcula los totales.
	/// </summary>
	/// <param name="id">id</param>
	/// <param name="tipo">tipo</param>
	/// <param name="total">Total id+tipo</param>
	/// <param name="A1">Total para el alcance 1.</param>
	/// <param name="A3">Total para el alcance 3.</param>
	// --------------------------------------------------------------------------
	public void GetTotales(int id, string tipo, ref double total, ref double A1, ref double A3)
	{
		// Adds to the values the caller passes in and never resets them, so the caller must start
		// them at zero. For example, an internal flow whose rows carry totals 10 (alcance 0), 4
		// (alcance 1) and 6 (alcance 3) yields total 10, A1 4 and A3 6. An external flow whose
		// rows both carry 8 yields total 8 and A3 8, because its alcance-3 row is skipped and so
		// is not counted twice.
		foreach (DataSetVerificacion.iEmisionCalculosRow row in dsLocal.iEmisionCalculos)
		{
			if (row.id_elemento == id & Operators.CompareString(row.tipo, tipo, false) == 0)
			{
				// The alcance-0 row holds the full total for every flow. For an external flow it
				// is also the whole scope-3 amount, because such a flow has no alcance-1 share.
				if (row.alcance == 0)
				{
					total = total + row.total;
					if (!row.interno)
						A3 = A3 + row.total;
				}
				else if (row.interno)
				{
					// Only internal flows have split scope rows that count here. Alcance values
					// other than 1 or 3 add nothing.
					if (row.alcance == 1)
						A1 = A1 + row.total;
					if (row.alcance == 3)
						A3 = A3 + row.total;
				}
			}
		}
	}

	// --------------------------------------------------------------------------
	/// <summary>
	/// Se cargan los datos necesarios para el informe.
	/// </summary>
	/// <param name="origen">Datos.</param>
	/// <param name="ds">Dataset de salida.</param>
	// --------------------------------------------------------------------------
	private void CargarDataset(ref DatasetACV origen, DataSetVerificacion ds)
	{
		string idioma = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();
		string t_a1 = " - ALCANCE 1";
		// Picks the scope labels from the language and the standard. For example, "en" with
		// ISO14064Control gives " - DIRECT EMISSIONS", "es" with ISO14067 gives " - EMISIONES
		// DIRECTAS", and "ca" with any other standard keeps " - ALCANCE 1". CargarCalculos
		// computes the same labels again for its own rows.
		if (Operators.CompareString(idioma, "es", false) != 0 & Operators.CompareString(idioma, "ca", false) != 0 & Operators.CompareString(idioma, "eu", false) != 0 & Operators.CompareString(idioma, "gl", false) != 0)
		{
			t_a1 = " - SCOPE 1";
			if (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067 | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control)
				t_a1 = " - DIRECT EMISSIONS";
		}
		else if (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067 | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control)
			t_a1 = " - EMISIONES DIRECTAS";

		string t_a3 = " - ALCANCE 3";
		if (Operators.CompareString(idioma, "es", false) != 0 & Operators.CompareString(idioma, "ca", false) != 0 & Operators.CompareString(idioma, "eu", false) != 0 & Operators.CompareString(idioma, "gl", false) != 0)
		{
			t_a3 = " - SCOPE 3";
			if (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067 | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control)
				t_a3 = " - INDIRECT EM.";
		}
		else if (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067 | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control)
			t_a3 = " - EM. INDIRECTAS";

		DatasetsUsuario du = null;
		// On an Error result this returns before calling CargarCalculos, so both tables stay
		// empty, not just iEmision.
		if (GCFuentes.Usuario.GetDatasetsUsuario(out du) == GEnums.ResultadoBDOnline.Error)
			return;

		foreach (Elemento elem in origen.Elementos)
		{
			// Elements with no flow collection contribute no rows.
			if (elem.FlujoDatasetFK != null)
			{
				foreach (FlujoDataset item in elem.FlujoDatasetFK)
				{
					ISeccionElemento seccion = item;
					// Only fuel flows are reported, and only for elements that
					// EstaAgregado.Comprobar does not flag. The same filter in CargarCalculos
					// keeps the two tables covering the same flows.
					if (item.Tipo == GEnums.TipoSeccion.Combustible && !EstaAgregado.Comprobar(seccion.IdElemento, origen))
					{
						string t_elemento = "";
						string tipo = "";
						// Only Generico elements get a type and label. Every other element type
						// still produces rows, but with empty tipo and t_elemento.
						switch (elem.Tipo)
						{
							case GEnums.TipoElemento.Generico:
								{
									tipo = "generico";
									if (Operators.CompareString(idioma, "es", false) != 0 & Operators.CompareString(idioma, "ca", false) != 0 & Operators.CompareString(idioma, "eu", false) != 0 & Operators.CompareString(idioma, "gl", false) != 0)
										t_elemento = "CUSTOM";
									else
										t_elemento = "PERSONALIZADOS";

									break;
								}
						}

						Combustible combustible = item.CombustibleFK;

						FuenteBase fuente = null;
						// IdDataset wins over IdSytaLia when both are set. If TryCogerValor does
						// not find the id, fuente stays null.
						if (item.IdDataset.HasValue)
						{
							Dataset tdataset = null;
							du.Datasets.TryCogerValor(item.IdDataset.Value, out tdataset);
							fuente = tdataset;
						}
						else if (item.IdSytaLia.HasValue)
							fuente = GCFuentes.SytaLia.GetDS.Datasets[item.IdSytaLia.Value];
						else
							continue;

						if (fuente == null)
							continue;

						// Writes one row per flow with the methane-combustion flag as a translated
						// Yes or No. The flow's CombustibleFK is dereferenced here, so every fuel
						// flow that reaches this point needs one.
						ds.iEmision.AddiEmisionRow((int)seccion.IdElemento, tipo, seccion.Descripcion, fuente.Nombre, Conversions.ToString(Interaction.IIf(combustible.CombustionMetano, ResC.Cadena("Yes"), ResC.Cadena("No"))), seccion.Interno, t_elemento, t_a1, t_a3);
					}
				}
			}
		}

		// ************************ CALCULOS *********************

		CargarCalculos(ref origen, ref ds);
	}

	// --------------------------------------------------------------------------
	/// <summary>
	/// Carga los datos de los cálculos del Informe.
	/// </summary>
	/// <param name="origen">ACV datos fuente.</param>
	/// <param name="ds">Dataset de destino.</param>
	// --------------------------------------------------------------------------
	private void CargarCalculos(ref DatasetACV origen, ref DataSetVerificacion ds)
	{
		// Builds the same scope labels as CargarDataset, so that every calculation row carries
		// them as well.
		string idioma = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();

		string t_a1 = " - ALCANCE 1";
		if (Operators.CompareString(idioma, "es", false) != 0 & Operators.CompareString(idioma, "ca", false) != 0 & Operators.CompareString(idioma, "eu", false) != 0 & Operators.CompareString(idioma, "gl", false) != 0)
		{
			t_a1 = " - SCOPE 1";
			if (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067 | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control)
				t_a1 = " - DIRECT EMISSIONS";
		}
		else if (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067 | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control)
			t_a1 = " - EMISIONES DIRECTAS";

		string t_a3 = " - ALCANCE 3";
		if (Operators.CompareString(idioma, "es", false) != 0 & Operators.CompareString(idioma, "ca", false) != 0 & Operators.CompareString(idioma, "eu", false) != 0 & Operators.CompareString(idioma, "gl", false) != 0)
		{
			t_a3 = " - SCOPE 3";
			if (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067 | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control)
				t_a3 = " - INDIRECT EM.";
		}
		else if (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067 | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control)
			t_a3 = " - EM. INDIRECTAS";

		// The allocation caption depends on the standard. For example, "en" with
		// GHGCorporativaParticipacion gives "    Equity share {%}", "es" with ISO14064Control
		// gives "    Control {%}", and any other standard keeps the generic Asignación or
		// Allocation wording.
		string str_alloc = "    Asignación {%}";
		if (Operators.CompareString(idioma, "es", false) != 0 & Operators.CompareString(idioma, "ca", false) != 0 & Operators.CompareString(idioma, "eu", false) != 0 & Operators.CompareString(idioma, "gl", false) != 0)
		{
			str_alloc = "    Allocation {%}";
			if (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.GHGCorporativaParticipacion | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion)
				str_alloc = "    Equity share {%}";
			else if (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.GHGCorporativaControl | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control)
				str_alloc = "    Control {%}";
		}
		else if (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.GHGCorporativaParticipacion | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion)
			str_alloc = "    Participación {%}";
		else if (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.GHGCorporativaControl | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control)
			str_alloc = "    Control {%}";

		DatasetsUsuario du = null;
		// An Error result leaves iEmisionCalculos empty and also skips the subtotal pass at the
		// end.
		if (GCFuentes.Usuario.GetDatasetsUsuario(out du) == GEnums.ResultadoBDOnline.Error)
			return;

		foreach (Elemento elem in origen.Elementos)
		{
			if (elem.FlujoDatasetFK != null)
			{
				foreach (FlujoDataset item in elem.FlujoDatasetFK)
				{
					ISeccionElemento seccion = item;
					if (item.Tipo == GEnums.TipoSeccion.Combustible && !EstaAgregado.Comprobar(seccion.IdElemento, origen))
					{
						string t_elemento = "";
						string tipo = "";
						switch (elem.Tipo)
						{
							case GEnums.TipoElemento.Generico:
								{
									tipo = "generico";
									if (Operators.CompareString(idioma, "es", false) != 0 & Operators.CompareString(idioma, "ca", false) != 0 & Operators.CompareString(idioma, "eu", false) != 0 & Operators.CompareString(idioma, "gl", false) != 0)
										t_elemento = "CUSTOM";
									else
										t_elemento = "PERSONALIZADOS";

									break;
								}
						}

						Combustible combustible = item.CombustibleFK;

						FuenteBase fuente = null;
						if (item.IdDataset.HasValue)
						{
							Dataset tdataset = null;
							du.Datasets.TryCogerValor(item.IdDataset.Value, out tdataset);
							fuente = tdataset;
						}
						else if (item.IdSytaLia.HasValue)
							fuente = GCFuentes.SytaLia.GetDS.Datasets[item.IdSytaLia.Value];

						// A missing dataset or source leaves fuente null, and that flow gets no
						// calculation rows. CargarDataset skips it the same way, so it has no
						// iEmision row either.
						if (fuente == null)
							continue;

						// Factor_Cantidad.Calcular fills these by reference. They start at zero,
						// and unidadCantidad2 at null, for each flow.
						double totalAlcance0 = 0, totalAlcance1 = 0, totalAlcance3 = 0, factorAlcance0 = 0, factorAlcance1 = 0, factorAlcance3 = 0;
						string unidadFactor = "", unidadCantidad = "";
						double cantidad = 0, cantidad2 = 0;
						string unidadCantidad2 = null;
						// A false result ends the whole method, not just this flow. Rows already
						// added stay in the table, but the subtotal pass below never runs for
						// them.
						if (!Factor_Cantidad.Calcular(metodo, origen, item, fuente,
							ref totalAlcance0, ref totalAlcance1, ref totalAlcance3,
							ref factorAlcance0, ref factorAlcance1, ref factorAlcance3,
							ref unidadFactor, ref cantidad,
							ref unidadCantidad, ref cantidad2,
							ref unidadCantidad2))
							return;

						// es combustión
						if (combustible.CombustionMetano)
						{
							// For methane combustion all three scope totals are forced to zero,
							// while the factors Calcular returned are kept on the rows.
							totalAlcance0 = 0;
							totalAlcance1 = 0;
							totalAlcance3 = 0;
						}

						// Calculando promedio de calidad dato:
						double qact = (Convert.ToInt64(seccion.Calidad & 7) + Convert.ToInt64((seccion.Calidad >> 3) & 7) + Convert.ToInt64((seccion.Calidad >> 6) & 7) + Convert.ToInt64((seccion.Calidad >> 12) & 7)) / 4d;
						// The quality score is the mean of four 3-bit fields of Calidad, at bits
						// 0–2, 3–5, 6–8 and 12–14, each from 0 to 7; bits 9–11 are not read. For
						// example, Calidad 16593 = 1 + 2·8 + 3·64 + 4·4096 gives (1+2+3+4)/4 =
						// 2.5. F1 formats it with the current culture's decimal separator, so it
						// shows as "2,5" under a Spanish culture.
						string str_qact = qact.ToString("F1");

						// Every flow that gets this far receives this alcance-0 row first, whether
						// it is internal or not. The branch below adds the scope-specific rows.
						ds.iEmisionCalculos.AddiEmisionCalculosRow((byte)0, (int)seccion.IdElemento, tipo, fuente.Nombre, factorAlcance0, unidadFactor, cantidad, unidadCantidad, cantidad2, unidadCantidad2, combustible.CombustionMetano, 1, 0, Globales.Unidades.GCUnidades.GetNombreUnidad(origen, seccion.IduCantidadUA), origen.GetValor(seccion.CantidadUA, seccion.IdtCantidadUA), origen.GetValor(seccion.Asignacion, seccion.IdtAsignacion), seccion.Interno, totalAlcance0, t_elemento, t_a1, t_a3, str_alloc, str_qact);
						// An internal flow gets three rows: alcance 0 with the full total, then 1
						// and 3 with the split totals. Each row carries its own factor and total
						// (factorAlcance0 and totalAlcance0, and so on). GetTotales relies on exactly this layout.
						if (seccion.Interno)
						{
							ds.iEmisionCalculos.AddiEmisionCalculosRow((byte)1, (int)seccion.IdElemento, tipo, fuente.Nombre, factorAlcance1, unidadFactor, cantidad, unidadCantidad, cantidad2, unidadCantidad2, combustible.CombustionMetano, 1, 0, Globales.Unidades.GCUnidades.GetNombreUnidad(origen, seccion.IduCantidadUA), origen.GetValor(seccion.CantidadUA, seccion.IdtCantidadUA), origen.GetValor(seccion.Asignacion, seccion.IdtAsignacion), seccion.Interno, totalAlcance1, t_elemento, t_a1, t_a3, str_alloc, str_qact);
							ds.iEmisionCalculos.AddiEmisionCalculosRow((byte)3, (int)seccion.IdElemento, tipo, fuente.Nombre, factorAlcance3, unidadFactor, cantidad, unidadCantidad, cantidad2, unidadCantidad2, combustible.CombustionMetano, 1, 0, Globales.Unidades.GCUnidades.GetNombreUnidad(origen, seccion.IduCantidadUA), origen.GetValor(seccion.CantidadUA, seccion.IdtCantidadUA), origen.GetValor(seccion.Asignacion, seccion.IdtAsignacion), seccion.Interno, totalAlcance3, t_elemento, t_a1, t_a3, str_alloc, str_qact);
						}
						else
						{
							// Debido a que el transporte (externo) no aporta las emisiones de alcance 1
							ds.iEmisionCalculos.AddiEmisionCalculosRow((byte)3, (int)seccion.IdElemento, tipo, fuente.Nombre, factorAlcance0, unidadFactor, cantidad, unidadCantidad, cantidad2, unidadCantidad2, combustible.CombustionMetano, 1, 0, Globales.Unidades.GCUnidades.GetNombreUnidad(origen, seccion.IduCantidadUA), origen.GetValor(seccion.CantidadUA, seccion.IdtCantidadUA), origen.GetValor(seccion.Asignacion, seccion.IdtAsignacion), seccion.Interno, totalAlcance0, t_elemento, t_a1, t_a3, str_alloc, str_qact);
						}
					}
				}
			}
		}

		// Runs over every row in the table, including rows from any earlier load of the same
		// instance. Outside the zeroing case, the subtotal is factor_emision × consumo × duracion;
		// for example, 2.5 × 100 × 1 = 250.
		foreach (DataSetVerificacion.iEmisionCalculosRow row in ds.iEmisionCalculos.Rows)
		{
			// Under ISO14067 or PAS2050, methane-combustion rows are zeroed completely, so
			// GetTotales also sees a total of 0 for them. Under other standards the same rows keep
			// a computed subtotal.
			if ((origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067 | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.PAS2050) & row.combustion_metano)
			{
				row.factor_combustion = 0;
				row.subtotal = 0;
				row.total = 0;
			}
			else
				row.subtotal = row.factor_emision * row.consumo * row.duracion;
		}
	}
}
