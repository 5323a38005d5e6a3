namespace API_3_19_0_7.BasesDatos.Entorno;
using DataSetsBase.ACV;
internal partial class CEntorno {
	/// <summary>
	/// Studies made hidden and marked Importar (new, copies, versions, imports) become listed studies.
	/// </summary>
	public async Task Activar(List<ushort> ids) =>
		await ctx.Entornos.Where(x => ids.Contains(x.Id))
			.ExecuteUpdateAsync(s => s.SetProperty(x => x.Visible, true).SetProperty(x => x.Importar, false));

	/// <summary>
	/// Deletes the given studies still marked Importar; with null, every study so marked.
	/// </summary>
	public async Task CancelarEntornosImportadosConError(IList<ushort>? ids) {
		if (ids is null)
			await ctx.Entornos.Where(x => x.Importar).ExecuteDeleteAsync();
		else
			await ctx.Entornos.Where(x => x.Importar && ids.Contains(x.Id)).ExecuteDeleteAsync();
	}

	/// <summary>
	/// Deletes a study; the rows that hang from it go with it.
	/// </summary>
	public async Task<bool> SQLBorrar(ushort id) {
		await ctx.Entornos.Where(x => x.Id == id).ExecuteDeleteAsync();
		return true;
	}

	public async Task ConvertirAHC(ushort id) =>
		await ctx.Entornos.Where(x => x.Id == id)
			.ExecuteUpdateAsync(s => s.SetProperty(x => x.HuellaDeCarbono, true).SetProperty(x => x.FechaModificacion, DateTime.Now));

	public async Task ConvertirAV0(ushort id) =>
		await ctx.Entornos.Where(x => x.Id == id)
			.ExecuteUpdateAsync(s => s.SetProperty(x => x.Version, (byte)0).SetProperty(x => x.IdEntornoBase, (ushort?)null));

	/// <summary>
	/// Fills idNuevo, made by SQLNuevo, with a copy of idBase under its own name: version 0 with no
	/// base study, hidden and marked Importar until Activar.
	/// </summary>
	public async Task CrearCopia(ushort idBase, ushort idNuevo, string nombre) {
		await ctx.Database.BeginTransactionAsync();
		await CopiarACV(ctx, idBase, idNuevo);
		await ctx.Entornos.Where(x => x.Id == idNuevo).ExecuteUpdateAsync(s => s
			.SetProperty(x => x.Nombre, nombre).SetProperty(x => x.IdEntornoBase, (ushort?)null).SetProperty(x => x.Version, (byte)0)
			.SetProperty(x => x.Visible, false).SetProperty(x => x.Importar, true));
		await ctx.Database.CommitTransactionAsync();
	}

	/// <summary>
	/// Fills idNuevo, made by SQLNuevo, with a copy of idBase as the next version of the same base
	/// study, hidden and marked Importar until Activar.
	/// </summary>
	public async Task CrearVersion(ushort idBase, ushort idNuevo) {
		await ctx.Database.BeginTransactionAsync();
		Entorno origen = await ctx.Entornos.AsNoTracking().FirstAsync(x => x.Id == idBase);
		ushort idRaiz = origen.IdEntornoBase ?? origen.Id;
		byte version = (byte)(await ctx.Entornos.AsNoTracking().Where(x => x.Id == idRaiz || x.IdEntornoBase == idRaiz).MaxAsync(x => x.Version) + 1);
		await CopiarACV(ctx, idBase, idNuevo);
		await ctx.Entornos.Where(x => x.Id == idNuevo).ExecuteUpdateAsync(s => s
			.SetProperty(x => x.IdEntornoBase, idRaiz).SetProperty(x => x.Version, version)
			.SetProperty(x => x.Visible, false).SetProperty(x => x.Importar, true));
		await ctx.Database.CommitTransactionAsync();
	}
}
