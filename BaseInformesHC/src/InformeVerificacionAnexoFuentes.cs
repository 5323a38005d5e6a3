/*
 * Builds the emission-factor sources annex of the verification report. CargarInforme loads the
 * language-specific annex template as a subreport, then CargarDataSet fills dsLocal.AnexoFuentes,
 * which GetReportDataSource hands to the viewer, so CargarInforme must run first or the table
 * stays empty. CargarDataSet first gathers distinct source ids from the flows of every element. It
 * then resolves each database dataset, SytaLia dataset and Ecoinvent record, asks for its impact
 * factors for the chosen method, and formats them through GetStringFactor. Each source becomes one
 * row.
 */
using DataSetsBase.ACV;
using DataSetsBase.Fuentes_Comunes;
using Ecoinvent;
using GEnums;
using GFormatos;
using Globales;
using static Globales.Fuentes;
using static Globales.Unidades;
using ComunesInformes;
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using Traductor;

namespace BaseInformesHC
{
	/// <summary>
	/// Builds the annex of emission-factor sources: one row per distinct dataset, SytaLia and
	/// Ecoinvent source used by any element of the study.
	/// </summary>
	internal class InformeVerificacionAnexoFuentes : IDisposable
	{
		/// <summary>
		/// Filled by CargarInforme, read by GetReportDataSource, and released by Dispose.
		/// </summary>
		private DataSetVerificacion dsLocal;
		private bool disposedValue;

		public InformeVerificacionAnexoFuentes()
		{
			dsLocal = new DataSetVerificacion();
		}

		protected virtual void Dispose(bool disposing)
		{
			if (!disposedValue)
			{
				if (disposing)
				{
					dsLocal?.Dispose();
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
			// Spanish, Catalan, Basque and Galician all map to the Spanish template and every
			// other language maps to English, so "ca" becomes "es" and "fr" becomes "en".
			string idioma = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();
			if (idioma != "es" && idioma != "ca" && idioma != "eu" && idioma != "gl")
			{
				idioma = "en";
			}
			else
			{
				idioma = "es";
			}

			// The resource name is BaseInformesHC.Verificacion.<idioma>.Anexo2.rdlc, so only the
			// "es" and "en" variants are ever requested.
			using (Stream stream = Assembly.GetAssembly(typeof(InformeVerificacionAnexoFuentes)).GetManifestResourceStream("BaseInformesHC.Verificacion." + idioma + ".Anexo2.rdlc"))
			{
				StreamReader srep = new StreamReader(stream);
				lrep.LoadSubreportDefinition("Verificacion.Anexo2", srep);
				srep.Close();
			}
			// Rows are appended without clearing the table, so a second call on the same instance
			// would list every source again.
			CargarDataSet(origen, ref dsLocal, metodo);
		}

		public ReportDataSource GetReportDataSource()
		{
			return new ReportDataSource("DataSetVerificacion_AnexoFuentes", dsLocal.AnexoFuentes);
		}

		/// <summary>
		/// Rows are added in discovery order: first database datasets, then SytaLia, then
		/// Ecoinvent, each list without duplicates.
		/// </summary>
		private static void CargarDataSet(DataSetsBase.DatasetACV origen, ref DataSetVerificacion ds, GEnums.Metodos metodo)
		{
			// The lists keep first-seen order and use Contains for de-duplication, which is what
			// gives the annex its row order.
			List<uint> listaBD = new List<uint>();
			List<uint> listaSF = new List<uint>();
			List<ulong> listaE = new List<ulong>();

			foreach (Elemento elemento in origen.Elementos)
			{
				if (elemento.FlujoDatasetFK != null)
				{
					foreach (FlujoDataset flujo in elemento.FlujoDatasetFK)
					{
						// A flow that has an IdDataset is never checked for a SytaLia id, even
						// if it carries both.
						if (flujo.IdDataset.HasValue && !listaBD.Contains(flujo.IdDataset.Value))
						{
							listaBD.Add(flujo.IdDataset.Value);
						}
						else if (flujo.IdSytaLia.HasValue && !listaSF.Contains(flujo.IdSytaLia.Value))
						{
							listaSF.Add(flujo.IdSytaLia.Value);
						}
					}
				}

				if (elemento.FlujoEcoinventFK != null)
				{
					foreach (FlujoEcoinvent flujo in elemento.FlujoEcoinventFK)
					{
						if (!listaE.Contains(flujo.IdEcoinvent))
						{
							listaE.Add(flujo.IdEcoinvent);
						}
					}
				}
			}

			// These four norms turn on the direct/indirect breakdown that GetStringFactor appends
			// to every factor text.
			bool hcarbono = origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.GHGProductos || origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14064Participacion || origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.PAS2050 || origen.Entorno.IdNormaHuellaCarbono == GEnums.Normas.ISO14067;

			// If the user datasets can't be fetched, no row of any kind is added, even when
			// SytaLia or Ecoinvent ids were collected.
			if (GCFuentes.Usuario.GetDatasetsUsuario(out DataSetsBase.DatasetsUsuario bds) == GEnums.ResultadoBDOnline.Error)
			{
				return;
			}

			DataSetsBase.Fuentes.Dataset dataset = default;
			// idu is declared once and passed by ref to every CFactor.Get call, so each call
			// starts from whatever value the previous dataset left in it.
			short idu = 0;
			foreach (uint id in listaBD)
			{
				if (!bds.Datasets.TryCogerValor(id, out dataset))
				{
					// A single missing or failed dataset stops the whole annex, skipping the
					// SytaLia and Ecoinvent sections too.
					return;
				}

				List<CDSFactor> factores = new List<CDSFactor>();
				short? idu_mostrar = null;
				// A failed factor lookup ends the method, so no row is written for this dataset or
				// for any later source.
				if (!BaseFuentes.Factor.CFactor.Get(ref factores, dataset, ref idu, ref idu_mostrar, metodo))
				{
					return;
				}

				string AString;
				// For non-vehicle datasets with a display unit, the suffix is " " plus the sf69
				// text plus the unit name; with no display unit it is null, which concatenates as
				// nothing. Vehicle datasets get " * " plus unit -2's name only when PorPasajero is
				// set.
				if (dataset.Seccion != TipoSeccion.Vehiculo)
				{
					AString = GetStringFactor(factores, idu, hcarbono, (idu_mostrar.HasValue ? (" " + UILocal.Cadena<VSeleccionMetodo>("sf69") + " " + GCUnidades.GetNombreUnidad(null, idu_mostrar.Value)) : null));
				}
				else
				{
					AString = GetStringFactor(factores, idu, hcarbono, dataset.Vehiculo_FK.PorPasajero ? (" * " + GCUnidades.GetNombreUnidad(-2)) : "");
				}

				string tipo_seccion;
				// Maps the section to its localized label; a section not listed here leaves the
				// column empty.
				switch (dataset.Seccion)
				{
					case TipoSeccion.Almacen:
						tipo_seccion = UILocal.Cadena<VSeleccionMetodo>("almacen_captura");
						break;
					case TipoSeccion.MateriaPrima:
						tipo_seccion = UILocal.Cadena<VSeleccionMetodo>("objeto");
						break;
					case TipoSeccion.Combustible:
						tipo_seccion = UILocal.Cadena<VSeleccionMetodo>("sf73");
						break;
					case TipoSeccion.Energia:
						tipo_seccion = UILocal.Cadena<VSeleccionMetodo>("consumo_de_energia");
						break;
					case TipoSeccion.Residuo:
						tipo_seccion = UILocal.Cadena<VSeleccionMetodo>("residuo");
						break;
					case TipoSeccion.Servicio:
						tipo_seccion = UILocal.Cadena<VSeleccionMetodo>("proceso_servicio");
						break;
					case TipoSeccion.UsoTerreno:
						tipo_seccion = UILocal.Cadena<VSeleccionMetodo>("uso_del_terreno");
						break;
					case TipoSeccion.Vehiculo:
						tipo_seccion = UILocal.Cadena<VSeleccionMetodo>("sf193");
						break;
					default:
						tipo_seccion = "";
						break;
				}

				// Columns are name, section label, factor text, source and the DQR formatted with
				// two decimals.
				ds.AnexoFuentes.AddAnexoFuentesRow(dataset.Nombre, tipo_seccion, AString, dataset.Fuente, dataset.Dqr.ToString("F2"));
			}

			// SYTALIA
			short iduSF = 0;
			// iduSF is shared across iterations by ref, the same way idu is above.
			foreach (uint id in listaSF)
			{
				// Unlike the dataset branch, the id is read through the indexer and Get's result
				// is discarded. A failed factor lookup therefore still writes a row from whatever
				// factores holds; an empty list yields a CO2 value of 0 with unit 33.
				BDFuentes.BDEnMemoria.SytaLia.Modelo.Dataset sytalia = GCFuentes.SytaLia.GetDS.Datasets[id];
				List<CDSFactor> factores = [];
				short? idu_mostrar = null;
				_ = BaseFuentes.Factor.CFactor.Get(ref factores, sytalia, ref iduSF, ref idu_mostrar, metodo);

				string AStringSF;
				if (sytalia.Seccion != TipoSeccion.Vehiculo)
				{
					AStringSF = GetStringFactor(factores, iduSF, hcarbono, (idu_mostrar.HasValue ? (" " + UILocal.Cadena<VSeleccionMetodo>("sf69") + " " + GCUnidades.GetNombreUnidad(null, idu_mostrar.Value)) : null));
				}
				else
				{
					AStringSF = GetStringFactor(factores, iduSF, hcarbono, sytalia.Vehiculo_FK.PorPasajero ? (" * " + GCUnidades.GetNombreUnidad(-2)) : "");
				}

				string tipo_seccionSF;
				switch (sytalia.Seccion)
				{
					case TipoSeccion.Almacen:
						tipo_seccionSF = UILocal.Cadena<VSeleccionMetodo>("almacen_captura");
						break;
					case TipoSeccion.MateriaPrima:
						tipo_seccionSF = UILocal.Cadena<VSeleccionMetodo>("objeto");
						break;
					case TipoSeccion.Combustible:
						tipo_seccionSF = UILocal.Cadena<VSeleccionMetodo>("sf73");
						break;
					case TipoSeccion.Energia:
						tipo_seccionSF = UILocal.Cadena<VSeleccionMetodo>("consumo_de_energia");
						break;
					case TipoSeccion.Residuo:
						tipo_seccionSF = UILocal.Cadena<VSeleccionMetodo>("residuo");
						break;
					case TipoSeccion.Servicio:
						tipo_seccionSF = UILocal.Cadena<VSeleccionMetodo>("proceso_servicio");
						break;
					case TipoSeccion.UsoTerreno:
						tipo_seccionSF = UILocal.Cadena<VSeleccionMetodo>("uso_del_terreno");
						break;
					case TipoSeccion.Vehiculo:
						tipo_seccionSF = UILocal.Cadena<VSeleccionMetodo>("sf193");
						break;
					default:
						tipo_seccionSF = "";
						break;
				}

				ds.AnexoFuentes.AddAnexoFuentesRow(sytalia.Nombre, tipo_seccionSF, AStringSF, sytalia.Fuente, sytalia.Dqr.ToString("F2"));
			}

			// ECOINVENT
			string[] Metodologias = ["APOS", "Consequential", "Cut-off", "EN15804"];
			foreach (ulong id in listaE)
			{
				DataSetsBase.Ecoinvent.Ecoinvent ecoinvent = GCFuentes.Ecoinvent.GetDatos(id);
				List<CDSFactor> factores = [];
				short? idu_mostrarE = null;
				// This CFactor.Get returns the reference unit id directly instead of updating it
				// through a ref.
				short iduE = Ecoinvent.CFactor.Get(ref factores, id, ref idu_mostrarE, metodo);
				string ubicacionE = ecoinvent.UbicacionNav.Nombre;
				string AStringE = GetStringFactor(factores, iduE, hcarbono, (idu_mostrarE.HasValue ? (" " + UILocal.Cadena<VSeleccionMetodo>("sf69") + " " + GCUnidades.GetNombreUnidad(null, idu_mostrarE.Value)) : null));

				// Source text is "v.<version> <methodology> -- <location>", with the methodology
				// taken by casting Fuente to int into Metodologias; for example, a Fuente of 2
				// gives "Cut-off".
				ds.AnexoFuentes.AddAnexoFuentesRow(ecoinvent.Nombre, "Ecoinvent", AStringE, $"v.{GEnums.VersionEcoinvent.GetTxtVersion(id)} {Metodologias[(int)ecoinvent.Fuente]} -- {ubicacionE}", ecoinvent.DQR.ToString("F2"));
			}
		}

		/// <summary>
		/// Produces "&lt;CO2&gt; &lt;unit&gt; CO2e / &lt;reference unit&gt;&lt;extra&gt;",
		/// optionally followed by the direct and indirect values.
		/// </summary>
		private static string GetStringFactor(List<CDSFactor> factores, short idu_para, bool alcances, string extra)
		{
			double CO2 = 0.0;
			double CO2_Directas = 0.0;
			double CO2_Indirectas = 0.0;
			// 33 is only used when no clima factor is present.
			short idu_CO2 = 33;

			foreach (CDSFactor factor in factores)
			{
				// If a list holds several factors of the same impact, the last one overwrites the
				// earlier values.
				if (factor.Impacto == GEnums.TipoImpacto.clima)
				{
					CO2 = factor.Valor;
					idu_CO2 = factor.IdUnidad;
				}
				else if (factor.Impacto == GEnums.TipoImpacto.clima_directas)
				{
					CO2_Directas = factor.Valor;
				}
				else if (factor.Impacto == GEnums.TipoImpacto.clima_indirectas)
				{
					CO2_Indirectas = factor.Valor;
				}
			}

			string AString = FDouble.Parse(CO2, 10) + " " + GCUnidades.GetNombreUnidad(null, idu_CO2) + " CO2e ";
			AString += "/ " + GCUnidades.GetNombreUnidad(null, idu_para) + extra;

			// Missing direct or indirect factors print as 0. The labels follow the same
			// four-language rule as the template choice.
			if (alcances)
			{
				string idioma = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();
				string Directas = "Directas";
				string Indirectas = "Indirectas";
				if (idioma != "es" && idioma != "ca" && idioma != "eu" && idioma != "gl")
				{
					Directas = "Direct";
					Indirectas = "Indirect";
				}

				AString += $"     ({Directas}: {FDouble.Parse(CO2_Directas, 10)} - {Indirectas}: {FDouble.Parse(CO2_Indirectas, 10)})";
			}

			return AString;
		}
	}
}
