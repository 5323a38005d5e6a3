/*
 * Holds the user's flow datasets, compound entries and UPR entries, in a shared in-memory set that
 * SetDatasetFuente supplies; it must be called before the other methods, since they all read it.
 * IniciarCache fills both lists from the online service or the local SQLite context while holding
 * the database lock. Guardar replaces entries by id, either in a passed EF context or in that
 * cache. BorrarCache drops cached entries for given parent ids.
 */
namespace BasesDatos.Fuentes {
	internal class CFlujos(CBaseDatos bd) {
		#region Var
		private readonly CBaseDatos bd = bd;
		private DataSetsBase.DatasetsUsuario dsf;
		#endregion

		#region Generales
		internal void SetDatasetFuente(DataSetsBase.DatasetsUsuario dsf) {
			this.dsf = dsf;
		}
		#endregion
		#region Cache
		/// <summary>
		/// Returns false when the online call yields nothing or an exception occurs; on the normal
		/// path the lock taken here is released just before returning.
		/// </summary>
		public bool IniciarCache() {
			bool ok = false;
			bd.WaitLock();
			try {
				if (bd.EsOnline()) {
					if (bd.Online.Get("CFlujosIniciarCache", out DataSetsBase.DatasetsUsuario v)) {
						dsf.Flujos.Compuestos = v.Flujos.Compuestos;
						dsf.Flujos.UPRs = v.Flujos.UPRs;
						ok = true;
					}
				} else {
					using BasesDatos.EF.Aire.DBContext ctx = bd.Sqlite.GetContext();
					dsf.Flujos.Compuestos = [.. ctx.DatasetsCompuestos.AsNoTracking()];
					dsf.Flujos.UPRs = [.. ctx.DatasetsUPRs.AsNoTracking()];
					ok = true;
				}
			} catch (Exception ex) {
				// On an exception CSQLite.ExMsj releases the lock before the message is shown.
				CSQLite.ExMsj(ex, bd);
				return false;
			}
			bd.ReleaseLock();
			return ok;
		}
		#endregion
		#region Guardar
		internal void Guardar(DataSetsBase.DatasetsUsuario datosNuevos, BasesDatos.EF.Aire.DBContext ctx = null) {
			// Preparar
			List<uint> idsUPR = datosNuevos.OnlineCambios.UPRs ?? [];
			List<uint> idsCompuestos = datosNuevos.OnlineCambios.CompuestosYFactores ?? [];
			// Guardar
			if (ctx != null) {
				// Borrar
				ctx.DatasetsCompuestos.Where(x => idsCompuestos.Contains(x.IdDataset)).ExecuteDelete();
				ctx.DatasetsUPRs.Where(x => idsUPR.Contains(x.IdPadre)).ExecuteDelete();
				// Añadir
				ctx.DatasetsCompuestos.AddRange(datosNuevos.Flujos.Compuestos);
				ctx.DatasetsUPRs.AddRange(datosNuevos.Flujos.UPRs);
			} else {
				// Borrar
				dsf.Flujos.Compuestos.RemoveAll(x => idsCompuestos.Contains(x.IdDataset));
				dsf.Flujos.UPRs.RemoveAll(x => idsUPR.Contains(x.IdPadre));
				// Añadir
				dsf.Flujos.Compuestos.AddRange(datosNuevos.Flujos.Compuestos);
				dsf.Flujos.UPRs.AddRange(datosNuevos.Flujos.UPRs);
			}
		}
		/// <summary>
		/// Matches compounds by IdDataset and UPRs by IdPadre, the same keys Guardar uses.
		/// </summary>
		internal void BorrarCache(List<uint> idsDatasetPadre) {
			// Borrar
			dsf.Flujos.UPRs.RemoveAll(x => idsDatasetPadre.Contains(x.IdPadre));
			dsf.Flujos.Compuestos.RemoveAll(x => idsDatasetPadre.Contains(x.IdDataset));
		}
		#endregion
	}
}
