/*
 * Writes back each element's non-empty FlujoEcoinventFK and FlujoEcoinventAgregadoFK lists as
 * updates, saving after each list, all inside one database transaction that is committed only
 * after every element has been processed.
 */
namespace API_3_19_0_7.BasesDatos.Entorno;
using DataSetsBase.ACV;
internal partial class CEntorno {
	public async Task ActualizarEcoinvent(DatasetACV acv) {
		await ctx.Database.BeginTransactionAsync();
		foreach (Elemento el in acv.Elementos) {
			if (el.FlujoEcoinventFK is not null
				&& el.FlujoEcoinventFK.Count != 0) {
				ctx.FlujosEcoinvent.UpdateRange(el.FlujoEcoinventFK);
				await ctx.SaveChangesAsync();
			}
			if (el.FlujoEcoinventAgregadoFK is not null
				&& el.FlujoEcoinventAgregadoFK.Count != 0) {
				ctx.FlujosEcoinventAgregados.UpdateRange(el.FlujoEcoinventAgregadoFK);
				await ctx.SaveChangesAsync();
			}
		}
		await ctx.Database.CommitTransactionAsync();
	}
}
