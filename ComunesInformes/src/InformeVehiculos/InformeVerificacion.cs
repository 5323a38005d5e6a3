/*
 * Builds the vehicle part of a verification report for a ReportViewer LocalReport. CargarInforme
 * picks a Spanish or English resource folder from the UI culture and loads two embedded RDLC
 * subreport definitions. It stores the calculation method and then fills a private
 * DataSetVerificacion. Each vehicle-type section not flagged by EstaAgregado.Comprobar gets one
 * iVehiculo row and a set of per-scope iVehiculoCalculos rows, whose values come from
 * Factor_Cantidad.CalcularVehiculo. GetReportDataSource passes those tables to the report by name,
 * and GetTotales sums the calculation rows for one element. Both return data only after
 * CargarInforme has run, and Dispose releases the dataset.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Globales;
using Microsoft.Reporting.WinForms;
using Microsoft.VisualBasic.CompilerServices;

namespace ComunesInformes.InformeVehiculos
{
	public class InformeVerificacion : IDisposable
	{
		/// <summary>
		/// Created in the constructor and filled only by CargarInforme. Nothing here clears its
		/// tables, so a second CargarInforme call on the same instance appends a second copy of
		/// every row.
		/// </summary>
		private readonly DataSetVerificacion dsLocal = null;
		/// <summary>
		/// Set by CargarInforme before the tables are filled, and read by
		/// CargarCalculosTransportadores when it calls Factor_Cantidad.CalcularVehiculo.
		/// </summary>
		private GEnums.Metodos metodo;
		private bool disposedValue;

		public InformeVerificacion()
		{
			dsLocal = null;
			dsLocal = new DataSetVerificacion();
		}

		/// <summary>
		/// The dataset is disposed at most once, and only when called with disposing true. A later
		/// call does nothing, because disposedValue is already set.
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
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}

		public void CargarInforme(LocalReport lrep, DataSetsBase.DatasetACV origen, GEnums.Metodos metodo)
		{
			// Spanish, Catalan, Basque and Galician UI cultures use the "es" resources, and every
			// other language uses "en". For example, "fr" gives
			// "ComunesInformes.en.Vehiculos.rdlc".
			string userLang = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();
			if ((userLang == "es") | (userLang == "ca") | (userLang == "eu") | (userLang == "gl"))
			{
				userLang = "es";
			}
			else
			{
				userLang = "en";
			}

			var assembly = Assembly.GetAssembly(typeof(InformeVerificacion));

			// If no resource has this name, GetManifestResourceStream returns null and the
			// StreamReader constructor throws. The first argument of LoadSubreportDefinition is
			// the name under which the report finds this definition.
			using (var rs = assembly.GetManifestResourceStream("ComunesInformes." + userLang + ".Vehiculos.rdlc"))
			{
				StreamReader sr = new StreamReader(rs);
				lrep.LoadSubreportDefinition("Verificacion.Vehiculos", sr);
				sr.Close();
			}

			using (var rs = assembly.GetManifestResourceStream("ComunesInformes." + userLang + ".Vehiculos.calculos.rdlc"))
			{
				StreamReader sr = new StreamReader(rs);
				lrep.LoadSubreportDefinition("Verificacion.Vehiculos.calculos", sr);
				sr.Close();
			}

			// Must be assigned before CargarDataset, because the calculation pass reads this field
			// rather than the parameter.
			this.metodo = metodo;

			CargarDataset(ref origen, dsLocal);
		}

		/// <summary>
		/// Returns null for any name other than the two listed. The match is exact and
		/// case-sensitive, so the names must be the same as the dataset names in the report
		/// definitions.
		/// </summary>
		public ReportDataSource GetReportDataSource(string dataset)
		{
			ReportDataSource rds = null;
			if (string.Equals(dataset, "DataSetVerificacion_Vehiculo"))
			{
				rds = new ReportDataSource("DataSetVerificacion_Vehiculo", dsLocal.iVehiculo);
			}
			else if (string.Equals(dataset, "DataSetVerificacion_VehiculoCalculos"))
			{
				rds = new ReportDataSource("DataSetVerificacion_VehiculoCalculos", dsLocal.iVehiculoCalculos);
			}
			return rds;
		}

		/// <summary>
		/// Adds to the ref arguments without resetting them, so the caller must start them at zero
		/// or totals build up across calls. For an internal aerial element with rows of scope 0 =
		/// 100, scope 1 = 60 and scope 3 = 40, the result is total 100, totalAereo 100, A1 60,
		/// totalAereo1 60, A3 40 and totalAereo3 40.
		/// </summary>
		public void GetTotales(int id, string tipo, ref double total, ref double A1, ref double A3, ref double totalAereo, ref double totalAereo1, ref double totalAereo3)
		{
			foreach (var valor in dsLocal.iVehiculoCalculos)
			{
				if (valor.id_elemento == id && string.Equals(valor.tipo, tipo))
				{
					// The scope-0 row carries the full amount. For an external section it is also
					// the only row that adds to A3 and totalAereo3.
					if (valor.alcance == 0)
					{
						total += valor.total;
						if (valor.aereo)
						{
							totalAereo += valor.total;
						}
						if (!valor.interno)
						{
							if (valor.aereo)
							{
								totalAereo3 += valor.total;
							}
							A3 += valor.total;
						}
					}
					else
					{
						// Scope 1 and scope 3 rows count only when internal. An external section's
						// scope-3 row holds the same total as its scope-0 row and is skipped, so
						// an external 100 adds 100 to A3, not 200.
						if (valor.interno)
						{
							if (valor.alcance == 1)
							{
								A1 += valor.total;
								if (valor.aereo)
								{
									totalAereo1 += valor.total;
								}
							}

							if (valor.alcance == 3)
							{
								if (valor.aereo)
								{
									totalAereo3 += valor.total;
								}
								A3 += valor.total;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Builds the scope labels, adds one iVehiculo row per qualifying section, and then fills
		/// the calculation table. If the user datasets cannot be loaded, it returns before either
		/// table gets rows.
		/// </summary>
		private void CargarDataset(ref DataSetsBase.DatasetACV origen, DataSetVerificacion ds)
		{
			string userLang = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();


			// Spanish-family cultures keep "ALCANCE" and others get "SCOPE". Under ISO14067 or
			// either ISO14064 variant, both languages switch to direct and indirect emission
			// wording. For example, "en" with ISO14067 gives " - DIRECT EMISSIONS" and " -
			// INDIRECT EM.".
			string txtAlcance1 = " - ALCANCE 1";
			if ((userLang == "es") | (userLang == "ca") | (userLang == "eu") | (userLang == "gl"))
			{

			}
			else
			{
				txtAlcance1 = " - SCOPE 1";
				if ((origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067) | (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion) | (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control))
				{
					txtAlcance1 = " - DIRECT EMISSIONS";
				}
			}

			if ((userLang == "es") | (userLang == "ca") | (userLang == "eu") | (userLang == "gl"))
			{
				if ((origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067) | (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion) | (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control))
				{
					txtAlcance1 = " - EMISIONES DIRECTAS";
				}
			}

			string txtAlcance3 = " - ALCANCE 3";
			if ((userLang == "es") | (userLang == "ca") | (userLang == "eu") | (userLang == "gl"))
			{

			}
			else
			{
				txtAlcance3 = " - SCOPE 3";
				if ((origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067) | (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion) | (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control))
				{
					txtAlcance3 = " - INDIRECT EM.";
				}
			}

			if ((userLang == "es") | (userLang == "ca") | (userLang == "eu") | (userLang == "gl"))
			{
				if ((origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067) | (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion) | (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control))
				{
					txtAlcance3 = " - EM. INDIRECTAS";
				}
			}

			DataSetsBase.DatasetsUsuario dsUsuario = null;
			// An Error result skips both this method's rows and the CargarCalculosTransportadores
			// call at its end.
			if (Globales.Fuentes.GCFuentes.Usuario.GetDatasetsUsuario(out dsUsuario) == GEnums.ResultadoBDOnline.Error)
				return;
			string tipoOrigen = "";

			foreach (DataSetsBase.ACV.Elemento elem in origen.Elementos)
			{
				if (elem.FlujoDatasetFK != null)
				{
					foreach (DataSetsBase.ACV.FlujoDataset hijo in elem.FlujoDatasetFK)
					{
						DataSetsBase.ACV.ISeccionElemento seccion = hijo;
						// Only vehicle-type sections count, and any section whose element
						// EstaAgregado.Comprobar reports for origen is skipped. The same filter is
						// repeated in CargarCalculosTransportadores, so the two tables cover the
						// same sections.
						if (hijo.Tipo == GEnums.TipoSeccion.Vehiculo && !EstaAgregado.Comprobar(seccion.IdElemento, origen))
						{
							// Reset for each section. Only Generico elements get a type and an
							// origin label, and other element types leave both as empty strings.
							tipoOrigen = "";
							string tipoElemento = "";
							switch (elem.Tipo)
							{
								case GEnums.TipoElemento.Generico:
									{
										tipoElemento = "generico";
										if ((userLang == "es") | (userLang == "ca") | (userLang == "eu") | (userLang == "gl"))
										{
											tipoOrigen = "PERSONALIZADOS";
										}
										else
										{
											tipoOrigen = "CUSTOM";
										}

										break;
									}
							}
							DataSetsBase.Fuentes_Comunes.FuenteBase Item;
							if (hijo.IdDataset.HasValue)
							{
								DataSetsBase.Fuentes.Dataset itemLocal = null;
								// The return value is not checked, so Item depends only on what
								// this call writes to itemLocal.
								dsUsuario.Datasets.TryCogerValor(hijo.IdDataset.Value, out itemLocal);
								Item = itemLocal;
							}
							else if (hijo.IdSytaLia.HasValue)
							{
								// When a section has both ids, the user dataset is used and the
								// SytaLia id is ignored.
								Item = Globales.Fuentes.GCFuentes.SytaLia.GetDS.Datasets[hijo.IdSytaLia.Value];
							}
							else
							{
								// Sections with neither a user dataset id nor a SytaLia id get no
								// vehicle row.
								continue;
							}

							// A missing dataset gets no vehicle row, as in CargarCalculos.
							if (Item == null)
								continue;

							string nombre = Item.Nombre;

							// The same scope labels are written on every row, so the report can
							// read them from any row.
							ds.iVehiculo.AddiVehiculoRow((int)seccion.IdElemento, tipoElemento, nombre, seccion.Interno, seccion.Descripcion, tipoOrigen, txtAlcance1, txtAlcance3);
						}
					}
				}
			}

			CargarCalculosTransportadores(ref origen, ds);
		}

		/// <summary>
		/// For each qualifying section, Factor_Cantidad.CalcularVehiculo fills the totals, factors,
		/// units and amounts through its ref arguments. If it returns false, the whole method
		/// returns, and later sections get no calculation rows even though CargarDataset already
		/// gave them iVehiculo rows.
		/// </summary>
		private void CargarCalculosTransportadores(ref DataSetsBase.DatasetACV origen, DataSetVerificacion ds)
		{
			string userLang = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();


			string txtAlcance1 = " - ALCANCE 1";
			if ((userLang == "es") | (userLang == "ca") | (userLang == "eu") | (userLang == "gl"))
			{

			}
			else
			{
				txtAlcance1 = " - SCOPE 1";
				if ((origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067) | (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion) | (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control))
				{
					txtAlcance1 = " - DIRECT EMISSIONS";
				}
			}

			if ((userLang == "es") | (userLang == "ca") | (userLang == "eu") | (userLang == "gl"))
			{
				if ((origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067) | (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion) | (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control))
				{
					txtAlcance1 = " - EMISIONES DIRECTAS";
				}
			}

			string txtAlcance3 = " - ALCANCE 3";
			if ((userLang == "es") | (userLang == "ca") | (userLang == "eu") | (userLang == "gl"))
			{

			}
			else
			{
				txtAlcance3 = " - SCOPE 3";
				if ((origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067) | (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion) | (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control))
				{
					txtAlcance3 = " - INDIRECT EM.";
				}
			}

			if ((userLang == "es") | (userLang == "ca") | (userLang == "eu") | (userLang == "gl"))
			{
				if ((origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067) | (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion) | (origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Control))
				{
					txtAlcance3 = " - EM. INDIRECTAS";
				}
			}

			DataSetsBase.DatasetsUsuario dsUsuario = null;
			if (Globales.Fuentes.GCFuentes.Usuario.GetDatasetsUsuario(out dsUsuario) == GEnums.ResultadoBDOnline.Error)
				return;

			foreach (DataSetsBase.ACV.Elemento elem in origen.Elementos)
			{
				if (elem.FlujoDatasetFK != null)
				{
					foreach (DataSetsBase.ACV.FlujoDataset hijo in elem.FlujoDatasetFK)
					{
						DataSetsBase.ACV.ISeccionElemento seccion = hijo;
						if (hijo.Tipo == GEnums.TipoSeccion.Vehiculo && !EstaAgregado.Comprobar(seccion.IdElemento, origen))
						{
							string idOrigen = "";
							string tipoElemento = "";
							switch (elem.Tipo)
							{
								case GEnums.TipoElemento.Generico:
									{
										tipoElemento = "generico";
										if ((userLang == "es") | (userLang == "ca") | (userLang == "eu") | (userLang == "gl"))
										{
											idOrigen = "PERSONALIZADOS";
										}
										else
										{
											idOrigen = "CUSTOM";
										}

										break;
									}
							}
							// A section with neither id leaves Item null and is skipped by the
							// check below, with no calculation rows.
							DataSetsBase.Fuentes_Comunes.FuenteBase Item = null;
							if (hijo.IdDataset.HasValue)
							{
								DataSetsBase.Fuentes.Dataset itemLocal = null;
								dsUsuario.Datasets.TryCogerValor(hijo.IdDataset.Value, out itemLocal);
								Item = itemLocal;
							}
							else if (hijo.IdSytaLia.HasValue)
							{
								Item = Globales.Fuentes.GCFuentes.SytaLia.GetDS.Datasets[hijo.IdSytaLia.Value];
							}

							if (Item is not null)
							{
								double factorAlcance0 = 0, factorAlcance1 = 0, factorAlcance3 = 0;
								string unidadFactor = "", unidadConsumo = "", unidadCantidad = "", unidadAsignacion = "";
								double consumo = 0, cantidad = 0, cantidad2 = 0;
								double asignacion = 0;

								double totalAlcance0 = 0;
								double totalAlcance1 = 0;
								double totalAlcance3 = 0;

								if (!Factor_Cantidad.CalcularVehiculo(metodo, origen, hijo, Item, ref totalAlcance0, ref totalAlcance1, ref totalAlcance3, ref factorAlcance0, ref factorAlcance1, ref factorAlcance3, ref unidadFactor, ref consumo, ref unidadConsumo, ref cantidad, ref unidadCantidad, ref cantidad2, ref asignacion, ref unidadAsignacion))
								{
									return;
								}
								// Averages four 3-bit fields of Calidad, at bit offsets 0, 3, 6
								// and 12, and formats the result with one decimal. Fields of 1, 2,
								// 3 and 4 give 10 / 4 = 2.5. "F1" uses the current culture, so the
								// separator may be a comma, as in "2,5".
								string calidad = ((double)(((ulong)seccion.Calidad & 7UL)
														+ ((ulong)seccion.Calidad >> 3 & 7UL)
														+ ((ulong)seccion.Calidad >> 6 & 7UL)
														+ ((ulong)seccion.Calidad >> 12 & 7UL)) / 4).ToString("F1");

								// By default the PKM and VKM columns show the two amounts, and a
								// multiplier of 1 makes the per-unit factor column equal the scope
								// factor.
								double u2PKM = cantidad;
								double u2VKM = cantidad2;
								double pcu2PKM = 1;

								// Applies only when the source is not a vehicle. If the second unit
								// is not a length-mass unit, the per-unit factor becomes consumo *
								// cantidad and the PKM/VKM columns are set to -1. For example,
								// consumo = 2 and cantidad = 5 give 10, so factorAlcance0 = 3 gives
								// 30.
								if (Item.Seccion != GEnums.TipoSeccion.Vehiculo)
								{
									// Idu2Cantidad.Value throws if this non-vehicle row has no second
									// unit id.
									if (Globales.Unidades.GCUnidades.GetTipoUnidad(hijo.Idu2Cantidad.Value) != TipoUnidad.Pasajeros_TM)
									{
										pcu2PKM = consumo * cantidad;
										u2PKM = -1;
										u2VKM = -1;
									}
									else
									{
										// For length-mass units, the per-unit factor is the scope
										// factor times consumo, and the PKM and VKM columns keep
										// their amounts.
										pcu2PKM = consumo;
									}
								}
					

								// Only vehicle sources can be marked aerial; all other sources
								// stay false.
								bool aereo = false;
								if (Item.Seccion == GEnums.TipoSeccion.Vehiculo)
								{
									aereo = Convert.ToBoolean(Item.Vehiculo_FK.Aereo);
								}

								// The scope-0 row is added for every section, internal or
								// external. Its fourth-from-last-but-one values are the unit name
								// and value of the section's UA amount, read through origen.
								ds.iVehiculoCalculos.AddiVehiculoCalculosRow(0, (int)seccion.IdElemento, tipoElemento, Item.Nombre
									, Item.Seccion == GEnums.TipoSeccion.Vehiculo, factorAlcance0, unidadFactor, consumo, unidadConsumo, cantidad
									, unidadCantidad, factorAlcance0 * pcu2PKM
									, asignacion, unidadAsignacion
									, u2PKM
									, u2VKM
									, origen.GetValor(hijo.VehiculoFK.Viajes, hijo.VehiculoFK.IdtViajes)
									, seccion.Interno
									, totalAlcance0
									, aereo
									, Globales.Unidades.GCUnidades.GetNombreUnidad(origen, seccion.IduCantidadUA)
									, origen.GetValor(seccion.CantidadUA, seccion.IdtCantidadUA)
									, idOrigen, txtAlcance1, txtAlcance3, calidad);
								// Internal sections produce three rows: scope 0 with the full
								// amount, scope 1 with factorAlcance1 and totalAlcance1, and scope 3
								// with factorAlcance3 and totalAlcance3. External ones produce scope 0 and
								// scope 3, both with the full amount. GetTotales depends on these
								// scope values.
								if (seccion.Interno)
								{
									ds.iVehiculoCalculos.AddiVehiculoCalculosRow(1, (int)seccion.IdElemento, tipoElemento, Item.Nombre
										, Item.Seccion == GEnums.TipoSeccion.Vehiculo, factorAlcance1, unidadFactor, consumo, unidadConsumo, cantidad
										, unidadCantidad, factorAlcance1 * pcu2PKM
										, asignacion, unidadAsignacion
										, u2PKM
										, u2VKM
										, origen.GetValor(hijo.VehiculoFK.Viajes, hijo.VehiculoFK.IdtViajes)
										, seccion.Interno
										, totalAlcance1
										, aereo
										, Globales.Unidades.GCUnidades.GetNombreUnidad(origen, seccion.IduCantidadUA)
										, origen.GetValor(seccion.CantidadUA, seccion.IdtCantidadUA)
										, idOrigen, txtAlcance1, txtAlcance3, calidad);
									
									// The scope-3 row for internal sections uses the scope-3
									// factor and total, and GetTotales adds it to A3.
									ds.iVehiculoCalculos.AddiVehiculoCalculosRow(3, (int)seccion.IdElemento, tipoElemento, Item.Nombre
										, Item.Seccion == GEnums.TipoSeccion.Vehiculo, factorAlcance3, unidadFactor, consumo, unidadConsumo, cantidad
										, unidadCantidad, factorAlcance3 * pcu2PKM
										, asignacion, unidadAsignacion
										, u2PKM
										, u2VKM
										, origen.GetValor(hijo.VehiculoFK.Viajes, hijo.VehiculoFK.IdtViajes)
										, seccion.Interno
										, totalAlcance3
										, aereo
										, Globales.Unidades.GCUnidades.GetNombreUnidad(origen, seccion.IduCantidadUA)
										, origen.GetValor(seccion.CantidadUA, seccion.IdtCantidadUA)
										, idOrigen, txtAlcance1, txtAlcance3, calidad);
								}
								else
								{
									// The scope-3 row for external sections repeats the scope-0
									// factor and total. GetTotales skips it, because external
									// amounts reach A3 through the scope-0 row.
									ds.iVehiculoCalculos.AddiVehiculoCalculosRow(3, (int)seccion.IdElemento, tipoElemento, Item.Nombre
										, Item.Seccion == GEnums.TipoSeccion.Vehiculo, factorAlcance0, unidadFactor, consumo, unidadConsumo, cantidad
										, unidadCantidad, factorAlcance0 * pcu2PKM
										, asignacion, unidadAsignacion, 
										u2PKM
										, u2VKM
										, origen.GetValor(hijo.VehiculoFK.Viajes, hijo.VehiculoFK.IdtViajes)
										, seccion.Interno
										, totalAlcance0
										, aereo
										, Globales.Unidades.GCUnidades.GetNombreUnidad(origen, seccion.IduCantidadUA)
										, origen.GetValor(seccion.CantidadUA, seccion.IdtCantidadUA)
										, idOrigen, txtAlcance1, txtAlcance3, calidad);
								}
							}
						}
					}
				}
			}
		}
	}
}
