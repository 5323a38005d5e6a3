/*
 * Stores and reads environment data, drawings, relations and aggregated flows for the ACV module.
 * Every public method first takes the lock of the shared CBaseDatos, then either calls a named
 * endpoint on the online service or works on a local SQLite context through Entity Framework Core.
 * Results come back as a bool, a nullable bool or out parameters, and exceptions are passed to
 * CSQLite.ExMsj. GuardarElementoEntornoTrans holds the offline write logic for a whole environment
 * and is run inside a transaction opened by its caller.
 */
using DataSetsBase.ACV;
using BasesDatos.EF.Aire;
using Microsoft.EntityFrameworkCore;
using System.Linq.Expressions;
using Globales;

namespace BasesDatos.ACV
{
    using Entorno = DataSetsBase.ACV.Entorno;

    internal partial class CDatasetAire
    {
        /// <summary>
        /// Shared database handle: it supplies the lock, the online/offline switch and both back
        /// ends (Online and Sqlite).
        /// </summary>
        private readonly CBaseDatos bd;

        internal CDatasetAire(CBaseDatos bd)
        {
            this.bd = bd;
        }

        /// <summary>
        /// Returns true if any dataset flow points at the dataset id and false if none does. It
        /// returns null when the online call reports failure or an exception is caught.
        /// </summary>
        public bool? DatasetTieneReferencias(uint id)
        {
            bd.WaitLock();
            try
            {
                if (bd.EsOnline())
                {
                    // When Post returns false, control falls through to the release and null
                    // return at the end of the method.
                    if (bd.Online.Post<bool>("CDatasetAireDatasetTieneReferencias", out bool r, id))
                    {
                        bd.ReleaseLock();
                        return r;
                    }
                }
                else
                {
                    using var ctx = bd.Sqlite.GetContext();
                    var r = ctx.FlujosDatasets.AsNoTracking().Any(x => x.IdDataset == id);
                    bd.ReleaseLock();
                    return r;
                }
            }
            catch (Exception ex)
            {
                CSQLite.ExMsj(ex, bd);
                return null;
            }

            bd.ReleaseLock();
            return null;
        }

        #region DS
        /// <summary>
        /// Saves a full environment. Online, the service returns the stored tag links, and they
        /// replace etn.EntornoACVEtiquetaFK so the caller sees the tag ids assigned by the server.
        /// Offline, the many SaveChanges calls in GuardarElementoEntornoTrans become durable only
        /// at CommitTransaction.
        /// </summary>
        public bool GuardarElementoEntorno(Entorno etn)
        {
            bool r = false;

            bd.WaitLock();
            try
            {
                if (bd.EsOnline())
                {
                    if (bd.Online.Post<List<Entorno2Etiqueta>>("CDatasetAireGuardarElementoEntorno", out var e2e, etn))
                    {
                        etn.EntornoACVEtiquetaFK = e2e;
                        r = true;
                    }
                }
                else
                {
                    using var ctx = bd.Sqlite.GetContext();
                    ctx.Database.BeginTransaction();
                    GuardarElementoEntornoTrans(ctx, etn);
                    ctx.Database.CommitTransaction();
                    r = true;
                }
            }
            catch (Exception ex)
            {
                CSQLite.ExMsj(ex, bd);
                return false;
            }

            bd.ReleaseLock();

            return r;
        }

        /// <summary>
        /// Writes an environment and replaces its child collections, most of them by deleting the
        /// stored rows and adding the incoming ones. The caller must supply a context with an open
        /// transaction, as GuardarElementoEntorno does, so a failure partway through does not
        /// commit half an update.
        /// </summary>
        internal static void GuardarElementoEntornoTrans(DBContext ctx, Entorno etn)
        {
            // The environment row is saved first and then detached, so that child entities added
            // later are not tracked together with this instance.
            ctx.Entry(etn).State = EntityState.Modified;
            ctx.SaveChanges();
            ctx.Entry(etn).State = EntityState.Detached;

            // The tags must be sorted by Id for the free-id search below.
            List<Etiqueta> etqRef = ctx.EntornoEtiquetas.AsNoTracking().OrderBy(x => x.Id).ToList();
            // All tag links of this environment are removed and then rebuilt from the incoming
            // list.
            ctx.Entornos2Etiquetas.Where(x => x.IdEntorno == etn.Id).ExecuteDelete();
            if (etn.EntornoACVEtiquetaFK != null)
            {
                foreach (Entorno2Etiqueta e2e in etn.EntornoACVEtiquetaFK)
                {
                    // Incoming tags are matched to stored tags by name with EsIgual. Only
                    // unmatched names create new tag rows.
                    Etiqueta? etq = etqRef.FirstOrDefault(x => x.Nombre.EsIgual(e2e.EtiquetaNav.Nombre));
                    if (etq == null)
                    {
                        // Finds the smallest free tag id starting at 1. For stored ids 1, 2, 4 the
                        // loop reaches cont = 3, stops at id 4 and uses 3. For ids 1, 2, 3 it ends
                        // with cont = 4.
                        ushort cont = 1;
                        foreach (Etiqueta e in etqRef)
                        {
                            if (e.Id > cont)
                            {
                                break;
                            }

                            cont++;
                        }

                        e2e.IdEtiqueta = cont;
                        e2e.EtiquetaNav.Id = cont;
                        ctx.EntornoEtiquetas.Add(e2e.EtiquetaNav);
                        // Every id below cont is taken, so the entries before index cont-1 hold
                        // ids 1 to cont-1. Inserting at cont-1 keeps etqRef sorted for the next
                        // new tag.
                        etqRef.Insert(cont - 1, e2e.EtiquetaNav);
                        ctx.SaveChanges();
                        // The tag is detached after saving so that later SaveChanges calls do not
                        // handle it again.
                        ctx.EntornoEtiquetas.Entry(e2e.EtiquetaNav).State = EntityState.Detached;
                    }
                    else
                    {
                        e2e.IdEtiqueta = etq.Id;
                        e2e.EtiquetaNav.Id = etq.Id;
                    }

                    Etiqueta etqn = e2e.EtiquetaNav;
                    // The navigation is cleared so that adding the link does not also attach or
                    // insert the tag. It is restored afterwards so the caller's object keeps its
                    // tag.
                    e2e.EtiquetaNav = null!;
                    ctx.Entornos2Etiquetas.Add(e2e);
                    ctx.SaveChanges();
                    ctx.Entornos2Etiquetas.Entry(e2e).State = EntityState.Detached;
                    e2e.EtiquetaNav = etqn;
                }
            }

            ctx.ChangeTracker.Clear();

            // Attached documents, user units, unit equivalences, normalizations and weightings are
            // each replaced wholesale: first deleted by IdEntorno, then re-added from the entity.
            ctx.EntornoDocumentosAdjuntos.Where(x => x.IdEntorno == etn.Id).ExecuteDelete();
            if (etn.EntornoDocumentoAdjuntoFK != null)
            {
                ctx.EntornoDocumentosAdjuntos.AddRange(etn.EntornoDocumentoAdjuntoFK);
            }

            ctx.SaveChanges();
            ctx.UnidadesUsuario.Where(x => x.IdEntorno == etn.Id).ExecuteDelete();
            if (etn.UnidadUsuarioFK != null)
            {
                ctx.UnidadesUsuario.AddRange(etn.UnidadUsuarioFK);
            }

            ctx.SaveChanges();
            ctx.EquivalenciasUnidades.Where(x => x.IdEntorno == etn.Id).ExecuteDelete();
            if (etn.EquivalenciaUnidadFK != null)
            {
                ctx.EquivalenciasUnidades.AddRange(etn.EquivalenciaUnidadFK);
            }

            ctx.SaveChanges();

            {
                // Stages are merged by id instead of being replaced. For stored ids 1, 2, 3 and
                // incoming 2, 4, stages 1 and 3 are deleted, 2 is updated and 4 is added.
                List<byte> etapas = new List<byte>();
                if (etn.EtapaFK != null)
                {
                    etapas = etn.EtapaFK.Select(x => x.Id).ToList();
                }

                ctx.Etapas.Where(x => x.IdEntorno == etn.Id && !etapas.Contains(x.Id)).ExecuteDelete();

                etapas = ctx.Etapas.AsNoTracking().Where(x => x.IdEntorno == etn.Id).Select(x => x.Id).ToList();
                if (etn.EtapaFK != null)
                {
                    ctx.Etapas.UpdateRange(etn.EtapaFK.Where(x => etapas.Contains(x.Id)));
                    ctx.Etapas.AddRange(etn.EtapaFK.Where(x => !etapas.Contains(x.Id)));
                }
            }

            ctx.SaveChanges();
            ctx.Normalizaciones.Where(x => x.IdEntorno == etn.Id).ExecuteDelete();
            if (etn.NormalizacionFK != null)
            {
                ctx.Normalizaciones.AddRange(etn.NormalizacionFK);
            }

            ctx.SaveChanges();
            ctx.Ponderaciones.Where(x => x.IdEntorno == etn.Id).ExecuteDelete();
            if (etn.PonderacionFK != null)
            {
                ctx.Ponderaciones.AddRange(etn.PonderacionFK);
            }

            ctx.SaveChanges();
            {
                // Deletes every tag that no longer appears in any environment's links, not only
                // this environment's links.
                List<ushort> ets = ctx.Entornos2Etiquetas.AsNoTracking().GroupBy(x => x.IdEtiqueta).Select(x => x.Key).ToList();
                ctx.EntornoEtiquetas.Where(x => !ets.Contains(x.Id)).ExecuteDelete();
            }
        }
        #endregion

        /// <summary>
        /// Returns the distinct ecoinvent ids referenced by stored flows. A null list from the
        /// online call becomes an empty list, and an exception also yields an empty list and false.
        /// </summary>
        public bool LeerUsadosACV(out List<ulong> ids)
        {
            bool r = false;
            bd.WaitLock();
            try
            {
                if (bd.EsOnline())
                {
                    r = bd.Online.Get<List<ulong>>("CDatasetAireLeerUsadosACV", out ids, null);
                    ids ??= new List<ulong>();
                }
                else
                {
                    using var ctx = bd.Sqlite.GetContext();
                    ids = ctx.FlujosEcoinvent.GroupBy(x => x.IdEcoinvent).Select(x => x.Key).ToList();
                    r = true;
                }
            }
            catch (Exception ex)
            {
                CSQLite.ExMsj(ex, bd);
                ids = new List<ulong>();
                return false;
            }

            bd.ReleaseLock();
            return r;
        }

        /// <summary>
        /// Inserts or updates a drawing keyed by IdEntorno and Id, and stamps the owning
        /// environment with the current time.
        /// </summary>
        public bool GuardarDibujo(Dibujo dib)
        {
            bool r = false;
            bd.WaitLock();
            try
            {
                if (bd.EsOnline())
                {
                    if (bd.Online.Put("CDatasetAireGuardarDibujo", dib))
                    {
                        r = true;
                    }
                }
                else
                {
                    using var ctx = bd.Sqlite.GetContext();
                    if (ctx.Dibujos.AsNoTracking().Any(x => x.IdEntorno == dib.IdEntorno && x.Id == dib.Id))
                    {
                        ctx.Dibujos.Update(dib);
                    }
                    else
                    {
                        ctx.Dibujos.Add(dib);
                    }

                    // First throws if the environment does not exist, so the method returns false
                    // and nothing is saved.
                    var et = ctx.Entornos.First(x => x.Id == dib.IdEntorno);
                    // The value set after Update is still written, because the entity stays
                    // tracked until SaveChanges.
                    ctx.Entornos.Update(et);
                    et.FechaModificacion = DateTime.Now;
                    ctx.SaveChanges();
                    r = true;
                }
            }
            catch (Exception ex)
            {
                CSQLite.ExMsj(ex, bd);
                return false;
            }

            bd.ReleaseLock();
            return r;
        }

        /// <summary>
        /// Inserts a relation or updates the one with the same environment, origin and destination.
        /// On update only Nombre and Descripcion are copied onto the stored row.
        /// </summary>
        public bool GuardarRelacion(Relacion rel)
        {
            bool r = false;
            bd.WaitLock();
            try
            {
                if (bd.EsOnline())
                {
                    if (bd.Online.Put("CDatasetAireGuardarRelacion", rel))
                    {
                        r = true;
                    }
                }
                else
                {
                    using var ctx = bd.Sqlite.GetContext();
                    // This query is tracked, unlike the existence checks elsewhere in this class,
                    // so the returned row can be edited and saved directly.
                    var re = ctx.Relaciones.FirstOrDefault(x =>
                        x.IdEntorno == rel.IdEntorno && x.IdOrigen == rel.IdOrigen && x.IdDestino == rel.IdDestino);
                    if (re != null)
                    {
                        re.Nombre = rel.Nombre;
                        re.Descripcion = rel.Descripcion;
                        ctx.Relaciones.Update(re);
                    }
                    else
                    {
                        ctx.Relaciones.Add(rel);
                    }

                    var et = ctx.Entornos.First(x => x.Id == rel.IdEntorno);
                    ctx.Entornos.Update(et);
                    et.FechaModificacion = DateTime.Now;
                    ctx.SaveChanges();
                    r = true;
                }
            }
            catch (Exception ex)
            {
                CSQLite.ExMsj(ex, bd);
                return false;
            }

            bd.ReleaseLock();
            return r;
        }

        /// <summary>
        /// Inserts or updates an aggregated ecoinvent flow keyed by environment, element and id,
        /// then stamps the environment's modification time as GuardarDibujo does.
        /// </summary>
        public bool GuardarFlujoAgregado(FlujoEcoinventAgregado fl)
        {
            bool r = false;
            bd.WaitLock();
            try
            {
                if (bd.EsOnline())
                {
                    if (bd.Online.Put("CDatasetAireGuardarFlujoAgregado", fl))
                    {
                        r = true;
                    }
                }
                else
                {
                    using var ctx = bd.Sqlite.GetContext();
                    if (ctx.FlujosEcoinventAgregados.AsNoTracking().Any(x =>
                            x.IdEntorno == fl.IdEntorno && x.IdElemento == fl.IdElemento && x.Id == fl.Id))
                    {
                        ctx.FlujosEcoinventAgregados.Update(fl);
                    }
                    else
                    {
                        ctx.FlujosEcoinventAgregados.Add(fl);
                    }

                    var et = ctx.Entornos.First(x => x.Id == fl.IdEntorno);
                    ctx.Entornos.Update(et);
                    et.FechaModificacion = DateTime.Now;
                    ctx.SaveChanges();
                    r = true;
                }
            }
            catch (Exception ex)
            {
                CSQLite.ExMsj(ex, bd);
                return false;
            }

            bd.ReleaseLock();
            return r;
        }
    }
}
