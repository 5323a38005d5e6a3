using BasesDatos.EF.Aire;
using DataSetsBase.Fuentes;
using Microsoft.EntityFrameworkCore;

namespace BasesDatos.Fuentes {
	/// <summary>
	/// Renaming a category, source or location of the user's datasets. The cache is read again
	/// once the file holds the change.
	/// </summary>
	internal partial class CFuentes {
		/// <summary>
		/// The datasets of the old category pass to the new name; when a category of that name
		/// exists already they join it, and the old one goes.
		/// </summary>
		public bool RenombrarCategoria(string antiguo, string nuevo) {
			return Renombrar("CFuentesRenombrarCategoria", antiguo, nuevo, c => {
				var catDb = c.DatasetsCategorias.AsNoTracking().FirstOrDefault(x => x.Nombre == antiguo);
				if (catDb == null)
					return;
				var cat = c.DatasetsCategorias.AsNoTracking().FirstOrDefault(x => x.Nombre == nuevo);
				// The same category (the name compares without case): nothing to change.
				if (cat?.Id == catDb.Id)
					return;
				if (cat == null) {
					// The lowest free id, e.g. with 1, 2 and 4 in use the new category gets 3.
					ushort id = 1;
					var ids = c.DatasetsCategorias.AsNoTracking().Select(x => x.Id).ToList();
					while (ids.Contains(id))
						id++;
					cat = new Categoria { Id = id, Nombre = nuevo };
					c.DatasetsCategorias.Add(cat);
					c.SaveChanges();
				}
				var idsDatasets = c.DatasetsDSsCategorias.AsNoTracking().Where(x => x.IdCategoria == catDb.Id).Select(x => x.IdDataset).ToList();
				var yaEnNueva = c.DatasetsDSsCategorias.AsNoTracking().Where(x => x.IdCategoria == cat.Id).Select(x => x.IdDataset).ToList();
				foreach (var idDataset in idsDatasets.Where(x => !yaEnNueva.Contains(x)))
					c.DatasetsDSsCategorias.Add(new DatasetCategoria { IdDataset = idDataset, IdCategoria = cat.Id });
				c.SaveChanges();
				c.DatasetsDSsCategorias.Where(x => x.IdCategoria == catDb.Id).ExecuteDelete();
				c.DatasetsCategorias.Where(x => x.Id == catDb.Id).ExecuteDelete();
			});
		}

		/// <summary>
		/// A dataset keeps its source when one of the same name already has the new source, or
		/// when a dataset is named as the new source.
		/// </summary>
		public bool RenombrarFuente(string antiguo, string nuevo) {
			return Renombrar("CFuentesRenombrarFuente", antiguo, nuevo, c => {
				foreach (var ds in c.Datasets.Where(x => x.Fuente == antiguo).ToList()) {
					if (c.Datasets.AsNoTracking().Any(x => x.Fuente == nuevo && x.Nombre == ds.Nombre))
						continue;
					if (c.Datasets.AsNoTracking().Any(x => x.Nombre == nuevo))
						continue;
					ds.Fuente = nuevo;
					c.SaveChanges();
				}
			});
		}

		/// <summary>
		/// As RenombrarFuente, where the same name and source under the new location is what
		/// keeps a dataset where it is.
		/// </summary>
		public bool RenombrarUbicacion(string antiguo, string nuevo) {
			return Renombrar("CFuentesRenombrarUbicacion", antiguo, nuevo, c => {
				foreach (var ds in c.Datasets.Where(x => x.Ubicacion == antiguo).ToList()) {
					if (c.Datasets.AsNoTracking().Any(x => x.Ubicacion == nuevo && x.Nombre == ds.Nombre && x.Fuente == ds.Fuente))
						continue;
					if (c.Datasets.AsNoTracking().Any(x => x.Nombre == nuevo))
						continue;
					ds.Ubicacion = nuevo;
					c.SaveChanges();
				}
			});
		}

		bool Renombrar(string funcionOnline, string antiguo, string nuevo, Action<DBContext> local) {
			bool ok = false;
			bd.WaitLock();
			try {
				if (bd.EsOnline()) {
					ok = bd.Online.Put(funcionOnline, antiguo, nuevo);
				} else
					using (var c = bd.Sqlite.GetContext()) {
						c.Database.BeginTransaction();
						local(c);
						c.Database.CommitTransaction();
						ok = true;
					}
			} catch (Exception ex) {
				CSQLite.ExMsj(ex, bd);
				return false;
			}
			bd.ReleaseLock();
			return ok && IniciarCache();
		}
	}
}
