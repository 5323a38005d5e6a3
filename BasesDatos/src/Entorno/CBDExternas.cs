/*
 * Resets or closes Ecoinvent databases by version, and reads or replaces composite-dataset rows in
 * SQLite while holding the database lock. GuardarCompuestos also copies its changes into the
 * in-memory dataset collection, so SetDatasetFuente must be called before saving.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BasesDatos.EF.Aire;
using DataSetsBase;
using DataSetsBase.Fuentes;
using DataSetsBase.Fuentes_Comunes;
using Microsoft.EntityFrameworkCore;
namespace BasesDatos.Entorno {
	public class CBDExternas {
		private readonly CBaseDatos bd;

		private DatasetsUsuario dsf;
		internal CBDExternas(CBaseDatos bd) {
			this.bd = bd;
		}
		internal void SetDatasetFuente(DatasetsUsuario dsf) {
			this.dsf = dsf;
		}
		/// <summary>
		/// Genera una nueva base de datos Ecoinvent. Sobren lo que habia antes
		/// </summary>
		public bool ReiniciarBD(uint version) {
			return bd.Ecoinvent.Iniciar(version);
		}
		public void CerrarBD(uint version) {
			bd.Ecoinvent.CerrarBD(version);
		}
		/// <summary>
		/// Fills dt with the ids of datasets that have no composite rows, and returns false on an
		/// exception without changing dt.
		/// </summary>
		public bool GetIdsVacios(ref List<uint> dt) {
			bd.WaitLock();
			try {
				using DBContext ctx = bd.Sqlite.GetContext();
				// Grouping by IdDataset gives each referenced id once.
				var idsEnCompuestos = ctx.DatasetsCompuestos.AsNoTracking()
					.GroupBy(y => y.IdDataset)
					.Select(g => g.First().IdDataset)
					.AsEnumerable();
				dt = [.. ctx.Datasets
						.AsNoTracking()
						.Where(x => !idsEnCompuestos.Contains(x.Id))
						.Select(x => x.Id)];
			}catch(Exception ex) {
				CSQLite.ExMsj(ex, bd);
				return false;
			}
			bd.ReleaseLock();
			return true;
		}
		public bool GuardarCompuestos(uint idBase, List<DatasetCompuesto> compuestos) {
			bd.WaitLock();
			try {
				using DBContext ctx = bd.Sqlite.GetContext();
				// The delete and insert share one transaction, so base 7 with three old rows and
				// two new ones ends with only the two.
				using var tx = ctx.Database.BeginTransaction();
				ctx.DatasetsCompuestos.Where(x => x.IdDataset == idBase).ExecuteDelete();
				ctx.DatasetsCompuestos.AddRange(compuestos);
				ctx.SaveChanges();
				tx.Commit();
				// The in-memory list changes only after the commit, so it matches the stored rows.
				dsf.Flujos.Compuestos.RemoveAll(x => x.IdDataset == idBase);
				dsf.Flujos.Compuestos.AddRange(compuestos);
			}catch(Exception ex) {
				CSQLite.ExMsj(ex, bd);
				return false;
			}
			bd.ReleaseLock();
			return true;
		}
	}
}
