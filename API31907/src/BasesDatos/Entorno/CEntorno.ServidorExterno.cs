/*
 * Data access for Entorno records through the context captured by the primary constructor, plus
 * static helpers that take their dependencies as arguments. Bloquear and Desbloquear record which
 * connected user holds an Entorno, in the session store's per-domain user list, and always run
 * under that domain's connection lock. The read methods use untracked queries. SQLCargar gathers
 * every row that belongs to one Entorno into a DTO. SQLNuevo creates a hidden Entorno under the
 * lowest free Id, and CopiarACV overwrites one existing Entorno with another's data and then
 * re-adds all of the source's child rows under the new Id.
 */
namespace API_3_19_0_7.BasesDatos.Entorno;
using DataSetsBase.ACV;
internal partial class CEntorno(DBContextCifradoOnline ctx) {
	/// <summary>
	/// Returns "" when idUsuario ends up holding idEntorno, whether newly or already. When another
	/// user holds it, returns that user's Login, or the translated "Deleted user" if that Id is no
	/// longer in Usuarios.
	/// </summary>
	public async Task<string> Bloquear(ushort idEntorno, byte espera, ushort idUsuario, string dominio, string idioma, ISesiones ctxSesion) {
		await ctxSesion.GetLockConexionesAsync(dominio);
		// Finds any connected user in the domain whose ACVs list already contains this Entorno,
		// whoever that user is.
		UsuarioConectado? usr = ctxSesion.GetUsuariosConectados(dominio).FirstOrDefault(x => x.ACVs.Contains(idEntorno));
		if (usr is null) {
			// First throws when idUsuario is not among the connected users. The catch releases the
			// domain lock before rethrowing so that the lock is not left held.
			try {
				ctxSesion.GetUsuariosConectados(dominio).First(x => x.IdUsuario == idUsuario).ACVs.Add(idEntorno);
			} catch {
				ctxSesion.SoltarLockConexiones(dominio);
				throw;
			}
		}
		else if (usr.IdUsuario != idUsuario) {
			// The projection reads only Id and Login, not the whole user row.
			var user = await ctx.Usuarios.Select(x => new { x.Id, x.Login }).FirstOrDefaultAsync(x => x.Id == usr.IdUsuario);
			string usuario = user is null ? CTraducir.Get(idioma, "Deleted user") : user.Login;
			// The lock is released before the early return as well, so every path out of the
			// method frees it.
			ctxSesion.SoltarLockConexiones(dominio);
			return usuario;
		}
		ctxSesion.SoltarLockConexiones(dominio);
		return "";
	}

	/// <summary>
	/// Removes idEntorno from whichever connected user holds it, without checking who is calling.
	/// Nothing happens if no user holds it.
	/// </summary>
	public static async Task Desbloquear(ushort idEntorno, string dominio, ISesiones ctxSesion) {
		await ctxSesion.GetLockConexionesAsync(dominio);
		ctxSesion.GetUsuariosConectados(dominio).FirstOrDefault(x => x.ACVs.Contains(idEntorno))?.ACVs.Remove(idEntorno);
		ctxSesion.SoltarLockConexiones(dominio);
	}

	/// <summary>
	/// Entornos are ordered by base, then Version, then Nombre, with their labels loaded through
	/// the link rows. When soloVisibles is false the Visible filter is left out.
	/// </summary>
	public async Task<List<Entorno>> LeerLista(bool soloVisibles) => soloVisibles == true ? await ctx.Entornos
		.AsNoTracking().Where(x => x.Visible == true).OrderBy(x => x.IdEntornoBase).ThenBy(x => x.Version).ThenBy(x => x.Nombre)
		.Include(x => x.EntornoACVEtiquetaFK).ThenInclude(y => y.EtiquetaNav).ToListAsync()
		: await ctx.Entornos.AsNoTracking().OrderBy(x => x.IdEntornoBase).ThenBy(x => x.Version).ThenBy(x => x.Nombre)
		.Include(x => x.EntornoACVEtiquetaFK).ThenInclude(y => y.EtiquetaNav).ToListAsync();

	public async Task<List<Etiqueta>> LeerEtiquetas() => await ctx.EntornoEtiquetas.AsNoTracking().OrderBy(x => x.Nombre).ToListAsync();

	/// <summary>
	/// Returns false when another label's name matches nombreNuevo under EsIgual. For example,
	/// renaming label 3 to a name that label 5 already has gives false. On success it saves and
	/// commits.
	/// </summary>
	public async Task<bool> RenombrarEtiqueta(ushort id, string nombreNuevo) {
		await ctx.Database.BeginTransactionAsync();
		Etiqueta? etAntigua = await ctx.EntornoEtiquetas.FirstAsync(x => x.Id == id);
		if (etAntigua is null) return false;
		// Names are streamed and compared one by one with EsIgual rather than filtered in SQL, and
		// label id itself is excluded, so keeping the current name is allowed.
		await foreach (string nombre in ctx.EntornoEtiquetas.AsNoTracking().Where(x => x.Id != id).Select(x => x.Nombre).AsAsyncEnumerable())
			if (nombre.EsIgual(nombreNuevo)) return false;
		etAntigua.Nombre = nombreNuevo;
		ctx.EntornoEtiquetas.Update(etAntigua);
		await ctx.SaveChangesAsync();
		await ctx.Database.CommitTransactionAsync();
		return true;
	}

	/// <summary>
	/// First throws if idEntorno does not exist. Every child collection is then filled by a
	/// separate query filtered on IdEntorno.
	/// </summary>
	public async Task<DtoDatasetACV> SQLCargar(ushort idEntorno) {
		DtoDatasetACV dtoDs = new() {
			ACV = new()
		};
		dtoDs.ACV.Entorno = ctx.Entornos.AsNoTracking().Include(da => da.EntornoDocumentoAdjuntoFK).Include(x => x.EntornoACVEtiquetaFK).ThenInclude(y => y.EtiquetaNav).First(x => x.Id == idEntorno);
		dtoDs.ACV.Entorno.UnidadUsuarioFK = await ctx.UnidadesUsuario.AsNoTracking().Where(x => x.IdEntorno == idEntorno).ToListAsync();
		dtoDs.ACV.Entorno.EquivalenciaUnidadFK = await ctx.EquivalenciasUnidades.AsNoTracking().Where(x => x.IdEntorno == idEntorno).ToListAsync();
		// Calculations are keyed by their Id before being passed to Set.
		dtoDs.ACV.Calculos.Set(await ctx.Calculos.AsNoTracking().Where(x => x.IdEntorno == idEntorno).ToDictionaryAsync(k => k.Id, v => v));
		dtoDs.ACV.Entorno.EtapaFK = await ctx.Etapas.AsNoTracking().Where(x => x.IdEntorno == idEntorno).ToListAsync();
		dtoDs.ACV.Entorno.NormalizacionFK = await ctx.Normalizaciones.AsNoTracking().Where(x => x.IdEntorno == idEntorno).ToListAsync();
		dtoDs.ACV.Entorno.PonderacionFK = await ctx.Ponderaciones.AsNoTracking().Where(x => x.IdEntorno == idEntorno).ToListAsync();
		dtoDs.ACV.Dibujos = await ctx.Dibujos.AsNoTracking().Where(x => x.IdEntorno == idEntorno).ToListAsync();
		dtoDs.ACV.Elementos = await ctx.Elementos.AsNoTracking().Include(d => d.DocumentoAdjuntoFK).Include(c => c.CoproductoFK).Include(s => s.SubentornoFK).Where(x => x.IdEntorno == idEntorno).ToListAsync();
		dtoDs.ACV.Relaciones = await ctx.Relaciones.AsNoTracking().Where(x => x.IdEntorno == idEntorno).ToListAsync();
		dtoDs.FlujosDatasets = await ctx.FlujosDatasets.AsNoTracking().Include(a => a.AlmacenFK).Include(e => e.EnergiaFK).Include(c => c.CombustibleFK).Include(v => v.VehiculoFK).Where(x => x.IdEntorno == idEntorno).ToListAsync();
		dtoDs.FlujosElementales = await ctx.FlujosElementales.AsNoTracking().Where(x => x.IdEntorno == idEntorno).ToListAsync();
		dtoDs.FlujosEcoinvent = await ctx.FlujosEcoinvent.AsNoTracking().Where(x => x.IdEntorno == idEntorno).ToListAsync();
		dtoDs.FlujosEcoinventAgregados = await ctx.FlujosEcoinventAgregados.AsNoTracking().Where(x => x.IdEntorno == idEntorno).ToListAsync();
		return dtoDs;
	}

	/// <summary>
	/// Picks the smallest unused Id starting at 1. With existing Ids 1, 2, 4 the counter becomes 2,
	/// then 3, and 4 &gt; 3 stops the loop, so it returns 3. With 1, 2, 3 it returns 4, and with no
	/// rows it returns 1.
	/// </summary>
	public async Task<ushort> SQLNuevo(bool hc, string idioma) {
		await ctx.Database.BeginTransactionAsync();
		// Ascending order is required: the gap scan below only works on sorted Ids.
		ushort[] entornos = await ctx.Entornos.AsNoTracking().OrderBy(x => x.Id).Select(x => x.Id).ToArrayAsync();
		ushort nueva = 1;
		foreach (ushort item in entornos) {
			if (item > nueva) break;
			++nueva;
		}
		// The new Entorno starts hidden at Version 0 with an empty UnidadFuncional and one default
		// unit equivalence.
		ctx.Entornos.Add(new Entorno {
			Id = nueva,
			IdEntornoBase = null,
			Nombre = $"{CTraducir.Get(idioma, "New life cycle")} {nueva}",
			FechaACV = DateTime.Now,
			FechaModificacion = DateTime.Now,
			Version = 0,
			Importar = true,
			Visible = false,
			HuellaDeCarbono = hc,
			UnidadFuncional = "",
			EquivalenciaUnidadFK = [new() {
				IdEntorno = nueva,
				Cantidad = 1,
				IduCantidad = -1,
				UnidadesFuncionales = 1
			}]
		});
		await ctx.SaveChangesAsync();
		await ctx.Database.CommitTransactionAsync();

		return nueva;
	}

	/// <summary>
	/// Opens no transaction of its own, so each SaveChangesAsync below is saved separately unless
	/// the caller has opened one.
	/// </summary>
	static async Task CopiarACV(DBContextCifradoOnline ctx, ushort idBase, ushort idNuevo) {
		Entorno etn = await ctx.Entornos.AsNoTracking().FirstAsync(x => x.Id == idBase);
		etn.Id = idNuevo;
		// Marking the copy Modified with Id set to idNuevo makes SaveChanges update row idNuevo
		// with the base's values, so that row must already exist.
		ctx.Entornos.Entry(etn).State = EntityState.Modified;
		etn.FechaModificacion = DateTime.Now;
		await ctx.SaveChangesAsync();
		// Detached so that the context stops tracking this Entorno object.
		ctx.Entry(etn).State = EntityState.Detached;
		// Every child table is handled the same way: base rows are read untracked, their IdEntorno
		// is changed to idNuevo, they are added as new rows, and they are saved before the next
		// table.
		await foreach (EntornoDocumentoAdjunto item in ctx.EntornoDocumentosAdjuntos.AsNoTracking().Where(x => x.IdEntorno == idBase).AsAsyncEnumerable()) {
			item.IdEntorno = idNuevo;
			ctx.EntornoDocumentosAdjuntos.Add(item);
		}
		await ctx.SaveChangesAsync();
		await foreach (Entorno2Etiqueta item in ctx.Entornos2Etiquetas.AsNoTracking().Where(x => x.IdEntorno == idBase).AsAsyncEnumerable()) {
			item.IdEntorno = idNuevo;
			ctx.Entornos2Etiquetas.Add(item);
		}
		await ctx.SaveChangesAsync();
		await foreach (UnidadUsuario item in ctx.UnidadesUsuario.AsNoTracking().Where(x => x.IdEntorno == idBase).AsAsyncEnumerable()) {
			item.IdEntorno = idNuevo;
			ctx.UnidadesUsuario.Add(item);
		}
		await ctx.SaveChangesAsync();
		// The target's existing equivalences are deleted directly in the database first, such as
		// the default one SQLNuevo adds, so only the base's copies remain.
		await ctx.EquivalenciasUnidades.Where(x => x.IdEntorno == idNuevo).ExecuteDeleteAsync();
		await foreach (EquivalenciaUnidad item in ctx.EquivalenciasUnidades.AsNoTracking().Where(x => x.IdEntorno == idBase).AsAsyncEnumerable()) {
			item.IdEntorno = idNuevo;
			ctx.EquivalenciasUnidades.Add(item);
		}
		await ctx.SaveChangesAsync();
		await foreach (Etapa item in ctx.Etapas.AsNoTracking().Where(x => x.IdEntorno == idBase).AsAsyncEnumerable()) {
			item.IdEntorno = idNuevo;
			ctx.Etapas.Add(item);
		}
		await ctx.SaveChangesAsync();
		await foreach (Normalizacion item in ctx.Normalizaciones.AsNoTracking().Where(x => x.IdEntorno == idBase).AsAsyncEnumerable()) {
			item.IdEntorno = idNuevo;
			ctx.Normalizaciones.Add(item);
		}
		await ctx.SaveChangesAsync();
		await foreach (Ponderacion item in ctx.Ponderaciones.AsNoTracking().Where(x => x.IdEntorno == idBase).AsAsyncEnumerable()) {
			item.IdEntorno = idNuevo;
			ctx.Ponderaciones.Add(item);
		}
		await ctx.SaveChangesAsync();
		await foreach (Calculo item in ctx.Calculos.AsNoTracking().Where(x => x.IdEntorno == idBase).AsAsyncEnumerable()) {
			item.IdEntorno = idNuevo;
			ctx.Calculos.Add(item);
		}
		await ctx.SaveChangesAsync();
		await foreach (Dibujo item in ctx.Dibujos.AsNoTracking().Where(x => x.IdEntorno == idBase).AsAsyncEnumerable()) {
			item.IdEntorno = idNuevo;
			ctx.Dibujos.Add(item);
		}
		await ctx.SaveChangesAsync();
		// Coproducto and Subentorno are loaded with each element and retargeted too, since Add
		// inserts the whole loaded graph.
		await foreach (Elemento item in ctx.Elementos.AsNoTracking().Include(c => c.CoproductoFK).Include(s => s.SubentornoFK).Where(x => x.IdEntorno == idBase).AsAsyncEnumerable()) {
			item.IdEntorno = idNuevo;
			if (item.CoproductoFK is not null)
				item.CoproductoFK.IdEntorno = idNuevo;
			if (item.SubentornoFK is not null)
				item.SubentornoFK.IdEntorno = idNuevo;
			ctx.Elementos.Add(item);
		}
		await ctx.SaveChangesAsync();
		await foreach (DocumentoAdjunto item in ctx.DocumentosAdjuntos.AsNoTracking().Where(x => x.IdEntorno == idBase).AsAsyncEnumerable()) {
			item.IdEntorno = idNuevo;
			ctx.DocumentosAdjuntos.Add(item);
		}
		await ctx.SaveChangesAsync();
		await foreach (Relacion item in ctx.Relaciones.AsNoTracking().Where(x => x.IdEntorno == idBase).AsAsyncEnumerable()) {
			item.IdEntorno = idNuevo;
			ctx.Relaciones.Add(item);
		}
		await ctx.SaveChangesAsync();
		// Each of the four optional related rows loaded with a dataset flow gets the new IdEntorno
		// as well, because they are inserted together with the flow.
		await foreach (FlujoDataset item in ctx.FlujosDatasets.AsNoTracking().Include(a => a.AlmacenFK).Include(e => e.EnergiaFK).Include(c => c.CombustibleFK).Include(v => v.VehiculoFK).Where(x => x.IdEntorno == idBase).AsAsyncEnumerable()) {
			item.IdEntorno = idNuevo;
			if (item.AlmacenFK is not null)
				item.AlmacenFK.IdEntorno = idNuevo;
			if (item.CombustibleFK is not null)
				item.CombustibleFK.IdEntorno = idNuevo;
			if (item.EnergiaFK is not null)
				item.EnergiaFK.IdEntorno = idNuevo;
			if (item.VehiculoFK is not null)
				item.VehiculoFK.IdEntorno = idNuevo;
			ctx.FlujosDatasets.Add(item);
		}
		await ctx.SaveChangesAsync();
		await foreach (FlujoElemental item in ctx.FlujosElementales.AsNoTracking().Where(x => x.IdEntorno == idBase).AsAsyncEnumerable()) {
			item.IdEntorno = idNuevo;
			ctx.FlujosElementales.Add(item);
		}
		await ctx.SaveChangesAsync();
		await foreach (FlujoEcoinvent item in ctx.FlujosEcoinvent.AsNoTracking().Where(x => x.IdEntorno == idBase).AsAsyncEnumerable()) {
			item.IdEntorno = idNuevo;
			ctx.FlujosEcoinvent.Add(item);
		}
		await ctx.SaveChangesAsync();
		await foreach (FlujoEcoinventAgregado item in ctx.FlujosEcoinventAgregados.AsNoTracking().Where(x => x.IdEntorno == idBase).AsAsyncEnumerable()) {
			item.IdEntorno = idNuevo;
			ctx.FlujosEcoinventAgregados.Add(item);
		}
		await ctx.SaveChangesAsync();
	}
}
