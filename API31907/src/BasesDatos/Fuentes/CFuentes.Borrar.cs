/*
 * Deletes datasets from the sources database, together with the rows that depend on them, in one
 * transaction: their flows, compositions, UPRs and category links, then each category that no
 * remaining dataset uses. The work runs under the domain's connection lock, taken first. When a
 * step fails, the lock is released and the error is turned into a message naming where each
 * dataset is still used. After a successful delete, every other connected user gets the ids queued
 * in their dataset, composition and UPR change lists, and then the lock is released.
 */
using API_3_19_0_7.BasesDatos.EF.Aire;
using API_3_19_0_7.BasesDatos.ModelosFuentes;
using API_3_19_0_7.Sync;
using API_3_19_0_7.Traductor;
using DataSetsBase;
using DataSetsBase.ACV;
using DataSetsBase.Fuentes;
using DataSetsBase.Fuentes_Comunes;
using GEnums;
using static Globales.Unidades;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Query;
using Microsoft.EntityFrameworkCore.Storage;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace API_3_19_0_7.BasesDatos.Fuentes
{
	partial class CFuentes
	{
        public async Task Borrar(List<uint> ids)
        {
            // The lock is taken even for an empty list; the failure path releases it itself before
            // throwing.
            await ctxSesion.GetLockConexionesAsync(dominio);

            if (ids.Count > 0)
            {
                try
                {
                    await ctx.Database.BeginTransactionAsync();

                    // Categories still used by datasets that stay are read before any delete,
                    // because the link rows of the deleted datasets go below.
                    var cats = await ctx.DatasetsDSsCategorias.AsNoTracking().Where(x => !ids.Contains(x.IdDataset)).Select(x => x.IdCategoria).Distinct().ToArrayAsync();

                    // Each table below follows the same pattern. A single id uses an equality
                    // filter, several ids a Contains filter.
                    if (ids.Count == 1)
                    {
                        await ctx.FlujosDatasets.AsNoTracking().Where(x => x.IdDataset == ids.Single()).ExecuteDeleteAsync();
                    }
                    else
                    {
                        await ctx.FlujosDatasets.AsNoTracking().Where(x => ids.Contains(x.IdDataset.Value)).ExecuteDeleteAsync();
                    }

                    if (ids.Count == 1)
                    {
                        await ctx.DatasetsCompuestos.Where(x => x.IdDataset == ids.Single()).ExecuteDeleteAsync();
                    }
                    else
                    {
                        await ctx.DatasetsCompuestos.Where(x => ids.Contains(x.IdDataset)).ExecuteDeleteAsync();
                    }

                    if (ids.Count == 1)
                    {
                        // UPR rows are removed where a deleted dataset is the parent; rows where
                        // it is a component of another dataset do not match this filter.
                        await ctx.DatasetsUPRs.Where(x => x.IdPadre == ids.Single()).ExecuteDeleteAsync();
                    }
                    else
                    {
                        await ctx.DatasetsUPRs.Where(x => ids.Contains(x.IdPadre)).ExecuteDeleteAsync();
                    }

                    if (ids.Count == 1)
                    {
                        await ctx.DatasetsDSsCategorias.Where(x => x.IdDataset == ids.Single()).ExecuteDeleteAsync();
                    }
                    else
                    {
                        await ctx.DatasetsDSsCategorias.Where(x => ids.Contains(x.IdDataset)).ExecuteDeleteAsync();
                    }

                    if (ids.Count == 1)
                    {
                        // The datasets themselves go last, after the tables that point at them.
                        await ctx.Datasets.Where(x => x.Id == ids.Single()).ExecuteDeleteAsync();
                    }
                    else
                    {
                        await ctx.Datasets.Where(x => ids.Contains(x.Id)).ExecuteDeleteAsync();
                    }

                    var catsBorrar = await ctx.DatasetsCategorias.AsNoTracking().Select(x => x.Id).ToListAsync();
                    // Every category not in cats is deleted, including ones that no dataset used
                    // before. Example: with categories 1, 2 and 3, and remaining datasets using
                    // only 1, categories 2 and 3 are deleted.
                    var catsBorrar2 = catsBorrar.Where(x => !cats.Contains(x)).ToList();
                    if (catsBorrar2.Count > 0)
                    {
                        await ctx.DatasetsCategorias.Where(x => catsBorrar2.Contains(x.Id)).ExecuteDeleteAsync();
                    }

                    await ctx.Database.CommitTransactionAsync();
                }
                catch (Exception ex)
                {
                    // Released here because the throw below skips the release at the end of the
                    // method.
                    ctxSesion.SoltarLockConexiones(dominio);
                    string msjError = "";
                    try
                    {
                        foreach (var x in ids)
                        {
                            {
                                // FirstAsync throws when an id has no dataset row; the catch below
                                // then logs the original exception, and the text collected so far
                                // is what gets thrown.
                                var ds = await ctx.Datasets.AsNoTracking().FirstAsync(o => o.Id == x);
                                msjError += $"{CTraducir.Get(idioma, "Usuarios")} \"{ds.Nombre}\" {CTraducir.Get(idioma, "in use. Delete cancel.")}\n\n";
                            }

                            {
                                // A UPR of another dataset that has this one as a component. Its
                                // parent is named, and the remaining checks for this id are
                                // skipped.
                                var upr = await ctx.DatasetsUPRs.AsNoTracking().FirstOrDefaultAsync(o => o.IdPadre != x && o.IdDataset == x);
                                if (upr != null)
                                {
                                    msjError += $"[UPR] {(await ctx.Datasets.AsNoTracking().FirstAsync(o => o.Id == upr.IdPadre)).Nombre}";
                                    continue;
                                }
                            }

                            {
                                // A dataset whose vehicle uses this one as its fuel.
                                var ds = await ctx.Datasets.AsNoTracking().FirstOrDefaultAsync(x2 => x2.Vehiculo_FK != null && x2.Vehiculo_FK.IdCombustible == x);
                                if (ds != null)
                                {
                                    msjError += $"[{ds.Nombre}] {ds.Nombre}";
                                    continue;
                                }
                            }

                            {
                                // A flow in a study that still refers to the dataset; the names of
                                // the study and of the element are added.
                                var flujo = await ctx.FlujosDatasets.AsNoTracking().FirstOrDefaultAsync(x2 => x2.IdDataset == x);
                                if (flujo != null)
                                {
                                    string ent = CTraducir.Get(idioma, "LCA");
                                    msjError += $"[{ent}] {(await ctx.Entornos.AsNoTracking().FirstAsync(o => o.Id == flujo.IdEntorno)).Nombre}\n - ";
                                    var enSeccion = CTraducir.Get(idioma, "sf271");
                                    msjError += $"[{enSeccion}] {(await ctx.Elementos.AsNoTracking().FirstAsync(o => o.Id == flujo.IdElemento)).Nombre}";
                                    continue;
                                }
                            }
                        }
                    }
                    catch
                    {
                        // The original exception is logged only when building the message fails.
                        CSQLite.ExMsj(ex);
                    }
                    // Thrown whether or not the message could be built in full, so it may hold
                    // only part of the text.
                    throw new Exception($"^bd{msjError}");                    
                }
                foreach (var x in ctxSesion.GetUsuariosConectados(dominio))
                {
                    // The user who made the delete is skipped. Each other connected user gets
                    // every id once in each of the three lists, with no duplicates.
                    if (x.IdUsuario != idUsuario)
                    {
                        foreach (var id in ids)
                        {
                            if (!x.CambiosDatasets.Datasets.Contains(id))
                            {
                                x.CambiosDatasets.Datasets.Add(id);
                            }
                            if (!x.CambiosDatasets.CompuestosYFactores.Contains(id))
                            {
                                x.CambiosDatasets.CompuestosYFactores.Add(id);
                            }
                            if (!x.CambiosDatasets.UPRs.Contains(id))
                            {
                                x.CambiosDatasets.UPRs.Add(id);
                            }
                        }
                    }
                }
            }

            // Reached on success and for an empty list.
            ctxSesion.SoltarLockConexiones(dominio);
        }
	}
}
