/*
 * Wraps the in-memory Ecoinvent source: it keeps a shared Cache that Precargar fills and Cargar
 * tops up, and it lets callers read, filter and sort its datasets. Loading goes through
 * CFuentes_Ecoinvent, and Cargar and FiltrarYOrdenarPor lock on this instance, so those two calls
 * never overlap. Personalizar turns one Ecoinvent dataset into a new user dataset in a
 * DatasetsUsuario. It copies metadata, flows, compounds and impact factors from every method, then
 * inserts the dataset through PasarelaBD in one call. Flujos and Factores get this instance so
 * they can reach the same cache.
 */
using BDFuentes.ClasesInternas.Factores;
using BDFuentes.ClasesInternas.Flujos;
using DataSetsBase;
using DataSetsBase.Comunes.Metodos;
using DataSetsBase.Ecoinvent;
using DataSetsBase.Fuentes;
using DataSetsBase.Fuentes_Comunes;
using GEnums;
using Globales;
using PasarelaBD;
using System.Linq.Expressions;

namespace BDFuentes.ClasesInternas {
	public class CEcoinvent {
		public CFactoresEcoinvent Factores { get; private set; }
		public CFlujosEcoinvent Flujos { get; private set; }

		private readonly Cache cache = new();


		internal CEcoinvent() {
			Flujos = new CFlujosEcoinvent(this);
			Factores = new CFactoresEcoinvent(this);
		}


		public bool TieneEcoinvent() { return CFuentes_Ecoinvent.TieneEcoinvent(); }
		public bool TieneEcoinvent(uint version) { return TieneEcoinvent(version, out _); }
		public bool TieneEcoinvent(uint version, out bool online) { return CFuentes_Ecoinvent.TieneEcoinvent(version, out online); }

		public void Precargar() {
			CFuentes_Ecoinvent.Precargar(cache);

			// After the shared preload, the datasets recorded as used by ACV are loaded in full up
			// front.
			if (CACV.LeerUsadosACV(out List<ulong>? ids))
				Cargar(ids);
		}
		internal Cache GetCache() => cache;
		public List<DataSetsBase.Ecoinvent.Categoria> GetCategorias() => cache.Categorias!;
		public List<Ubicacion> GetUbicaciones() => cache.Ubicaciones!;
		public DataSetsBase.Ecoinvent.Ecoinvent GetDatos(ulong id) {
			Cargar([id]);

			return cache.Datasets[id];
		}
		public DataSetsBase.Ecoinvent.Ecoinvent GetDatosCache(ulong id) => cache.Datasets[id];
		/// <summary>
		/// An entry whose Comment is null counts as not loaded, so Cargar reloads it.
		/// </summary>
		public bool EstaEnCache(ulong id) => cache.Datasets.TryGetValue(id, out var r) && r.Comment != null;
		/// <summary>
		/// Removes the already-cached ids from the caller's list in place, so the list passed in is
		/// changed, and loads only the rest; an empty list after filtering skips the lock and the
		/// load.
		/// </summary>
		public void Cargar(List<ulong> ids) {
			//Elimina los que ya están cargados
			for (int i = ids.Count - 1; i >= 0; i--) {
				if (EstaEnCache(ids[i]))
					ids.RemoveAt(i);
			}


			if (ids.Count > 0) {
				lock (this) {
					CFuentes_Ecoinvent.Cargar(ids);
				}
			}
		}
		/// <summary>
		/// A null ordenDesc sorts ascending; the query shares the lock with Cargar so it never runs
		/// during a load.
		/// </summary>
		public List<ulong> FiltrarYOrdenarPor<TOrder>(uint version, Expression<Func<DataSetsBase.Ecoinvent.Ecoinvent, bool>> filtros,
															Expression<Func<DataSetsBase.Ecoinvent.Ecoinvent, TOrder>> forder, bool? ordenDesc = null) {
			lock (this) {
				return CFuentes_Ecoinvent.Eco_FiltrarYOrdenar(version, filtros, forder, ordenDesc ?? false);
			}
		}

		/// <summary>
		/// Returns the new user dataset id, or null if any step fails; nothing is written to the
		/// database before the final Duplicar call, so an early null leaves no partial dataset.
		/// </summary>
		public uint? Personalizar(GEnums.TipoSeccion tabla, bool soloLCI, DataSetsBase.Ecoinvent.Ecoinvent dsBase) {
			dsBase = GetDatos(dsBase.Id);//Refresca datos en caché por si no se han cargado todos


			////// OBTIENE LOS DATOS BASE, NECESARIOS ANTES DE CREAR LA TRANSACCIÓN

			List<Compuesto> compuestos = [];
			if (!Flujos.GetCompuestos(dsBase.Id, ref compuestos))
				return null;

			List<DataSetsBase.Ecoinvent.UPR> uprs = [];
			if (!soloLCI && !Flujos.GetUPRs(dsBase.Id, ref uprs))
				return null;


			//Se comprueba si está disponible para usar una id (con la configuración actual)
			if (Globales.Fuentes.GCFuentes.Usuario.GetDatasetsUsuario(out var dsu) == GEnums.ResultadoBDOnline.Error)
				return null;



			//////// CREA EL DATASET

			var nuevo = new DatasetsUsuario();

			//Siguiente id disponible
			uint id = 1;
			// Takes the lowest id not yet used by the user's datasets; with ids 1, 2 and 4 taken,
			// id is 3.
			for (; id <= uint.MaxValue; id++)
				if (!dsu.Datasets.ExisteId(id))
					break;


			//Crea el dataset
			string nombre = dsBase.Nombre;
			// Names of 255 characters or more are cut to 254; a 300-character name keeps its first
			// 254.
			if (nombre.Length + 1 > 255)
				nombre = nombre[..254];



			string version = "v." + GEnums.VersionEcoinvent.GetTxtVersion(dsBase.Id);
			// Indexed by (int)dsBase.Fuente, so that value must lie between 0 and 3.
			string[] sufijos = ["[APOS]", "[Cons.]", "[Cut.]", "[EN15804]"];
			nuevo.Datasets.Añadir(id, new Dataset() {
				Id = id,
				Tipo = GEnums.TipoFuente.Ecoinvent,
				Seccion = tabla,
				Nombre = nombre,
				Descripcion = GetDescripcion(dsBase),
				Dqr = dsBase.DQR,
				Ubicacion = dsBase.UbicacionNav!.Nombre,
				FechaInicio = dsBase.FechaInicio,
				FechaFin = dsBase.FechaFin,
				Fuente = "Ecoinvent " + version + " " + sufijos[(int)dsBase.Fuente],
				IdUnidadPara = dsBase.IdUnidadPara,
				IdUnidadPara2 = dsBase.IdUnidadPara2 == -2 ? null : dsBase.IdUnidadPara2,
				DatasetCategorias_FK = [new() {
				// The user category is found by name or created in nuevo, and its id links the new
				// dataset to it.
				IdDataset = id, IdCategoria = GenerarCategoria(dsu, nuevo, dsBase.CategoriaNav!.Nombre)
				}],
				Vehiculo_FK = tabla == GEnums.TipoSeccion.Vehiculo ? new() { Id=id, PorPasajero= dsBase.IdUnidadPara2 == -2} : null
			});



			//////// CAPA DE IMPACTOS

			//UPRs
			if (!soloLCI) {
				// With full UPRs, each Ecoinvent flow is copied and numbered from 1 within this
				// dataset.
				uint idUPR = 1;
				foreach (var upr in uprs) {
					nuevo.Flujos.UPRs.Add(new DatasetUPR() {
						Id = idUPR++,
						IdPadre = id,
						Tipo = upr.Tipo,
						IdCompuesto = upr.IdCompuesto,
						IdEcoinvent = upr.IdFlujo,
						Cantidad = (double)upr.Cantidad,
						IduCantidad = upr.IdU_Cantidad,
						IduCantidad2 = upr.IdU_Cantidad2,
						Calidad = upr.Calidad
					});
				}
			} else {
				// With soloLCI, each compound is stored as an elemental UPR instead, since no UPRs
				// were read.
				uint idUPR = 1;
				foreach (var compuesto in compuestos) {
					nuevo.Flujos.UPRs.Add(new DatasetUPR() {
						Id = idUPR++,
						IdPadre = id,
						Tipo = GEnums.TipoFlujo.Elemental,
						IdCompuesto = compuesto.IdCompuesto,
						Cantidad = (double)compuesto.Cantidad,
						IduCantidad = compuesto.IdU_Cantidad,
						Calidad = 12507
					});
				}
			}


			//Compuestos
			uint idCompuesto = 1;
			foreach (var compuesto in compuestos) {
				nuevo.Flujos.Compuestos.Add(new DatasetCompuesto() {
					Id = idCompuesto++,
					IdDataset = id,
					IdCompuesto = compuesto.IdCompuesto,
					Cantidad = (double)compuesto.Cantidad,
					IduCantidad = compuesto.IdU_Cantidad
				});
			}



			//Factores de impacto
			for (int metodo = 0; metodo < (int)GEnums.Metodos.MAXV; metodo++) {
				// CML2001_nobase is skipped; every other method up to MAXV gets one impact object
				// for this id.
				if (metodo == (int)GEnums.Metodos.CML2001_nobase) continue;

				List<CDSFactor> factores = [];
				// A failure reading the factors for any one method aborts the whole customisation.
				if (!Factores.Get(ref factores, (GEnums.Metodos)metodo, dsBase.Id))
					return null;

				//Crea
				((Dictionary<uint, object>)nuevo.GetMetodo((GEnums.Metodos)metodo)).Add(id, Activator.CreateInstance(((GEnums.Metodos)metodo).GetTipo())!);
				((IId)((Dictionary<uint, object>)nuevo.GetMetodo((GEnums.Metodos)metodo))[id]).Id = id;

				//Implementa
				foreach (var factor in factores)
					((IImpacto)((Dictionary<uint, object>)nuevo.GetMetodo((GEnums.Metodos)metodo))[id]).Set(factor.Impacto, (decimal)factor.Valor);
			}



			//////// INSERCIÓN A BBDD
			if (PasarelaBD.CFuentes.Datasets.Duplicar(nuevo))
				return id;
			return null;
		}

		/// <summary>
		/// Builds the description as titled sections, each added only when its field is not null;
		/// the dates give "start .. end", "start .. " or ".. end" depending on which are set.
		/// </summary>
		private static string GetDescripcion(DataSetsBase.Ecoinvent.Ecoinvent dsBase) {
			string res = "";

			if (dsBase.Comment != null)
				res += "General comment" + "\n" + "\n" + dsBase.Comment + "\n";


			string? date = null;
			if (dsBase.FechaInicio != null)
				date = $"{dsBase.FechaInicio:d} .. ";
			if (dsBase.FechaFin != null)
				date = (dsBase.FechaInicio == null ? ".. " : date) + dsBase.FechaFin?.ToShortDateString();

			if (date != null) {
				string def = "";
				if (dsBase.TimePeriod != null)
					def = "\\n" + dsBase.TimePeriod;

				res += "Time period" + "\n" + "\n" + date + def + "\n";
			}

			if (dsBase.Technology != null)
				res += "Technology" + "\n" + "\n" + dsBase.Technology + "\n";

			if (dsBase.ActivityStart != null)
				res += "Included activities starts" + "\n" + "\n" + dsBase.ActivityStart + "\n";
			if (dsBase.ActivityEnd != null)
				res += "Included activities ends" + "\n" + "\n" + dsBase.ActivityEnd + "\n";

			if (dsBase.Synonyms != null)
				res += "Synonyms" + "\n" + "\n" + dsBase.Synonyms.Replace("; ", "; ") + "\n";

			if (dsBase.ProductoInfo != null)
				res += "Product information" + "\n" + "\n" + dsBase.ProductoInfo + "\n";

			if (dsBase.Geography != null)
				res += "Geography comment" + "\n" + "\n" + dsBase.Geography + "\n";

			if (dsBase.Allocation != null)
				res += "Allocation" + "\n" + "\n" + dsBase.Allocation + "\n";

			if (dsBase.SamplingProcedure != null)
				res += "Sampling procedure" + "\n" + "\n" + dsBase.SamplingProcedure + "\n";

			if (dsBase.Extrapolations != null)
				res += "Extrapolations" + "\n" + "\n" + dsBase.Extrapolations + "\n";

			return res;
		}

		/// <summary>
		/// Reuses an existing user category with a matching name; otherwise it adds one to nuevo
		/// with the lowest free id in dsu. Only dsu is checked for free ids, not categories already
		/// added to nuevo.
		/// </summary>
		private static ushort GenerarCategoria(DatasetsUsuario dsu, DatasetsUsuario nuevo, string categoria) {
			var cat = dsu.Categorias.Select(x => x.Value)
										 .FirstOrDefault(x => x.Nombre.EsIgual(categoria));

			if (cat == null) {
				//Siguiente id disponible
				ushort catId = 1;
				for (; catId <= ushort.MaxValue; catId++)
					if (!dsu.Categorias.ExisteId(catId))
						break;


				cat = new DataSetsBase.Fuentes.Categoria() { Id = catId, Nombre = categoria };
				nuevo.Categorias.Añadir(catId, cat);
			}

			return cat.Id;
		}
	}
}
