/*
 * Fills a typed dataset with Ecoinvent element, flow and subtotal rows, and hands its tables to a
 * ReportViewer LocalReport for a verification report. CargarInforme loads the embedded RDLC
 * subreport definitions for the UI language, stores the calculation method in a field and then
 * calls CargarDataset. CargarDataset adds one row per top-level Ecoinvent element, then runs
 * CargarFlujos and CargarCalculosTotales. CargarFlujos writes per-flow rows tagged with a scope
 * code from 0 to 3, and CargarCalculosTotales reads those rows back and sums them by element and
 * scope, so it must run after CargarFlujos. The stored method is the first index of every impact
 * result read along the way, and GetReportDataSource passes each filled table to the report by
 * name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using BaseElementos.Elementos;
using BaseElementos.Flujos_elementales;
using BaseElementos.Totales;
using CicloVida;
using DataSetsBase;
using DataSetsBase.ACV;
using ElEcoinvent;
using Ecoinvent;
using Globales;
using static Globales.Fuentes;
using static Globales.Unidades;
using Microsoft.Reporting.WinForms;

namespace ComunesInformes.EcoinventProducto
{

	/// <summary>
	/// Método de creación del informe de Ecoinvent completo
	/// </summary>
	/// <remarks></remarks>
	public class InformeVerificacion : IDisposable
	{

		#region "Declaraciones"

		/// <summary>
		/// Dataset del informe
		/// </summary>
		/// <remarks></remarks>
		private readonly DataSetVerificacion dsLocal;

		/// <summary>
		/// Método utilizado para el cálculo del informe
		/// </summary>
		/// <remarks></remarks>
		private GEnums.Metodos metodo;


		#endregion



		#region "Constructor/destructor"

		/// <summary>
		/// Constructor
		/// </summary>
		/// <remarks></remarks>
		public InformeVerificacion() : base()
		{
			dsLocal = null;
			// The dataset is created once and is owned by this instance. Nothing clears its
			// tables, so every CargarInforme call on the same instance adds its rows to the ones
			// already there.
			dsLocal = new DataSetVerificacion();
		}

		#region "IDisposable Support"

		/// <summary>
		/// Indica que ya fue eliminado
		/// </summary>
		/// <remarks></remarks>
		private bool disposedValue = false;

		/// <summary>
		/// Método que dispone este objeto
		/// </summary>
		/// <param name="disposing">Indica si se está eliminando</param>
		/// <remarks></remarks>
		protected virtual void Dispose(bool disposing)
		{
			// Makes Dispose idempotent: a second call returns here and does not touch the dataset
			// again.
			if (disposedValue != false)
				return;
			// The dataset is released only on the explicit Dispose path; with disposing false only
			// the flag below is set.
			if (disposing & dsLocal is not null)
				dsLocal.Dispose();
			// Set on both paths so that any later call returns early at the guard above.
			disposedValue = true;
		}

		/// <summary>
		/// Indica que se ha eliminado este dataset y libera la memoria
		/// </summary>
		/// <remarks></remarks>
		public void Dispose()
		{
			Dispose(true);
			// Tells the garbage collector not to run a finalizer for this object, since cleanup
			// has already run.
			GC.SuppressFinalize(this);
		}

		#endregion

		#endregion

		#region "Eventos heredados"

		/// <summary>
		/// Método público que obtiene el dataset de este informe
		/// </summary>
		/// <returns>Dataset con ingresos, consumos y totales</returns>
		/// <remarks></remarks>
		public DataSet GetDataset()
		{
			// Returns the field itself, so rows added by CargarInforme, before or after this call,
			// are visible through the returned reference.
			return dsLocal;
		}

		/// <summary>
		/// Método que define los datos del informe
		/// </summary>
		/// <param name="lrep">Informe</param>
		/// <param name="origen">Ciclo de vida</param>
		/// <param name="metodo">Método de cálculo</param>
		/// <remarks></remarks>
		public virtual void CargarInforme(LocalReport lrep, CCicloVida origen, GEnums.Metodos metodo)
		{
			// Spanish, Catalan, Basque and Galician UI cultures all use the Spanish resource
			// folder, and any other two-letter code uses English. For example, a ca-ES UI culture
			// gives "ca", which maps to "es", while fr-FR maps to "en".
			string sCultura = System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();
			if (sCultura != "es" & sCultura != "ca" & sCultura != "eu" & sCultura != "gl")
				sCultura = "en";
			else
				sCultura = "es";

			// Resources are read from the assembly that defines this class, so the RDLC files must
			// be embedded in it.
			Assembly Info_informe = Assembly.GetAssembly(typeof(InformeVerificacion));

			// If no resource has the composed name, GetManifestResourceStream returns null and the
			// StreamReader constructor throws ArgumentNullException. The first argument to
			// LoadSubreportDefinition is the name the main report uses to refer to the subreport.
			using (StreamReader sr = new(Info_informe.GetManifestResourceStream("ComunesInformes." + sCultura + ".EcoinventProducto.Calculos.flujos.rdlc")))
			{
				lrep.LoadSubreportDefinition("Verificacion.Ecoinvent.calculos.flujos", sr);

				sr.Close();
			}

			using (StreamReader sr = new(Info_informe.GetManifestResourceStream("ComunesInformes." + sCultura + ".EcoinventProducto.Calculos.rdlc")))
			{
				lrep.LoadSubreportDefinition("Verificacion.Ecoinvent.calculos", sr);

				sr.Close();
			}

			using (StreamReader sr = new(Info_informe.GetManifestResourceStream("ComunesInformes." + sCultura + ".EcoinventProducto.Datos.rdlc")))
			{
				lrep.LoadSubreportDefinition("Verificacion.Ecoinvent.datos", sr);

				sr.Close();
			}

			using (StreamReader sr = new(Info_informe.GetManifestResourceStream("ComunesInformes." + sCultura + ".EcoinventProducto.Flujos.rdlc")))
			{
				lrep.LoadSubreportDefinition("Verificacion.Ecoinvent.flujos", sr);

				sr.Close();
			}

			// This resource name has no culture segment, so one verification definition serves
			// every language and only the subreports are localized.
			using (StreamReader sr = new(Info_informe.GetManifestResourceStream("ComunesInformes.EcoinventProducto.Verificacion.rdlc")))
			{
				lrep.LoadSubreportDefinition("Verificacion.Ecoinvent", sr);

				sr.Close();
			}

			// Must be stored before CargarDataset, because CargarFlujos and CargarCalculosTotales
			// read this field rather than a parameter.
			this.metodo = metodo;

			// Rows are appended to dsLocal; nothing here clears earlier contents.
			CargarDataset(origen, dsLocal);
		} //CargarInforme

		/// <summary>
		/// Indica el origen de datos del informe
		/// </summary>
		/// <param name="dataset">Conjunto de datos a cargar</param>
		/// <returns>Origen de datos</returns>
		/// <remarks></remarks>
		public ReportDataSource GetReportDataSource(string dataset)
		{
			// Each report dataset name maps to the table whose name is the part after the
			// DataSetVerificacion_ prefix.
			switch (dataset)
			{
				case "DataSetVerificacion_Ecoinvent":
					{
						return new ReportDataSource("DataSetVerificacion_Ecoinvent", dsLocal.Tables["Ecoinvent"]);
					}

				case "DataSetVerificacion_EcoinventFlujo":
					{
						return new ReportDataSource("DataSetVerificacion_EcoinventFlujo", dsLocal.Tables["EcoinventFlujo"]);
					}

				case "DataSetVerificacion_EcoinventCalculosF":
					{
						return new ReportDataSource("DataSetVerificacion_EcoinventCalculosF", dsLocal.Tables["EcoinventCalculosF"]);
					}

				case "DataSetVerificacion_EcoinventCalculos":
					{
						return new ReportDataSource("DataSetVerificacion_EcoinventCalculos", dsLocal.Tables["EcoinventCalculos"]);
					}
			}
			// Any other name returns null, which the caller has to handle.
			return null;
		}

		#endregion //Eventos heredados


		#region "Métodos"


		/// <summary>
		/// Método que carga los datos que necesitará el informe
		/// </summary>
		/// <param name="cva">Ciclo de vida con los datos</param>
		/// <param name="ds">Dataset a cumplimentar</param>
		/// <remarks></remarks>
		private void CargarDataset(CCicloVida cva, DataSetVerificacion ds)
		{
			// Only Ecoinvent-type elements of the life cycle can get an Ecoinvent row; every other
			// type is skipped.
			foreach (Elemento el in cva.GetDataset().Elementos)
			{
				if (el.Tipo == GEnums.TipoElemento.Ecoinvent)
				{
					// The stage name stays empty for elements without a stage. With a stage id,
					// First throws if the stage list has no entry with that id.
					string etapa = "";
					if (el.IdEtapa != null)
						etapa = cva.GetDataset().Entorno.EtapaFK.First(x => x.Id == el.IdEtapa.Value).Nombre;

					//Verificar si está en un elemento agregado
					bool encontrado = false;
					// Scans the aggregated-flow lists of all elements to see whether this element
					// is used inside another one. Such an element gets no row of its own.
					foreach (Elemento elx in cva.GetDataset().Elementos)
					{
						if (elx.FlujoEcoinventAgregadoFK is null)
							continue;
						foreach (FlujoEcoinventAgregado f in elx.FlujoEcoinventAgregadoFK)
						{
							// Both operands of & are evaluated for every aggregated flow, so the
							// Find lookup runs even when the ids differ.
							if (f.IdElementoAgregado == el.Id & cva.GetDataset().Elementos.Find(x => x.Id == f.IdElementoAgregado).Tipo == GEnums.TipoElemento.Ecoinvent)
							{
								encontrado = true;
								break;
							}
						}
						// Leaves the outer loop as soon as the inner loop has found a match.
						if (encontrado)
							break;
					}

					if (!encontrado)
					{
						// CEcoinvent is built for this element to obtain its GetDQR value. The
						// value is formatted with one decimal in the current culture, so 2.36
						// becomes "2.4" or "2,4".
						CEcoinvent cc = new(cva.GetDataset(), true, null, el.Id, cva.GetElementos());

						ds.Ecoinvent.AddEcoinventRow(el.Id, etapa, el.Nombre, el.Descripcion, el.Notas, cc.GetDQR().ToString("F1"));
					}
				}
			}

			// Flows must be loaded before totals, because CargarCalculosTotales sums the
			// EcoinventCalculosF rows that CargarFlujos writes.
			this.CargarFlujos(cva, ds);

			this.CargarCalculosTotales(cva.GetDataset(), ds);
		}


		/// <summary>
		/// Método que carga los datos que necesitará el informe
		/// </summary>
		/// <param name="cva">Ciclo de vida con los datos</param>
		/// <param name="ds">Dataset a cumplimentar</param>
		/// <remarks></remarks>
		private void CargarFlujos(CCicloVida cva, DataSetVerificacion ds)
		{
			DatasetACV dsl = cva.GetDataset();
			string sCultura = System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();

			// alc0 to alc3 and percent are computed once here and copied into every row written
			// below.
			string alc0 = sCultura != "es" & sCultura != "ca" & sCultura != "eu" & sCultura != "gl" ? "ECOINVENT FLOWS" : "FLUJOS DE ECOINVENT";

			// Under ISO14067 and both ISO14064 variants, the scope labels become emission-type
			// names; every other norm keeps the numbered scopes.
			string alc1 = " - ALCANCE 1";
			if (sCultura != "es" & sCultura != "ca" & sCultura != "eu" & sCultura != "gl")
			{
				alc1 = " - SCOPE 1";
				if (dsl.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067 | dsl.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion | dsl.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control)
					alc1 = " - DIRECT EMISSIONS";
			}
			else if (dsl.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067 | dsl.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion | dsl.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control)
				alc1 = " - EMISIONES DIRECTAS";

			string alc2 = " - ALCANCE 2";
			if (sCultura != "es" & sCultura != "ca" & sCultura != "eu" & sCultura != "gl")
			{
				alc2 = " - SCOPE 2";
				if (dsl.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067 | dsl.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion | dsl.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control)
					alc2 = " - ENERGY IND.EM.";
			}
			else if (dsl.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067 | dsl.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion | dsl.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control)
				alc2 = " - EM. IND. ENERGIA";


			string alc3 = " - ALCANCE 3";
			if (sCultura != "es" & sCultura != "ca" & sCultura != "eu" & sCultura != "gl")
			{
				alc3 = " - SCOPE 3";
				if (dsl.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067 | dsl.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion | dsl.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control)
					alc3 = " - INDIRECT EM.";
			}
			else if (dsl.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067 | dsl.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion | dsl.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control)
				alc3 = " - EM. INDIRECTAS";

			// The allocation label depends on the norm: equity share or participation for the
			// participation variants, control for the control variants, and plain allocation for
			// any other norm.
			string percent = "    Asignación {%}";
			if (sCultura != "es" & sCultura != "ca" & sCultura != "eu" & sCultura != "gl")
			{
				percent = "    Allocation {%}";
				if (dsl.Entorno.IdNormaHuellaCarbono == GEnums.Normas.GHGCorporativaParticipacion | dsl.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion)
					percent = "    Equity share {%}";
				else if (dsl.Entorno.IdNormaHuellaCarbono == GEnums.Normas.GHGCorporativaControl | dsl.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control)
					percent = "    Control {%}";
			}
			else if (dsl.Entorno.IdNormaHuellaCarbono == GEnums.Normas.GHGCorporativaParticipacion | dsl.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion)
				percent = "    Participación {%}";
			else if (dsl.Entorno.IdNormaHuellaCarbono == GEnums.Normas.GHGCorporativaControl | dsl.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control)
				percent = "    Control {%}";


			// Only Ecoinvent elements that are not themselves aggregated into another element
			// contribute flow rows.
			foreach (CElemento el in cva.GetElementos())
			{
				if (el.GetDatosBase().Tipo == GEnums.TipoElemento.Ecoinvent & !el.EstaAgregado())
				{
					foreach (FlujoEcoinvent fl in el.GetDatosBase().FlujoEcoinventFK)
					{
						// The scope factors start at 0, so an impact type that is absent from the
						// factor list is shown as 0.
						double factorAlcance0 = 0;
						double factorAlcance1 = 0;
						double factorAlcance3 = 0;

						var ec = GCFuentes.Ecoinvent.GetDatos(fl.IdEcoinvent);
						// One EcoinventFlujo row is written per flow, ahead of that flow's
						// calculation rows.
						ds.EcoinventFlujo.AddEcoinventFlujoRow(fl.IdElemento, fl.Nombre, fl.Descripcion, fl.Interno, fl.Electricidad, alc0, alc1, alc2, alc3);


						//Transformar a SI
						var factores = new List<CDSFactor>();
						short? iduCF = null;
						// CFactor.Get fills factores and iduCF through ref and returns the
						// factor's unit id. iduCF stays null unless Get sets it.
						var iduF1 = Ecoinvent.CFactor.Get(ref factores, ec.Id, ref iduCF, metodo);

						// Only the three climate impact types are kept from the returned factors;
						// if a type appears more than once, the last value wins.
						foreach (CDSFactor f in factores)
						{
							if (f.Impacto == GEnums.TipoImpacto.clima)
								factorAlcance0 = f.Valor;
							else if (f.Impacto == GEnums.TipoImpacto.clima_directas)
								factorAlcance1 = f.Valor;
							else if (f.Impacto == GEnums.TipoImpacto.clima_indirectas)
								factorAlcance3 = f.Valor;
						}
						factores.Clear();

						// Dividing by the SI value of one factor unit rescales each factor to the
						// SI unit. For example, if one unit converts to 1000 SI units, a factor of
						// 500 becomes 0.5.
						factorAlcance0 /= GCUnidades.ConvertirSI(iduF1, 1);
						factorAlcance1 /= GCUnidades.ConvertirSI(iduF1, 1);
						factorAlcance3 /= GCUnidades.ConvertirSI(iduF1, 1);


						// The test is on the flow's second unit, but the divisor uses the factor's
						// second unit iduCF, so .Value throws if CFactor.Get left iduCF null for a
						// flow that has a second unit.
						if (fl.IduCantidad2 != null)
						{
							//Transformar a SI a la unidad de la 2ª cantidad
							factorAlcance0 /= GCUnidades.ConvertirSI(iduCF.Value, 1);
							factorAlcance1 /= GCUnidades.ConvertirSI(iduCF.Value, 1);
							factorAlcance3 /= GCUnidades.ConvertirSI(iduCF.Value, 1);
						}

						// This is the unit label of the factor's denominator; for example, units
						// named kg and km give "kg * km".
						string un1 = GCUnidades.GetNombreUnidadSI(fl.IduCantidad);
						if (fl.IduCantidad2 != null)
							un1 = un1 + " * " + GCUnidades.GetNombreUnidadSI(fl.IduCantidad2.Value);

						CResultado r1 = new();
						// r1 holds the flow's computed impacts as a matrix indexed by method and
						// impact type, and each row below reads one cell of it.
						new CElEcoinvent(cva.GetDataset(), fl).CalcularImpactos(ref r1, metodo);


						// Without a second quantity, the multiplier is 1 and the unit label is
						// empty.
						double cantidad2 = 1;
						string unidad2 = "";

						// This is guarded on Cantidad2 but reads IduCantidad2.Value, so a second
						// quantity must come with a second unit.
						if (fl.Cantidad2 is not null)
						{
							//Transformar a las unidades del producto
							cantidad2 = GCUnidades.ConvertirSI(fl.IduCantidad2.Value, dsl.GetValor(fl.Cantidad2.Value, fl.IdtCantidad2));

							unidad2 = GCUnidades.GetNombreUnidadSI(fl.IduCantidad2.Value);
						}

						// Every flow gets a scope 0 row with the total factor and the clima
						// result. The other scope rows repeat the same quantities and differ only
						// in scope code, factor and result column.
						ds.EcoinventCalculosF.AddEcoinventCalculosFRow(0, fl.IdElemento, ec.Nombre, GCUnidades.ConvertirSI(fl.IduCantidad, dsl.GetValor(fl.Cantidad, fl.IdtCantidad)), cantidad2, GCUnidades.GetNombreUnidadSI(fl.IduCantidad), unidad2, factorAlcance0, un1, fl.Interno, fl.Electricidad, dsl.GetValor(fl.Asignacion, fl.IdtAsignacion), GCUnidades.GetNombreUnidad(dsl, fl.IduCantidadUA), dsl.GetValor(fl.CantidadUA, fl.IdtCantidadUA), r1.Get()[System.Convert.ToInt32(metodo), (int)GEnums.TipoImpacto.clima], alc0, alc1, alc2, alc3, percent);

						// An external electricity flow gets a scope 2 row with the same total
						// figures. Together with the branches below, an external electricity flow
						// ends with rows 0 and 2, an external non-electricity flow with 0 and 3,
						// and an internal flow with 0, 1 and 3.
						if (fl.Electricidad & !fl.Interno)
							ds.EcoinventCalculosF.AddEcoinventCalculosFRow(2, fl.IdElemento, ec.Nombre, GCUnidades.ConvertirSI(fl.IduCantidad, dsl.GetValor(fl.Cantidad, fl.IdtCantidad)), cantidad2, GCUnidades.GetNombreUnidadSI(fl.IduCantidad), unidad2, factorAlcance0, un1, fl.Interno, fl.Electricidad, dsl.GetValor(fl.Asignacion, fl.IdtAsignacion), GCUnidades.GetNombreUnidad(dsl, fl.IduCantidadUA), dsl.GetValor(fl.CantidadUA, fl.IdtCantidadUA), r1.Get()[System.Convert.ToInt32(metodo), (int)GEnums.TipoImpacto.clima], alc0, alc1, alc2, alc3, percent);

						// Internal flows get a first-scope row with factorAlcance1 and a
						// third-scope row with factorAlcance3, each with the result taken from
						// the clima_directas and clima_indirectas columns. An internal electricity flow
						// therefore gets no second-scope row.
						if (fl.Interno)
						{
							ds.EcoinventCalculosF.AddEcoinventCalculosFRow(1, fl.IdElemento, ec.Nombre, GCUnidades.ConvertirSI(fl.IduCantidad, dsl.GetValor(fl.Cantidad, fl.IdtCantidad)), cantidad2, GCUnidades.GetNombreUnidadSI(fl.IduCantidad), unidad2, factorAlcance1, un1, fl.Interno, fl.Electricidad, dsl.GetValor(fl.Asignacion, fl.IdtAsignacion), GCUnidades.GetNombreUnidad(dsl, fl.IduCantidadUA), dsl.GetValor(fl.CantidadUA, fl.IdtCantidadUA), r1.Get()[System.Convert.ToInt32(metodo), (int)GEnums.TipoImpacto.clima_directas], alc0, alc1, alc2, alc3, percent);
							ds.EcoinventCalculosF.AddEcoinventCalculosFRow(3, fl.IdElemento, ec.Nombre, GCUnidades.ConvertirSI(fl.IduCantidad, dsl.GetValor(fl.Cantidad, fl.IdtCantidad)), cantidad2, GCUnidades.GetNombreUnidadSI(fl.IduCantidad), unidad2, factorAlcance3, un1, fl.Interno, fl.Electricidad, dsl.GetValor(fl.Asignacion, fl.IdtAsignacion), GCUnidades.GetNombreUnidad(dsl, fl.IduCantidadUA), dsl.GetValor(fl.CantidadUA, fl.IdtCantidadUA), r1.Get()[System.Convert.ToInt32(metodo), (int)GEnums.TipoImpacto.clima_indirectas], alc0, alc1, alc2, alc3, percent);
						}
						else if (!fl.Electricidad)
							ds.EcoinventCalculosF.AddEcoinventCalculosFRow(3, fl.IdElemento, ec.Nombre, GCUnidades.ConvertirSI(fl.IduCantidad, dsl.GetValor(fl.Cantidad, fl.IdtCantidad)), cantidad2, GCUnidades.GetNombreUnidadSI(fl.IduCantidad), unidad2, factorAlcance0, un1, fl.Interno, fl.Electricidad, dsl.GetValor(fl.Asignacion, fl.IdtAsignacion), GCUnidades.GetNombreUnidad(dsl, fl.IduCantidadUA), dsl.GetValor(fl.CantidadUA, fl.IdtCantidadUA), r1.Get()[System.Convert.ToInt32(metodo), (int)GEnums.TipoImpacto.clima], alc0, alc1, alc2, alc3, percent);
					} //f

					// Aggregated flows point to another element whose own results act as the
					// factor; their rows follow the same layout as the direct flows above.
					foreach (FlujoEcoinventAgregado fl in el.GetDatosBase().FlujoEcoinventAgregadoFK)
					{
						// These factors stay 0 if no element in the cycle has the aggregated id.
						double ff = 0;
						double ffa1 = 0;
						double ffa3 = 0;

						// The name and description come from the referenced element. Find returns
						// null if no element has that id, and the next line then throws.
						Elemento el2 = dsl.Elementos.Find(x => x.Id == fl.IdElementoAgregado);
						ds.EcoinventFlujo.AddEcoinventFlujoRow(fl.IdElemento, el2.Nombre, el2.Descripcion, fl.Interno, fl.Electricidad, alc0, alc1, alc2, alc3);


						foreach (CElemento el3 in cva.GetElementos())
						{
							if (el3.GetDatosBase().Id == fl.IdElementoAgregado)
							{
								CResultado res = new();
								// The factor comes from the referenced element's results: Get for
								// the total, GetA1 and GetA3 for the first- and third-scope parts,
								// each read from the clima column.
								el3.GetImpactos(ref res, metodo);
								// The total factor and the first- and third-scope parts are all
								// divided by the first quantity's unit; the second-quantity
								// division also applies to all three.
								ff = res.Get()[System.Convert.ToInt32(metodo), (int)GEnums.TipoImpacto.clima];
								ff /= GCUnidades.ConvertirSI(fl.IduCantidad, 1);
								ffa1 = res.GetA1()[System.Convert.ToInt32(metodo), (int)GEnums.TipoImpacto.clima];
								ffa1 /= GCUnidades.ConvertirSI(fl.IduCantidad, 1);
								ffa3 = res.GetA3()[System.Convert.ToInt32(metodo), (int)GEnums.TipoImpacto.clima];
								ffa3 /= GCUnidades.ConvertirSI(fl.IduCantidad, 1);

								if (fl.IduCantidad2 != null)
								{
									ff /= GCUnidades.ConvertirSI(fl.IduCantidad2.Value, 1);
									ffa1 /= GCUnidades.ConvertirSI(fl.IduCantidad2.Value, 1);
									ffa3 /= GCUnidades.ConvertirSI(fl.IduCantidad2.Value, 1);
								}

								// Stops at the first element with a matching id.
								break;
							}
						}

						string un1 = GCUnidades.GetNombreUnidadSI(fl.IduCantidad);
						if (fl.IduCantidad2 != null)
							un1 = un1 + " * " + GCUnidades.GetNombreUnidadSI(fl.IduCantidad2.Value);

						CResultado r1 = new();
						// CElAgregado computes this flow's own impacts. Its clima_directas and
						// clima_indirectas columns feed the internal rows below, while the factors
						// ffa1 and ffa3 shown beside them come from the referenced element's GetA1
						// and GetA3.
						new CElAgregado(cva.GetDataset(), fl, cva.GetElementos()).CalcularImpactos(ref r1, metodo);


						double cantidad2 = 1;
						string unidad2 = "";

						if (fl.Cantidad2 is not null)
						{
							//Transformar a las unidades del producto
							cantidad2 = GCUnidades.ConvertirSI(fl.IduCantidad2.Value, dsl.GetValor(fl.Cantidad2.Value, fl.IdtCantidad2));

							unidad2 = GCUnidades.GetNombreUnidadSI(fl.IduCantidad2.Value);
						}

						// Same scope rules as for direct flows: 0 for every flow, 2 for external
						// electricity, 1 and 3 for internal flows, and 3 for other external flows.
						ds.EcoinventCalculosF.AddEcoinventCalculosFRow(0, fl.IdElemento, el2.Nombre, GCUnidades.ConvertirSI(fl.IduCantidad, dsl.GetValor(fl.Cantidad, fl.IdtCantidad)), cantidad2, GCUnidades.GetNombreUnidadSI(fl.IduCantidad), unidad2, ff, un1, fl.Interno, fl.Electricidad, dsl.GetValor(fl.Asignacion, fl.IdtAsignacion), GCUnidades.GetNombreUnidad(dsl, fl.IduCantidadUA), dsl.GetValor(fl.CantidadUA, fl.IdtCantidadUA), r1.Get()[System.Convert.ToInt32(metodo), (int)GEnums.TipoImpacto.clima], alc0, alc1, alc2, alc3, percent);
						if (fl.Electricidad & !fl.Interno)
							ds.EcoinventCalculosF.AddEcoinventCalculosFRow(2, fl.IdElemento, el2.Nombre, GCUnidades.ConvertirSI(fl.IduCantidad, dsl.GetValor(fl.Cantidad, fl.IdtCantidad)), cantidad2, GCUnidades.GetNombreUnidadSI(fl.IduCantidad), unidad2, ff, un1, fl.Interno, fl.Electricidad, dsl.GetValor(fl.Asignacion, fl.IdtAsignacion), GCUnidades.GetNombreUnidad(dsl, fl.IduCantidadUA), dsl.GetValor(fl.CantidadUA, fl.IdtCantidadUA), r1.Get()[System.Convert.ToInt32(metodo), (int)GEnums.TipoImpacto.clima], alc0, alc1, alc2, alc3, percent);

						if (fl.Interno)
						{
							ds.EcoinventCalculosF.AddEcoinventCalculosFRow(1, fl.IdElemento, el2.Nombre, GCUnidades.ConvertirSI(fl.IduCantidad, dsl.GetValor(fl.Cantidad, fl.IdtCantidad)), cantidad2, GCUnidades.GetNombreUnidadSI(fl.IduCantidad), unidad2, ffa1, un1, fl.Interno, fl.Electricidad, dsl.GetValor(fl.Asignacion, fl.IdtAsignacion), GCUnidades.GetNombreUnidad(dsl, fl.IduCantidadUA), dsl.GetValor(fl.CantidadUA, fl.IdtCantidadUA), r1.Get()[System.Convert.ToInt32(metodo), (int)GEnums.TipoImpacto.clima_directas], alc0, alc1, alc2, alc3, percent);
							ds.EcoinventCalculosF.AddEcoinventCalculosFRow(3, fl.IdElemento, el2.Nombre, GCUnidades.ConvertirSI(fl.IduCantidad, dsl.GetValor(fl.Cantidad, fl.IdtCantidad)), cantidad2, GCUnidades.GetNombreUnidadSI(fl.IduCantidad), unidad2, ffa3, un1, fl.Interno, fl.Electricidad, dsl.GetValor(fl.Asignacion, fl.IdtAsignacion), GCUnidades.GetNombreUnidad(dsl, fl.IduCantidadUA), dsl.GetValor(fl.CantidadUA, fl.IdtCantidadUA), r1.Get()[System.Convert.ToInt32(metodo), (int)GEnums.TipoImpacto.clima_indirectas], alc0, alc1, alc2, alc3, percent);
						} //interno
						else if (!fl.Electricidad)
							ds.EcoinventCalculosF.AddEcoinventCalculosFRow(3, fl.IdElemento, el2.Nombre, GCUnidades.ConvertirSI(fl.IduCantidad, dsl.GetValor(fl.Cantidad, fl.IdtCantidad)), cantidad2, GCUnidades.GetNombreUnidadSI(fl.IduCantidad), unidad2, ff, un1, fl.Interno, fl.Electricidad, dsl.GetValor(fl.Asignacion, fl.IdtAsignacion), GCUnidades.GetNombreUnidad(dsl, fl.IduCantidadUA), dsl.GetValor(fl.CantidadUA, fl.IdtCantidadUA), r1.Get()[System.Convert.ToInt32(metodo), (int)GEnums.TipoImpacto.clima], alc0, alc1, alc2, alc3, percent);
					}
				}
			}
		}


		/// <summary>
		/// Builds per-element subtotals from the EcoinventCalculosF rows written by CargarFlujos.
		/// Run before CargarFlujos, every summed subtotal here would be 0.
		/// </summary>
		private void CargarCalculosTotales(DatasetACV origen, DataSetVerificacion ds)
		{
			string culture = System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();

			// The labels match those in CargarFlujos, except that the scope 0 label names elements
			// instead of flows.
			string alc0 = culture != "es" & culture != "ca" & culture != "eu" & culture != "gl" ? "ECOINVENT ELEMENTS" : "ELEMENTOS ECOINVENT";

			string alc1 = " - ALCANCE 1";
			if (culture != "es" & culture != "ca" & culture != "eu" & culture != "gl")
			{
				alc1 = " - SCOPE 1";
				if (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067 | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control)
					alc1 = " - DIRECT EMISSIONS";
			}
			else if (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067 | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control)
				alc1 = " - EMISIONES DIRECTAS";


			string alc2 = " - ALCANCE 2";
			if (culture != "es" & culture != "ca" & culture != "eu" & culture != "gl")
			{
				alc2 = " - SCOPE 2";
				if (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067 | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control)
					alc2 = " - ENERGY IND.EM.";
			}
			else if (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067 | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control)
				alc2 = " - EM. IND. ENERGIA";

			string alc3 = " - ALCANCE 3";
			if (culture != "es" & culture != "ca" & culture != "eu" & culture != "gl")
			{
				alc3 = " - SCOPE 3";
				if (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067 | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control)
					alc3 = " - INDIRECT EM.";
			}
			else if (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067 | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control)
				alc3 = " - EM. INDIRECTAS";

			string percent = "    Asignación {%}";
			if (culture != "es" & culture != "ca" & culture != "eu" & culture != "gl")
			{
				percent = "    Allocation {%}";
				if (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.GHGCorporativaParticipacion | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion)
					percent = "    Equity share {%}";
				else if (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.GHGCorporativaControl | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control)
					percent = "    Control {%}";
			}
			else if (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.GHGCorporativaParticipacion | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion)
				percent = "    Participación {%}";
			else if (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.GHGCorporativaControl | origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control)
				percent = "    Control {%}";


			//Agregar subtotales
			foreach (Elemento el in origen.Elementos)
			{
				if (el.Tipo == GEnums.TipoElemento.Ecoinvent)
				{
					// Same membership test as in CargarDataset, minus the type lookup: an element
					// referenced by any aggregated flow gets no subtotal rows.
					bool encontrado = false;
					foreach (Elemento elx in origen.Elementos)
					{
						if (elx.FlujoEcoinventAgregadoFK is not null)
						{
							foreach (FlujoEcoinventAgregado f in elx.FlujoEcoinventAgregadoFK)
							{
								if (f.IdElementoAgregado == el.Id)
								{
									encontrado = true;
									break;
								}
							}
							if (encontrado)
								break;
						}
					}


					if (!encontrado)
					{
						double ecto = 0;
						double ec1 = 0;
						double ec2 = 0;
						double ec3 = 0;

						// Sums the total column of this element's flow rows by scope code; codes
						// outside 0 to 3 are ignored. For example, two scope 0 rows with totals 4
						// and 6 give ecto 10.
						foreach (DataSetVerificacion.EcoinventCalculosFRow r in ds.EcoinventCalculosF)
						{
							if (r.id_elemento == el.Id)
							{
								switch (r.alcance)
								{
									case 0:
										ecto += r.total; //Total
										break;
									case 1:
										ec1 += r.total; //Cat1
										break;
									case 2:
										ec2 += r.total; //Cat2
										break;
									case 3:
										ec3 += r.total; //Cat3
										break;
								}
							}
						}

						double totalFlujos = 0;
						double totalFlujosA1 = 0;
						double totalFlujosA3 = 0;
						// The element's elemental flows add their own clima results to scopes 0, 1
						// and 3; they add nothing to scope 2.
						foreach (FlujoElemental f in el.FlujoElementalFK)
						{
							CFlujoElemental fe = new(origen, f);
							CResultado rese = new();
							fe.CalcularImpactos(ref rese, metodo);

							totalFlujos += rese.Get()[System.Convert.ToInt32(metodo), (int)GEnums.TipoImpacto.clima];
							totalFlujosA1 += rese.GetA1()[System.Convert.ToInt32(metodo), (int)GEnums.TipoImpacto.clima];
							totalFlujosA3 += rese.GetA3()[System.Convert.ToInt32(metodo), (int)GEnums.TipoImpacto.clima];
						}

						// Repetitions and allocation are resolved through GetValor. Allocation is
						// a percentage and is divided by 100 below.
						double reps = origen.GetValor(el.Repeticiones, el.IdtRepeticiones);
						double asig = origen.GetValor(el.Asignacion, el.IdtAsignacion);

						// Each row carries the flow sum, repetitions, allocation, the grand total
						// and the elemental-flow part. For example, ecto 10, totalFlujos 2, reps 3
						// and asig 50 give (10 + 2) * 3 * 0.5 = 18 and 2 * 3 * 0.5 = 3.
						ds.EcoinventCalculos.AddEcoinventCalculosRow(0, el.Id, ecto, reps, asig, (ecto + totalFlujos) * reps * (asig / 100), totalFlujos * reps * (asig / 100), alc0, alc1, alc2, alc3, percent);
						ds.EcoinventCalculos.AddEcoinventCalculosRow(1, el.Id, ec1, reps, asig, (ec1 + totalFlujosA1) * reps * (asig / 100), totalFlujosA1 * reps * (asig / 100), alc0, alc1, alc2, alc3, percent);
						ds.EcoinventCalculos.AddEcoinventCalculosRow(3, el.Id, ec3, reps, asig, (ec3 + totalFlujosA3) * reps * (asig / 100), totalFlujosA3 * reps * (asig / 100), alc0, alc1, alc2, alc3, percent);
						// Scope 2 has no elemental-flow part, so its total is ec2 scaled alone and
						// its flow part is 0. The rows are added in scope order 0, 1, 3, 2.
						ds.EcoinventCalculos.AddEcoinventCalculosRow(2, el.Id, ec2, reps, asig, ec2 * reps * (asig / 100), 0, alc0, alc1, alc2, alc3, percent);
					}
				}
			} //Agregar subtotales
		} //CargarCalculos

		#endregion
	}
}
