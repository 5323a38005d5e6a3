/*
 * Holds one handler object for each data source: the user's own datasets, ELCD, Ecoinvent,
 * Plastics Europe, World Steel, SytaLia and Fantasmas. CFuentes.Iniciar starts them in a fixed
 * order and stops at the first failure. It then loads the user dataset, factor and flow caches
 * and, when the licence allows, preloads Ecoinvent. CFantasmas merges Fantasma records from three
 * in-memory databases into one table keyed by id. CFuentes also serves the user datasets through a
 * short burst cache, so calls that come close together do not each read the database.
 */
using BDFuentes.BDEnMemoria.ELCD.Modelo;
using GMsj;
using System.Windows;
using PasarelaBD;
using Traductor;

namespace BDFuentes.ClasesInternas {
	public class CExportados : IDisposable {
		public CFuentes Usuario;
		public CELCD ELCD;
		public CEcoinvent Ecoinvent;
		public CPlasticsEurope PlasticsEurope;
		public CWorldSteel WorldSteel;
		public CSytaLia SytaLia;
		public CFantasmas Fantasmas;




		#region Constructor & Dispose

		private bool disposedValue;
		internal CExportados() {
			Usuario = new();
			ELCD = new();
			WorldSteel = new();
			PlasticsEurope = new();
			SytaLia = new();
			Fantasmas = new();
			Ecoinvent = new();
		}

		#region Dispose
		/// <summary>
		/// Each disposable handler is disposed and its field set to null; Ecoinvent is only
		/// dropped, as CEcoinvent does not implement IDisposable.
		/// </summary>
		protected virtual void Dispose(bool disposing) {
			if (!disposedValue) {
				if (disposing) {
					PlasticsEurope.Dispose();
					PlasticsEurope = null!;

					WorldSteel.Dispose();
					WorldSteel = null!;

					ELCD.Dispose();
					ELCD = null!;


					SytaLia.Dispose();
					SytaLia = null!;

					Fantasmas.Dispose();
					Fantasmas = null!;

					Ecoinvent = null!;

					Usuario.Dispose();
					Usuario = null!;
				}
			}
			disposedValue = true;
		}
		public void Dispose() {
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}
		#endregion

		#endregion
	}

	public class CFantasmas : IDisposable {
		public Dictionary<ushort, Fantasma> GetTabla { get; private set; }


		#region Constructor & Dispose

		private bool disposedValue;
		internal CFantasmas() { }

		#region Dispose
		protected virtual void Dispose(bool disposing) {
			if (!disposedValue) {
				if (disposing) {
					if (GetTabla != null) {
						GetTabla.Clear();
						GetTabla = null!;
					}
				}
			}
			disposedValue = true;
		}
		public void Dispose() {
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}
		#endregion

		#endregion





		/// <summary>
		/// Reads from elcd, then worldsteel, then plasticseurope; on any exception it shows the
		/// message, returns false and leaves GetTabla as it was.
		/// </summary>
		internal bool IniciarDS() {
			List<Fantasma> res = [];
			try {
				using (var db = new BDFuentes.BDEnMemoria.ELCD.DBContext("elcd"))
					db.CargarFantasmas(res);

				using (var db = new BDFuentes.BDEnMemoria.ELCD.DBContext("worldsteel"))
					db.CargarFantasmas(res);

				using (var db = new BDFuentes.BDEnMemoria.ELCD.DBContext("plasticseurope"))
					db.CargarFantasmas(res);

				// DistinctBy keeps the first record for each Id, so an id found in ELCD wins over
				// the same id from a later database.
				GetTabla = res.DistinctBy(x => x.Id).OrderBy(x => x.Nombre).ToDictionary(x => x.Id, x => x);
				return true;
			} catch (Exception ex) {
				MsgBox.Ver(ex.Message, "Air.e", MessageBoxButton.OK, MessageBoxImage.Warning);
			}

			return false;
		}
	}

	public class CFuentes : IDisposable {
		internal Factores.CFactores Factores { get; private set; }
		public Flujos.CFlujos Flujos { get; private set; }
		public CDatasetUsuario Datasets { get; private set; }

		/// <summary>
		/// Filled in place by PasarelaBD.CFuentes.IniciarCache and returned by the getters;
		/// GetDatasetsUsuario hands out this same object rather than a copy.
		/// </summary>
		private DataSetsBase.DatasetsUsuario cache = new();
		private bool getDsuEnbloque;
		private readonly System.Diagnostics.Stopwatch timeoutDSU = new();
		/// <summary>
		/// Burst window in milliseconds; it is set again after each read that does not fail.
		/// </summary>
		private int timeoutBloque = 500;


		#region Constructor & Dispose

		private bool disposedValue;
		internal CFuentes() {
			Factores = new(this);
			Flujos = new(this);
			Datasets = new(this);
		}

		#region Dispose
		protected virtual void Dispose(bool disposing) {
			if (!disposedValue) {
				if (disposing) {
					Factores = null!;
					Flujos = null!;
				}

				// The cache is dropped even when Dispose is not called with disposing set.
				cache = null!;
			}
			disposedValue = true;
		}
		public void Dispose() {
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}
		#endregion

		#endregion




		/// <summary>
		/// Each step returns false at once on failure, so later sources are never started after an
		/// earlier one fails.
		/// </summary>
		internal bool Iniciar(IProgress<string>? ActualizarPrecarga, bool comprobarFactores, bool forzarComprobar) {
			if (ActualizarPrecarga != null) ActualizarPrecarga.Report($"{ResC.Cadena("Loading database")}ELCD");
			if (!Globales.Fuentes.GCFuentes.ELCD.IniciarDS())
				return false;

			if (ActualizarPrecarga != null) ActualizarPrecarga.Report($"{ResC.Cadena("Loading database")}World Steel");
			if (!Globales.Fuentes.GCFuentes.WorldSteel.IniciarDS())
				return false;

			if (ActualizarPrecarga != null) ActualizarPrecarga.Report($"{ResC.Cadena("Loading database")}Plastics Europe");
			if (!Globales.Fuentes.GCFuentes.PlasticsEurope.IniciarDS())
				return false;

			if (ActualizarPrecarga != null) ActualizarPrecarga.Report($"{ResC.Cadena("Loading database")}SytaLia");
			if (!Globales.Fuentes.GCFuentes.SytaLia.IniciarDS())
				return false;

			if (!Globales.Fuentes.GCFuentes.Fantasmas.IniciarDS())
				return false;


			//Limpia entornos importandose al iniciar
			if (forzarComprobar || (!CEstado.EsSQLServer() && comprobarFactores))
				if (!CEntornos.CancelarEntornosImportadosConError(null))
					return false;


			if (ActualizarPrecarga != null) ActualizarPrecarga.Report($"{ResC.Cadena("Loading database")} DATASETS");
			// cache is passed by ref, so the initialisation may replace the object the getters
			// return.
			if (!PasarelaBD.CFuentes.IniciarCache(ref cache))
				return false;


			if (ActualizarPrecarga != null) ActualizarPrecarga.Report($"{ResC.Cadena("Loading database")} DATASETS IMPACTS");
			if (!PasarelaBD.CFuentes.Factores.IniciarCache() ||
				!PasarelaBD.CFuentes.Flujos.IniciarCache())
				return false;


			//Carga Ecoinvent (en memoria)
			if (Globales.Sesion.GCSesion.LicenciaConEcoinvent()) {
				if (ActualizarPrecarga != null) ActualizarPrecarga.Report($"{ResC.Cadena("Loading database")}ECOINVENT");
				Globales.Fuentes.GCFuentes.Ecoinvent.Precargar();
			}


			// Only non-SQL Server databases are vacuumed at the end of startup.
			if (!CEstado.EsSQLServer())
				CEstado.Vacuum();
			return true;
		}

		/// <summary>
		/// Burst cache: a call within timeoutBloque ms of the previous one returns the cached data
		/// without reading the database, and each hit extends the window. A failed read ends the
		/// burst, so the next call reads again.
		/// </summary>
		public GEnums.ResultadoBDOnline GetDatasetsUsuario(out DataSetsBase.DatasetsUsuario dsu) {
			//Carga decisión
			if (getDsuEnbloque) {
				timeoutDSU.Stop();
				if (timeoutDSU.ElapsedMilliseconds < timeoutBloque) {
					timeoutDSU.Restart();
					dsu = cache;//En el tiempo de carga en bloque obtiene los últimos datos de su cache (sin leer de BBDD)

					return GEnums.ResultadoBDOnline.OkSinCambios;
				} else {
					getDsuEnbloque = false;//Se acabó la carga en bloque
				}
			} else {
				// The first call of a burst still reads the database below; only calls after it
				// inside the window get the cached data.
				timeoutDSU.Restart();
				getDsuEnbloque = true;//Inicia carga en bloque
			}


			//Lee la BBDD
			var inicio = DateTime.Now;
			var r = PasarelaBD.CFuentes.LeerDatasetsUsuario();
			// The window is three times the last read time that did not fail; a 120 ms read gives
			// 360 ms. It starts at 500 ms before any read.
			if (r == GEnums.ResultadoBDOnline.Error)
				getDsuEnbloque = false;//Sin conexión se acaba la carga en bloque
			else
				timeoutBloque = (int)(DateTime.Now - inicio).TotalMilliseconds * 3;
			// On Error the out value is null, so callers must check the result before using dsu.
			dsu = r == GEnums.ResultadoBDOnline.Error ? null! : cache;
			return r;
		}

		/// <summary>
		/// Returns whatever the last load left in the cache, with no database read and no burst
		/// timing.
		/// </summary>
		public DataSetsBase.DatasetsUsuario GetDatasetsYCategoriasSinRefresco() => cache;
		internal DataSetsBase.DatasetsUsuario GetCache() => cache;
	}
}
