/*
 * Inserts a whole imported dataset inside one transaction: the Entorno goes first through
 * CDatasetAire, then calculations, then drawings and elements together, then relations, saving
 * after each group in that order before committing.
 */
namespace API_3_19_0_7.BasesDatos.Entorno;
using ACV;
internal partial class CEntorno {
	public async Task Importar(DatasetACV da) {
		await ctx.Database.BeginTransactionAsync();
		await CDatasetAire.GuardarElementoEntornoTrans(ctx, da.Entorno!);
		ctx.Calculos.AddRange(da.Calculos.Select(x => x.Value));
		await ctx.SaveChangesAsync();
		ctx.Dibujos.AddRange(da.Dibujos);
		ctx.Elementos.AddRange(da.Elementos);
		await ctx.SaveChangesAsync();
		ctx.Relaciones.AddRange(da.Relaciones);
		await ctx.SaveChangesAsync();
		await ctx.Database.CommitTransactionAsync();
	}
}
