using API_3_19_0_7.BasesDatos.EF.Aire;
using DataSetsBase.ACV;
using Globales;
using Microsoft.EntityFrameworkCore;

namespace API_3_19_0_7.BasesDatos.ACV
{
    /// <summary>
    /// Clase para trabajar con datasets
    /// </summary>
    /// <param name="ctx"></param>
    internal partial class CDatasetAire(DBContextCifradoOnline ctx)
    {
        private DBContextCifradoOnline gs = ctx;

        /// <summary>
        /// Indica si un dataset se usa en algún proceso cargado
        /// </summary>
        /// <param name="id"></param>
        public async Task<bool?> DatasetTieneReferencias(uint id)
        {
            bool enUso = await gs.FlujosDatasets.AsNoTracking().AnyAsync(x => x.IdDataset == id);
            return enUso;
        }

        /// <summary>
        /// Guarda la información que se envía del entorno
        /// </summary>
        /// <param name="etn"></param>
        /// <returns></returns>
        public async Task<ICollection<Entorno2Etiqueta>?> GuardarElementoEntorno(DataSetsBase.ACV.Entorno etn)
        {
            // All steps of the environment save share one transaction, so a failure part way
            // leaves no partial environment stored.
            await gs.Database.BeginTransactionAsync();
            await GuardarElementoEntornoTrans(gs, etn);
            await gs.Database.CommitTransactionAsync();
            // Returns the tag links with their assigned tag ids, or an empty collection when none
            // were sent.
            return etn.EntornoACVEtiquetaFK ?? [];
        }

        internal static async Task GuardarElementoEntornoTrans(DBContextCifradoOnline ctx, DataSetsBase.ACV.Entorno etn)
        {
            // The environment row, made before by SQLNuevo, is updated, then marked Unchanged so
            // later saves in the same transaction do not update it again.
            ctx.Entornos.Entry(etn).State = EntityState.Modified;
            await ctx.SaveChangesAsync();
            ctx.Entornos.Entry(etn).State = EntityState.Unchanged;

            List<Etiqueta> ee = await ctx.EntornoEtiquetas.AsNoTracking().OrderBy(x => x.Id).ToListAsync();
            // All tag links of this environment are removed first and then re-added one by one
            // from the incoming list, so the stored links always match what was sent.
            await ctx.Entornos2Etiquetas.Where(x => x.IdEntorno == etn.Id).ExecuteDeleteAsync();
            if (etn.EntornoACVEtiquetaFK != null)
            {
                foreach (Entorno2Etiqueta e2e in etn.EntornoACVEtiquetaFK)
                {
                    // Tag names are matched with EsIgual against every stored tag, so a tag sent
                    // with an existing name reuses that id instead of creating a duplicate row.
                    Etiqueta? bd = ee.FirstOrDefault(x => x.Nombre.EsIgual(e2e.EtiquetaNav.Nombre));
                    if (bd == null)
                    {
                        // Finds the lowest free tag id by walking the id-ordered list: with stored
                        // ids 1, 2, 4 the loop stops at 4 and gives 3; with 1, 2, 3 it gives 4;
                        // with no tags it gives 1.
                        ushort c = 1;
                        foreach (Etiqueta et in ee)
                        {
                            if (et.Id > c)
                                break;
                            c++;
                        }
                        e2e.IdEtiqueta = c;
                        e2e.EtiquetaNav.Id = c;
                        ctx.EntornoEtiquetas.Add(e2e.EtiquetaNav);
                        // Inserting at position c - 1 keeps the list ordered by id, so the next
                        // new tag in this loop finds the following gap instead of reusing c.
                        ee.Insert(c - 1, e2e.EtiquetaNav);
                        await ctx.SaveChangesAsync();
                        ctx.EntornoEtiquetas.Entry(e2e.EtiquetaNav).State = EntityState.Unchanged;
                    }
                    else
                    {
                        e2e.IdEtiqueta = bd.Id;
                        e2e.EtiquetaNav.Id = bd.Id;
                    }
                    // The navigation is cleared before Add so EF does not try to insert the tag
                    // again through the link row, and restored afterwards so the caller's object
                    // keeps its tag data.
                    Etiqueta antigua = e2e.EtiquetaNav;
                    e2e.EtiquetaNav = null;
                    ctx.Entornos2Etiquetas.Add(e2e); // Si hago el Update pierdo información de la navegación necesaria para el EF de la anterior prop.
                    await ctx.SaveChangesAsync();
                    ctx.Entornos2Etiquetas.Entry(e2e).State = EntityState.Unchanged;
                    e2e.EtiquetaNav = antigua;
                }
            }

            // Borrado antes porque si Añadiras el nuevo y luego borrass según cambiaba el ID al siguiente nodo que se borraba con el mismo ID se borraba.
            ctx.ChangeTracker.Clear();
            // Attached documents, user units, unit equivalences, normalisations and weightings are
            // replaced wholesale: existing rows for the environment are deleted in the database
            // and the incoming ones are added.
            await ctx.EntornoDocumentosAdjuntos.Where(x => x.IdEntorno == etn.Id).ExecuteDeleteAsync();
            if (etn.EntornoDocumentoAdjuntoFK != null)
                ctx.EntornoDocumentosAdjuntos.AddRange(etn.EntornoDocumentoAdjuntoFK);
            await ctx.SaveChangesAsync();

            // Los pongo al final para evitar error de restricción, además, el orden debería ser este porque si añadir una unidad incompleta salta error pero si añades un grupo me vale.
            await ctx.UnidadesUsuario.Where(x => x.IdEntorno == etn.Id).ExecuteDeleteAsync(); // Esto hay que usarlo porque muchos añadidos y borrados pegan error, hay que usar esto!
            if (etn.UnidadUsuarioFK != null)
                ctx.UnidadesUsuario.AddRange(etn.UnidadUsuarioFK);
            await ctx.SaveChangesAsync();
            await ctx.EquivalenciasUnidades.Where(x => x.IdEntorno == etn.Id).ExecuteDeleteAsync();
            if (etn.EquivalenciaUnidadFK != null)
                ctx.EquivalenciasUnidades.AddRange(etn.EquivalenciaUnidadFK);

            await ctx.SaveChangesAsync();

            // Errores de PK si borro todas las etapas y las meto todas porque Pomelo es muy tonto, así actualizo las existentes y añado las que son nuevas.
            #region Etapas -> Tenía que ir después de Elementos
            List<byte> etapas = [];
            if (etn.EtapaFK != null)
                etapas = etn.EtapaFK.Select(x => x.Id).ToList();

            // Stages are not replaced wholesale: those missing from the incoming list are deleted,
            // those that still exist are updated, and only ids not in the database are added.
            await ctx.Etapas.Where(x => x.IdEntorno == etn.Id && !etapas.Contains(x.Id)).ExecuteDeleteAsync();
            // The surviving ids are read again after the delete, so the split between UpdateRange
            // and AddRange reflects what is really stored.
            etapas = await ctx.Etapas.AsNoTracking().Where(x => x.IdEntorno == etn.Id).Select(x => x.Id).ToListAsync();
            if (etn.EtapaFK != null)
            {
                ctx.Etapas.UpdateRange(etn.EtapaFK.Where(x => etapas.Contains(x.Id)));
                ctx.Etapas.AddRange(etn.EtapaFK.Where(x => !etapas.Contains(x.Id)));
            }
            #endregion
            await ctx.SaveChangesAsync();

            await ctx.Normalizaciones.Where(x => x.IdEntorno == etn.Id).ExecuteDeleteAsync();
            if (etn.NormalizacionFK != null)
                ctx.Normalizaciones.AddRange(etn.NormalizacionFK);
            await ctx.SaveChangesAsync();

            await ctx.Ponderaciones.Where(x => x.IdEntorno == etn.Id).ExecuteDeleteAsync();
            if (etn.PonderacionFK != null)
                ctx.Ponderaciones.AddRange(etn.PonderacionFK);
            await ctx.SaveChangesAsync();

            // After all links are saved, any tag no longer referenced by any environment is
            // deleted, across all environments, not only this one.
            List<ushort> ds = await ctx.Entornos2Etiquetas.AsNoTracking().GroupBy(x => x.IdEtiqueta).Select(x => x.Key).ToListAsync();
            await ctx.EntornoEtiquetas.Where(x => !ds.Contains(x.Id)).ExecuteDeleteAsync(); // Sé que lo intentara hacer aunque algunas ya no se usen
        }

        /// <summary>
        /// Guarda los cálculos en nuevos, borrados o actualizados
        /// </summary>
        /// <param name="idEntorno"></param>
        /// <param name="borrados"></param>
        /// <param name="nuevos"></param>
        /// <param name="actualizados"></param>
        public async Task GuardarCalculos(ushort idEntorno, List<ushort> borrados, List<Calculo> nuevos, List<Calculo> actualizados)
        {
            await gs.Database.BeginTransactionAsync();
            // Deletions are restricted to this environment, so ids in borrados that belong to
            // another environment are left untouched.
            await gs.Calculos.Where(x => x.IdEntorno == idEntorno && borrados.Contains(x.Id)).ExecuteDeleteAsync();
            gs.Calculos.AddRange(nuevos);
            gs.Calculos.UpdateRange(actualizados);
            await gs.SaveChangesAsync();
            await gs.Database.CommitTransactionAsync();
        }

        /// <summary>
        /// Mueve los elementos a las nuevas posiciones
        /// </summary>
        /// <param name="idEntorno"></param>
        /// <param name="posiciones"></param>
        /// <returns></returns>
        public async Task MoverElementos(ushort idEntorno, Dictionary<ushort, Point> posiciones)
        {
            await gs.Database.BeginTransactionAsync();
            foreach (KeyValuePair<ushort, Point> kvp in posiciones)
            {
                Elemento e = new()
                {
                    Id = kvp.Key,
                    X = kvp.Value.X,
                    Y = kvp.Value.Y,
                    IdEntorno = idEntorno
                };
                gs.Elementos.Attach(e);
                gs.Entry(e).Property(x => x.X).IsModified = true;
                gs.Entry(e).Property(x => x.Y).IsModified = true;
                await gs.SaveChangesAsync();
                gs.Entry(e).State = EntityState.Detached;
            }
            await gs.Database.CommitTransactionAsync();
        }

        /// <summary>
        /// Lee los flujos ACV ya guardados en la BD
        /// </summary>
        public async Task<List<ulong>> LeerUsadosACV()
        {
            // Returns each distinct IdEcoinvent used by any stored flow, across all environments.
            List<ulong> guardados = await gs.FlujosEcoinvent.GroupBy(x => x.IdEcoinvent).Select(x => x.Key).ToListAsync();
            return guardados;
        }

        /// <summary>
        /// Guarda los dibujos
        /// </summary>
        /// <param name="dib"></param>
        /// <returns></returns>
        public async Task GuardarDibujo(Dibujo dib)
        {
            await gs.Database.BeginTransactionAsync();

            if (await gs.Dibujos.AsNoTracking().AnyAsync(x => x.IdEntorno == dib.IdEntorno && x.Id == dib.Id))
                gs.Dibujos.Update(dib);
            else
                gs.Dibujos.Add(dib);

            DataSetsBase.ACV.Entorno etn = gs.Entornos.First(x => x.Id == dib.IdEntorno);
            gs.Entornos.Update(etn);
            etn.FechaModificacion = DateTime.Now;

            await gs.SaveChangesAsync();

            await gs.Database.CommitTransactionAsync();
        }

        /// <summary>
        /// Borrar un dibujo
        /// </summary>
        /// <param name="dib"></param>
        /// <returns></returns>
        public async Task BorrarDibujo(Dibujo dib)
        {
            // Deletes run without a transaction and without updating the environment's
            // modification time, unlike the save methods.
            _ = await gs.Dibujos.Where(x => x.IdEntorno == dib.IdEntorno && x.Id == dib.Id).ExecuteDeleteAsync();
        }

        /// <summary>
        /// Guarda una relación
        /// </summary>
        public async Task GuardarRelacion(Relacion rel)
        {
            await gs.Database.BeginTransactionAsync();
            // A relation is identified by environment, origin and destination; an existing one
            // only has its name and description changed.
            Relacion? re = await gs.Relaciones.FirstOrDefaultAsync(x => x.IdEntorno == rel.IdEntorno && x.IdOrigen == rel.IdOrigen && x.IdDestino == rel.IdDestino);
            if (re != null)
            {
                re.Nombre = rel.Nombre;
                re.Descripcion = rel.Descripcion;
                gs.Relaciones.Update(re);
            }
            else
            {
                gs.Relaciones.Add(rel);
            }

            DataSetsBase.ACV.Entorno bd = await gs.Entornos.FirstAsync(x => x.Id == rel.IdEntorno);
            gs.Entornos.Update(bd);
            bd.FechaModificacion = DateTime.Now;

            await gs.SaveChangesAsync();
            await gs.Database.CommitTransactionAsync();
        }

        /// <summary>
        /// Borrar una relación
        /// </summary>
        /// <param name="rel"></param>
        /// <returns></returns>
        public async Task BorrarRelacion(Relacion rel)
        {
            _ = await gs.Relaciones.Where(x => x.IdEntorno == rel.IdEntorno && x.IdOrigen == rel.IdOrigen && x.IdDestino == rel.IdDestino).ExecuteDeleteAsync();
        }

        /// <summary>
        /// Guarda un flujo agregado
        /// </summary>
        public async Task GuardarFlujoAgregado(FlujoEcoinventAgregado fl)
        {
            await gs.Database.BeginTransactionAsync();
            // An aggregated flow is identified by environment, element and id, and is updated when
            // present or inserted otherwise.
            if (await gs.FlujosEcoinventAgregados.AsNoTracking().AnyAsync(x => x.IdEntorno == fl.IdEntorno && x.IdElemento == fl.IdElemento && x.Id == fl.Id))
                gs.FlujosEcoinventAgregados.Update(fl);
            else
                gs.FlujosEcoinventAgregados.Add(fl);

            DataSetsBase.ACV.Entorno bd = await gs.Entornos.FirstAsync(x => x.Id == fl.IdEntorno);
            gs.Entornos.Update(bd);
            bd.FechaModificacion = DateTime.Now;

            await gs.SaveChangesAsync();
            await gs.Database.CommitTransactionAsync();
        }

        /// <summary>
        /// Borra un flujo agregado
        /// </summary>
        public async Task BorrarFlujoAgregado(FlujoEcoinventAgregado fl)
        {
            _ = await gs.FlujosEcoinventAgregados.Where(x => x.IdEntorno == fl.IdEntorno && x.IdElemento == fl.IdElemento && x.Id == fl.Id).ExecuteDeleteAsync();
        }
    }
}
