/*
 * Fills a report dataset with the climate impacts of nested sub-environment elements and attaches
 * a language-specific RDLC subreport to a LocalReport. CargarInforme maps the current UI culture
 * to Spanish or English, loads the embedded subreport definition, stores the method and then runs
 * CargarDataset. For each qualifying element, CargarDataset computes the impact of the pointed-to
 * environment on its own and the impact as seen through the element, and writes four rows: the
 * total and scopes 1 to 3. Callers then read the same owned dsLocal through GetReportDataSource or
 * GetDataset.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using BaseElementos;
using CicloVida;
using GEnums;
using Microsoft.Reporting.WinForms;
using Microsoft.VisualBasic.CompilerServices;
using Subentorno;

namespace ComunesInformes.SubentornoProducto;

public class SubentornoVerificacion : IDisposable
{
	/// <summary>
	/// Created once in the constructor and released by Dispose. CargarDataset only adds rows to it,
	/// so each further CargarInforme call appends another set of rows to the same table.
	/// </summary>
	private readonly DataSetVerificacion dsLocal;
	/// <summary>
	/// Set by CargarInforme and read inside CargarDataset to index the impact result arrays, so it
	/// must be assigned before CargarDataset runs.
	/// </summary>
	private Metodos metodo;
	private bool disposedValue;
	public SubentornoVerificacion() : base()
	{
		dsLocal = null;
		dsLocal = new DataSetVerificacion();
	}
	/// <summary>
	/// The dataset is disposed only when called with disposing true and not yet disposed. After the
	/// first call, later calls leave the dataset untouched.
	/// </summary>
	protected virtual void Dispose(bool disposing)
	{
		if (!disposedValue)
		{
			if (disposing && dsLocal != null)
			{
				dsLocal.Dispose();
			}
		}
		disposedValue = true;
	}
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
	public virtual void CargarInforme(LocalReport lrep, DataSetsBase.DatasetACV origen, Metodos metodo)
	{
		// Spanish, Catalan, Basque and Galician cultures all use the "es" resources, and every
		// other culture falls back to "en". For example, ca-ES gives "ca", which maps to "es".
		string idioma = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();
		switch (idioma)
		{
			case "es"
				or "ca"
				or "eu"
				or "gl":
				{
					idioma = "es";
					break;
				}

			default:
				{
					idioma = "en";
					break;
				}
		}

		// The resource name is built from the language, e.g.
		// "ComunesInformes.en.Subentorno.Datos_Calculos.rdlc". It is registered as the subreport
		// "Verificacion.Subentornos", the name the main report has to use to reference it.
		using (Stream sRDLC = Assembly.GetAssembly(typeof(SubentornoVerificacion)).GetManifestResourceStream("ComunesInformes." + idioma + ".Subentorno.Datos_Calculos.rdlc"))
		{
			StreamReader strRDLC = new StreamReader(sRDLC);
			lrep.LoadSubreportDefinition("Verificacion.Subentornos", strRDLC);
			strRDLC.Close();
		}

		// This assignment has to come before CargarDataset, which takes the method from this field
		// rather than from a parameter.
		this.metodo = metodo;
		CargarDataset(ref origen, dsLocal);
	}
	public ReportDataSource GetReportDataSource()
	{
		// The name "DataSetVerificacion_Subentorno" must match the dataset name declared in the
		// RDLC, or the report finds no data. Only the first table of dsLocal is exposed.
		return new ReportDataSource("DataSetVerificacion_Subentorno", dsLocal.Tables[0]);
	}
	public DataSet GetDataset()
	{
		return dsLocal;
	}
	private void CargarDataset(ref DataSetsBase.DatasetACV origen, DataSetVerificacion ds)
	{
		// Uses the same culture mapping as CargarInforme, so the row labels match the language of
		// the loaded subreport.
		string idioma = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();
		string NLC;
		switch (idioma)
		{
			case "es"
				or "ca"
				or "eu"
				or "gl":
				{
					NLC = "CICLOS DE VIDA ANIDADOS";
					break;
				}

			default:
				{
					NLC = "NESTED LIFE CYCLES";
					break;
				}
		}

		// Each scope label defaults to "ALCANCE n" or "SCOPE n". Under ISO14067 or either ISO14064
		// variant, it is replaced by an emission-category name in the chosen language.
		string SCOPE1 = " - ALCANCE 1";
		switch (idioma)
		{
			case "es"
				or "ca"
				or "eu"
				or "gl":
				{
					if (origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14067 | origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14064Participacion | origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14064Control)
					{
						SCOPE1 = " - EMISIONES DIRECTAS";
					}

					break;
				}

			default:
				{
					SCOPE1 = " - SCOPE 1";
					if (origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14067 | origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14064Participacion | origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14064Control)
					{
						SCOPE1 = " - DIRECT EMISSIONS";
					}

					break;
				}
		}

		string SCOPE2 = " - ALCANCE 2";
		switch (idioma)
		{
			case "es"
				or "ca"
				or "eu"
				or "gl":
				{
					if (origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14067 | origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14064Participacion | origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14064Control)
					{
						SCOPE2 = " - EM. IND. ENERGIA";
					}

					break;
				}

			default:
				{
					SCOPE2 = " - SCOPE 2";
					if (origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14067 | origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14064Participacion | origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14064Control)
					{
						SCOPE2 = " - ENERGY IND.EM.";
					}

					break;
				}
		}

		string SCOPE3 = " - ALCANCE 3";
		switch (idioma)
		{
			case "es"
				or "ca"
				or "eu"
				or "gl":
				{
					if (origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14067 | origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14064Participacion | origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14064Control)
					{
						SCOPE3 = " - EM. INDIRECTAS";
					}

					break;
				}

			default:
				{
					SCOPE3 = " - SCOPE 3";
					if (origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14067 | origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14064Participacion | origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14064Control)
					{
						SCOPE3 = " - INDIRECT EM.";
					}

					break;
				}
		}
		// The allocation label becomes equity share or participation for the participation norms
		// and control for the control norms, and stays as plain allocation otherwise. The leading
		// spaces and the "{%}" text are stored in the label verbatim.
		string asignacion = "    Asignación {%}";
		switch (idioma)
		{
			case "es"
				or "ca"
				or "eu"
				or "gl":
				{
					if (origen.Entorno.IdNormaHuellaCarbono == Normas.GHGCorporativaParticipacion | origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14064Participacion)
					{
						asignacion = "    Participación {%}";
					}
					else if (origen.Entorno.IdNormaHuellaCarbono == Normas.GHGCorporativaControl | origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14064Control)
					{
						asignacion = "    Control {%}";
					}
					break;
				}

			default:
				{
					asignacion = "    Allocation {%}";
					if (origen.Entorno.IdNormaHuellaCarbono == Normas.GHGCorporativaParticipacion | origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14064Participacion)
					{
						asignacion = "    Equity share {%}";
					}
					else if (origen.Entorno.IdNormaHuellaCarbono == Normas.GHGCorporativaControl | origen.Entorno.IdNormaHuellaCarbono == Normas.ISO14064Control)
					{
						asignacion = "    Control {%}";
					}
					break;
				}
		}

		// Only elements of type Subentorno produce rows. All other element types are passed over.
		foreach (DataSetsBase.ACV.Elemento E in origen.Elementos)
		{
			if (E.Tipo == TipoElemento.Subentorno)
			{
				// Scans every element's aggregated flows. If any flow names this element as its
				// aggregated element, the element is flagged and gets no rows.
				bool subentornoSeSubagrega = false;
				foreach (DataSetsBase.ACV.Elemento E2 in origen.Elementos)
				{
					if (E2.FlujoEcoinventAgregadoFK is not null)
					{
						foreach (DataSetsBase.ACV.FlujoEcoinventAgregado item in E2.FlujoEcoinventAgregadoFK)
						{
							DataSetsBase.ACV.FlujoEcoinventAgregado FA = item;
							if (FA.IdElementoAgregado == E.Id && origen.Elementos.Find((DataSetsBase.ACV.Elemento x) => x.Id == FA.IdElementoAgregado).Tipo == TipoElemento.Subentorno)
							{
								subentornoSeSubagrega = true;
								break;
							}
						}
						if (subentornoSeSubagrega)
						{
							break;
						}
					}
				}
				if (!subentornoSeSubagrega)
				{
					DataSetsBase.ACV.Subentorno nested = E.SubentornoFK;
					// A sub-environment with no target environment produces no rows.
					if (nested.IdEntornoApuntado is not null)
					{
						// The loaded dataset is used only for the environment name and version
						// written to each row.
						DataSetsBase.DatasetACV NestedData = Globales.Sesion.GCSesion.Entornos.Get(nested.IdEntornoApuntado.Value);
						BaseElementos.Totales.CResultado NestedTotales = new BaseElementos.Totales.CResultado();
						// The first calculation covers the pointed-to environment as a whole. Its
						// total and the three scope values are read at the [metodo, clima]
						// position.
						CCicloVida CV = new CCicloVida();
						CV.AsignarCicloVida(nested.IdEntornoApuntado.Value);
						CV.CalcularImpactos(ref NestedTotales, metodo);
						CV.Dispose();
						double originalImp = NestedTotales.Get()[(int)metodo, (int)GEnums.TipoImpacto.clima];
						double originalImpScope1 = NestedTotales.GetA1()[(int)metodo, (int)GEnums.TipoImpacto.clima];
						double originalImpScope2 = NestedTotales.GetA2()[(int)metodo, (int)GEnums.TipoImpacto.clima];
						double originalImpScope3 = NestedTotales.GetA3()[(int)metodo, (int)GEnums.TipoImpacto.clima];
						// A non-internal sub-environment reports all of its climate impact as
						// scope 3. For example, a total of 50 gives original scope values of 0, 0
						// and 50.
						if (!nested.Interno)
						{
							originalImpScope1 = 0;
							originalImpScope2 = 0;
							originalImpScope3 = originalImp;
						}
						// The second calculation covers the element as embedded in origen. It
						// writes into a fresh CResultado, so the totals from the first calculation
						// are not mixed into it.
						CSubentornoCalculos C = new CSubentornoCalculos(origen, E, new CicloVida.CCicloVida(), false);
						NestedTotales = new BaseElementos.Totales.CResultado();
						C.CalcularImpactos(ref NestedTotales, metodo);
						double imp = NestedTotales.Get()[(int)metodo, (int)GEnums.TipoImpacto.clima];
						double impScope1 = NestedTotales.GetA1()[(int)metodo, (int)GEnums.TipoImpacto.clima];
						double impScope2 = NestedTotales.GetA2()[(int)metodo, (int)GEnums.TipoImpacto.clima];
						double impScope3 = NestedTotales.GetA3()[(int)metodo, (int)GEnums.TipoImpacto.clima];
						double nel = origen.GetValor(nested.UFEntorno, nested.IdtUFEntorno) / origen.GetValor(nested.UFSubentorno, nested.IdtUFSubentorno) * origen.GetValor(E.Repeticiones, E.IdtRepeticiones);
						double nes = origen.GetValor(E.Asignacion, E.IdtAsignacion) / 100d;
						string etapaNombre = "";
						// An element without a stage gets an empty stage name. First throws if the
						// stage id has no matching stage in origen.
						if (E.IdEtapa is not null)
						{
							etapaNombre = origen.Entorno.EtapaFK.First((x) => x.Id == E.IdEtapa.Value).Nombre;
						}
						// Four rows are written, with the second column set to 0 for the total and
						// 1 to 3 for the scopes. Each row pairs the original impact with the
						// impact through the element and repeats the raw unit values, repetitions,
						// allocation percentage and all labels.
						ds.Subentorno.AddSubentornoRow(etapaNombre, 0, NestedData.Entorno.Nombre, (int)NestedData.Entorno.Version, originalImp, origen.GetValor(nested.UFEntorno, nested.IdtUFEntorno), origen.GetValor(nested.UFSubentorno, nested.IdtUFSubentorno), origen.GetValor(E.Repeticiones, E.IdtRepeticiones), origen.GetValor(E.Asignacion, E.IdtAsignacion), imp, NLC, SCOPE1, SCOPE2, SCOPE3, asignacion);
						ds.Subentorno.AddSubentornoRow(etapaNombre, 1, NestedData.Entorno.Nombre, (int)NestedData.Entorno.Version, originalImpScope1, origen.GetValor(nested.UFEntorno, nested.IdtUFEntorno), origen.GetValor(nested.UFSubentorno, nested.IdtUFSubentorno), origen.GetValor(E.Repeticiones, E.IdtRepeticiones), origen.GetValor(E.Asignacion, E.IdtAsignacion), impScope1, NLC, SCOPE1, SCOPE2, SCOPE3, asignacion);
						ds.Subentorno.AddSubentornoRow(etapaNombre, 2, NestedData.Entorno.Nombre, (int)NestedData.Entorno.Version, originalImpScope2, origen.GetValor(nested.UFEntorno, nested.IdtUFEntorno), origen.GetValor(nested.UFSubentorno, nested.IdtUFSubentorno), origen.GetValor(E.Repeticiones, E.IdtRepeticiones), origen.GetValor(E.Asignacion, E.IdtAsignacion), impScope2, NLC, SCOPE1, SCOPE2, SCOPE3, asignacion);
						ds.Subentorno.AddSubentornoRow(etapaNombre, 3, NestedData.Entorno.Nombre, (int)NestedData.Entorno.Version, originalImpScope3, origen.GetValor(nested.UFEntorno, nested.IdtUFEntorno), origen.GetValor(nested.UFSubentorno, nested.IdtUFSubentorno), origen.GetValor(E.Repeticiones, E.IdtRepeticiones), origen.GetValor(E.Asignacion, E.IdtAsignacion), impScope3, NLC, SCOPE1, SCOPE2, SCOPE3, asignacion);
					}
				}
			}
		}

	}
}
