/*
 * Reads and writes life-cycle environments, their tags and the full dataset of one environment.
 * Each public method works against either a remote service or a local SQLite database through
 * Entity Framework, depending on bd.EsOnline(). Bloquear and Desbloquear always call the service.
 * Every public method takes the shared lock of bd before doing anything and releases it on each
 * normal exit path. Results go back through a bool plus out, ref or caller-supplied lists, and
 * false covers both service refusals and caught exceptions. Local writes run inside one explicit
 * transaction per call, with SaveChanges called in stages.
 */
using BasesDatos.ACV;
using BasesDatos.EF.Aire;
using DataSetsBase;
using DataSetsBase.ACV;
using Globales;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using System.Windows;
using Traductor;

namespace BasesDatos.Entorno
{
    using Entorno = DataSetsBase.ACV.Entorno;

    internal partial class CEntorno(CBaseDatos bd)
    {
        /// <summary>
        /// Shared connection holder: it supplies the lock, the online/offline switch, the service
        /// client and the SQLite context factory used by every method here.
        /// </summary>
        private readonly CBaseDatos bd = bd;

        #region Bloquear

        /// <summary>
        /// Asks the service to lock environment idEntorno, passing espera through unchanged.
        /// Returns true only when the call succeeds and the returned error text is null or empty.
        /// </summary>
        public bool Bloquear(ushort idEntorno, byte espera)
        {

            bd.WaitLock();
            try
            {
                // A successful call with a non-empty error text means the service refused the
                // lock. A failed call skips this block and ends in the final release and false
                // return.
                if (bd.Online.Post<string>("CEntornoBloquear", out string error, idEntorno, espera))
                {

                    if (string.IsNullOrEmpty(error))
                    {
                        bd.ReleaseLock();

                        return true;
                    }
                    else
                    {
                        bd.ReleaseLock();
                        // The lock is released before the modal message box is shown, so other
                        // callers are not held up while the user reads it.
                        GMsj.MsgBox.Ver(ResC.Cadena("s242") + error, "Air.e", MessageBoxButton.OK, MessageBoxImage.Information);

                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // When an exception is caught, CSQLite.ExMsj releases the lock, not this method.
                // The same pattern appears in every method below.
                CSQLite.ExMsj(ex, bd);
                return false;
            }

            // Reached only when Post itself returns false.
            bd.ReleaseLock();
            return false;
        }

        #endregion Bloquear

        #region Desbloquear

        /// <summary>
        /// Always goes to the service, even offline. The result is whatever Put reports.
        /// </summary>
        public bool Desbloquear(ushort idEntorno)
        {
            bool result = false;

            bd.WaitLock();
            try
            {
                result = bd.Online.Put("CEntornoDesbloquear", idEntorno);
            }
            catch (Exception ex)
            {
                CSQLite.ExMsj(ex, bd);
                return false;
            }
            bd.ReleaseLock();

            return result;
        }

        #endregion Desbloquear

        #region Leer

        /// <summary>
        /// Appends to dt without clearing it, so rows already in the list stay in front of the new
        /// ones. With soloVisibles, only environments whose Visible flag is set are returned.
        /// </summary>
        public bool LeerLista(List<Entorno> dt, bool soloVisibles)
        {
            bool result = false;

            bd.WaitLock();
            try
            {
                // Online, the filtering and ordering are left to the service. The list it returns
                // is appended as is.
                if (bd.EsOnline())
                {
                    if (bd.Online.Post<List<Entorno>>("CEntornoLeerLista", out List<Entorno> ld, soloVisibles))
                    {
                        dt.AddRange(ld);

                        result = true;
                    }
                }
                else
                {
                    using DBContext ctx = bd.Sqlite.GetContext();

                    // Both local queries sort by base environment, then version, then name. They
                    // load each environment's tag links together with the tag itself, so callers
                    // can show tag names without another query. Rows are untracked because they
                    // are only read.
                    if (soloVisibles)
                    {
                        dt.AddRange(ctx.Entornos.AsNoTracking()
                            .Where(x => x.Visible)
                            .OrderBy(x => x.IdEntornoBase).ThenBy(x => x.Version).ThenBy(x => x.Nombre)
                            .Include(x => x.EntornoACVEtiquetaFK)
                            .ThenInclude(y => y.EtiquetaNav)
                        );
                    }
                    else
                    {
                        dt.AddRange(ctx.Entornos.AsNoTracking()
                            .OrderBy(x => x.IdEntornoBase).ThenBy(x => x.Version).ThenBy(x => x.Nombre)
                            .Include(x => x.EntornoACVEtiquetaFK)
                            .ThenInclude(y => y.EtiquetaNav)
                        );
                    }

                    result = true;
                }
            }
            catch (Exception ex)
            {
                CSQLite.ExMsj(ex, bd);
                return false;
            }
            bd.ReleaseLock();

            return result;
        }

        /// <summary>
        /// Like LeerLista, this appends the tags to dt, sorted by name when read locally. A failed
        /// online call leaves dt unchanged and returns false.
        /// </summary>
        public bool LeerEtiquetas(List<Etiqueta> dt)
        {
            bool result = false;

            bd.WaitLock();
            try
            {
                if (bd.EsOnline())
                {
                    if (bd.Online.Get<List<Etiqueta>>("CEntornoLeerEtiquetas", out List<Etiqueta> ld, null))
                    {
                        dt.AddRange(ld);

                        result = true;
                    }
                }
                else
                {
                    using DBContext ctx = bd.Sqlite.GetContext();

                    dt.AddRange(ctx.EntornoEtiquetas.AsNoTracking().OrderBy(x => x.Nombre));

                    result = true;
                }
            }
            catch (Exception ex)
            {
                CSQLite.ExMsj(ex, bd);
                return false;
            }
            bd.ReleaseLock();

            return result;
        }

        /// <summary>
        /// Renames tag id unless another tag already uses the same name as judged by EsIgual. A
        /// clash returns false and leaves the stored name as it was.
        /// </summary>
        public bool RenombrarEtiqueta(ushort id, string nombreNuevo)
        {
            bool result = false;

            bd.WaitLock();
            try
            {
                if (bd.EsOnline())
                {
                    if (bd.Online.Post<bool>("CEntornoRenombrarEtiqueta", out bool r, id, nombreNuevo))
                    {
                        result = r;
                    }
                }
                else
                {
                    using DBContext ctx = bd.Sqlite.GetContext();

                    // The transaction covers the uniqueness check and the update, so the check and
                    // the write act on the same state.
                    ctx.Database.BeginTransaction();

                    Etiqueta? et = ctx.EntornoEtiquetas.First(x => x.Id == id);

                    if (et is null)
                    {
                        bd.ReleaseLock();
                        return false;
                    }

                    // The tag being renamed is left out of the check, so renaming a tag to its own
                    // current name does not count as a clash.
                    foreach (string n in ctx.EntornoEtiquetas.AsNoTracking().Where(x => x.Id != id).Select(x => x.Nombre))
                    {
                        if (n.EsIgual(nombreNuevo))
                        {
                            bd.ReleaseLock();
                            return false;
                        }
                    }

                    // et was loaded with tracking; Update marks it modified before SaveChanges
                    // writes the new name.
                    et.Nombre = nombreNuevo;
                    ctx.EntornoEtiquetas.Update(et);

                    ctx.SaveChanges();
                    ctx.Database.CommitTransaction();

                    result = true;
                }
            }
            catch (Exception ex)
            {
                CSQLite.ExMsj(ex, bd);
                return false;
            }
            bd.ReleaseLock();

            return result;
        }

        /// <summary>
        /// Fills ds with everything stored for one environment. Online, ds is replaced by the
        /// dataset the service returns. Offline, the fields of the instance passed in are
        /// overwritten, so the caller must supply an existing object.
        /// </summary>
        public bool SQLCargar(ushort idEntorno, ref DatasetACV ds)
        {
            var result = false;

            bd.WaitLock();
            try
            {
                if (bd.EsOnline())
                {
                    if (bd.Online.Post<DtoDatasetACV>("CEntornoSQLCargar", out DtoDatasetACV i, idEntorno))
                    {
                        ds = i.ACV;
                        // The four flow lists travel separately from the dataset and are handed to
                        // RellenarNavs so it can attach them to the loaded objects.
                        ds.RellenarNavs(i.FlujosDatasets, i.FlujosElementales, i.FlujosEcoinvent, i.FlujosEcoinventAgregados);

                        result = true;
                    }
                }
                else
                {
                    using DBContext ctx = bd.Sqlite.GetContext();

                    // First throws when no environment has this id. The catch then turns that into
                    // a false result.
                    ds.Entorno = ctx.Entornos.AsNoTracking()
                        .Include(da => da.EntornoDocumentoAdjuntoFK)
                        .Include(x => x.EntornoACVEtiquetaFK)
                        .ThenInclude(y => y.EtiquetaNav)
                        .First(x => x.Id == idEntorno);
                    // Units, unit equivalences, stages, normalisations and weightings are stored
                    // on the environment object itself. Calculations, drawings, elements and
                    // relations are stored on ds.
                    ds.Entorno.UnidadUsuarioFK = [.. ctx.UnidadesUsuario.AsNoTracking().Where(x => x.IdEntorno == idEntorno)];
                    ds.Entorno.EquivalenciaUnidadFK = [.. ctx.EquivalenciasUnidades.AsNoTracking().Where(x => x.IdEntorno == idEntorno)];

                    // Calculations are keyed by their Id before being passed to ds.Calculos.Set.
                    ds.Calculos.Set(ctx.Calculos.AsNoTracking().Where(x => x.IdEntorno == idEntorno).ToDictionary(k => k.Id, v => v));
                    ds.Entorno.EtapaFK = [.. ctx.Etapas.AsNoTracking().Where(x => x.IdEntorno == idEntorno)];
                    ds.Entorno.NormalizacionFK = [.. ctx.Normalizaciones.AsNoTracking().Where(x => x.IdEntorno == idEntorno)];
                    ds.Entorno.PonderacionFK = [.. ctx.Ponderaciones.AsNoTracking().Where(x => x.IdEntorno == idEntorno)];
                    ds.Dibujos = [.. ctx.Dibujos.AsNoTracking().Where(x => x.IdEntorno == idEntorno)];
                    // Elements are loaded with their attached documents, coproduct and
                    // subenvironment rows.
                    ds.Elementos = [.. ctx.Elementos.AsNoTracking().Where(x => x.IdEntorno == idEntorno).Include(d => d.DocumentoAdjuntoFK).Include(c => c.CoproductoFK).Include(s => s.SubentornoFK)];
                    ds.Relaciones = [.. ctx.Relaciones.AsNoTracking().Where(x => x.IdEntorno == idEntorno)];

                    // The four kinds of flow are loaded into local lists rather than onto ds.
                    // Dataset flows bring their store, energy, fuel and vehicle rows with them.
                    List<FlujoDataset> ctxFlujosDatasets = [.. ctx.FlujosDatasets.AsNoTracking().Where(x => x.IdEntorno == idEntorno)
                        .Include(a => a.AlmacenFK).Include(e => e.EnergiaFK).Include(c => c.CombustibleFK).Include(v => v.VehiculoFK)];
                    List<FlujoElemental> ctxFlujosElementales = [.. ctx.FlujosElementales.AsNoTracking().Where(x => x.IdEntorno == idEntorno)];
                    List<FlujoEcoinvent> ctxFlujosEcoinvent = [.. ctx.FlujosEcoinvent.AsNoTracking().Where(x => x.IdEntorno == idEntorno)];
                    List<FlujoEcoinventAgregado> ctxFlujosEcoinventAgregados = [.. ctx.FlujosEcoinventAgregados.AsNoTracking().Where(x => x.IdEntorno == idEntorno)];

                    ds.RellenarNavs(ctxFlujosDatasets, ctxFlujosElementales, ctxFlujosEcoinvent, ctxFlujosEcoinventAgregados);

                    result = true;
                }
            }
            catch (Exception ex)
            {
                CSQLite.ExMsj(ex, bd);
                return false;
            }
            bd.ReleaseLock();

            return result;
        }

        #endregion Leer

        #region Añadir

        /// <summary>
        /// Creates an empty environment and returns its id through idNuevo. hc sets the
        /// HuellaDeCarbono flag.
        /// </summary>
        public bool SQLNuevo(ref ushort? idNuevo, bool hc)
        {
            bool result = false;

            bd.WaitLock();
            try
            {
                if (bd.EsOnline())
                {
                    if (bd.Online.Post<ushort>("CEntornoSQLNuevo", out ushort idN, hc))
                    {
                        idNuevo = idN;

                        result = true;
                    }
                }
                else
                {
                    using DBContext ctx = bd.Sqlite.GetContext();

                    ctx.Database.BeginTransaction();

                    // Offline, the new id is the lowest positive value not yet used, so gaps left
                    // by deleted environments are filled. For ids [1,2,4], the counter goes 1→2→3
                    // and stops at 4, which gives 3. For no ids the result is 1, and for [2,3] it
                    // is 1 because 2 > 1 breaks at once.
                    ushort[] ids = ctx.Entornos.AsNoTracking().OrderBy(x => x.Id).Select(x => x.Id).ToArray();
                    ushort id = 1;
                    foreach (ushort i in ids)
                    {
                        if (i > id)
                        {
                            break;
                        }

                        id++;
                    }

                    // The new environment starts hidden, with version 0, no base environment, an
                    // empty functional unit and a numbered default name.
                    ctx.Entornos.Add(new Entorno
                    {
                        Id = id,
                        IdEntornoBase = null,
                        Nombre = $"{ResC.Cadena("New life cycle")} {id}",

                        FechaACV = DateTime.Now,
                        FechaModificacion = DateTime.Now,

                        Version = 0,
                        Importar = true,
                        Visible = false,
                        HuellaDeCarbono = hc,
                        UnidadFuncional = "",

                        EquivalenciaUnidadFK =
                        [
                            new()
                            {
                                // Each new environment gets one unit equivalence of quantity 1 for
                                // 1 functional unit, with IduCantidad set to -1.
                                IdEntorno = id,
                                Cantidad = 1,
                                IduCantidad = -1,
                                UnidadesFuncionales = 1
                            }
                        ]
                    });

                    ctx.SaveChanges();
                    ctx.Database.CommitTransaction();

                    idNuevo = id;
                    result = true;
                }
            }
            catch (Exception ex)
            {
                CSQLite.ExMsj(ex, bd);
                return false;
            }
            bd.ReleaseLock();

            return result;
        }

        /// <summary>
        /// Duplicates environment idBase and all of its rows under idNuevo in the caller's context.
        /// Each row is read untracked, given the new IdEntorno and added back as a new row. Saving
        /// the environment first means the child rows it groups are written after it.
        /// </summary>
        private static void CopiarACV(DBContext ctx, ushort idBase, ushort idNuevo)
        {

            Entorno? acv = ctx.Entornos.AsNoTracking().First(x => x.Id == idBase);
            // Reading the row untracked and changing its key lets the same object be inserted as a
            // new row, leaving the original untouched.
            acv.Id = idNuevo;

            ctx.Entry(acv).State = EntityState.Added;
            acv.FechaModificacion = DateTime.Now;
            ctx.SaveChanges();
            // Detaching stops the context from tracking the inserted environment, so later steps
            // in the same context do not interact with it.
            ctx.Entry(acv).State = EntityState.Detached;

            foreach (var x in ctx.EntornoDocumentosAdjuntos.AsNoTracking().Where(x => x.IdEntorno == idBase))
            {
                x.IdEntorno = idNuevo;
                ctx.EntornoDocumentosAdjuntos.Add(x);
            }
            ctx.SaveChanges();

            foreach (var x in ctx.Entornos2Etiquetas.AsNoTracking().Where(x => x.IdEntorno == idBase))
            {
                x.IdEntorno = idNuevo;
                ctx.Entornos2Etiquetas.Add(x);
            }
            ctx.SaveChanges();

            foreach (var x in ctx.UnidadesUsuario.AsNoTracking().Where(x => x.IdEntorno == idBase))
            {
                x.IdEntorno = idNuevo;
                ctx.UnidadesUsuario.Add(x);
            }
            ctx.SaveChanges();
            // Any unit equivalences already stored under idNuevo are deleted straight in the
            // database before the copy. The new environment therefore ends up with only the
            // equivalences of idBase.
            ctx.EquivalenciasUnidades.Where(x => x.IdEntorno == idNuevo).ExecuteDelete();
            foreach (var x in ctx.EquivalenciasUnidades.AsNoTracking().Where(x => x.IdEntorno == idBase))
            {
                x.IdEntorno = idNuevo;
                ctx.EquivalenciasUnidades.Add(x);
            }
            ctx.SaveChanges();

            foreach (var x in ctx.Etapas.AsNoTracking().Where(x => x.IdEntorno == idBase))
            {
                x.IdEntorno = idNuevo;
                ctx.Etapas.Add(x);
            }
            ctx.SaveChanges();

            foreach (var x in ctx.Normalizaciones.AsNoTracking().Where(x => x.IdEntorno == idBase))
            {
                x.IdEntorno = idNuevo;
                ctx.Normalizaciones.Add(x);
            }
            ctx.SaveChanges();

            foreach (var x in ctx.Ponderaciones.AsNoTracking().Where(x => x.IdEntorno == idBase))
            {
                x.IdEntorno = idNuevo;
                ctx.Ponderaciones.Add(x);
            }
            ctx.SaveChanges();

            foreach (var x in ctx.Calculos.AsNoTracking().Where(x => x.IdEntorno == idBase))
            {
                x.IdEntorno = idNuevo;
                ctx.Calculos.Add(x);
            }
            ctx.SaveChanges();

            foreach (var x in ctx.Dibujos.AsNoTracking().Where(x => x.IdEntorno == idBase))
            {
                x.IdEntorno = idNuevo;
                ctx.Dibujos.Add(x);
            }
            ctx.SaveChanges();

            // Coproduct and subenvironment rows are loaded with each element and moved to idNuevo
            // too. Adding the element also adds these related objects, so they are inserted with
            // the new environment id.
            foreach (var x in ctx.Elementos.AsNoTracking().Where(x => x.IdEntorno == idBase)
                .Include(c => c.CoproductoFK).Include(s => s.SubentornoFK))
            {
                x.IdEntorno = idNuevo;
                if (x.CoproductoFK is not null)
                {
                    x.CoproductoFK.IdEntorno = idNuevo;
                }
                if (x.SubentornoFK is not null)
                {
                    x.SubentornoFK.IdEntorno = idNuevo;
                }
                ctx.Elementos.Add(x);
            }
            ctx.SaveChanges();

            foreach (var x in ctx.DocumentosAdjuntos.AsNoTracking().Where(x => x.IdEntorno == idBase))
            {
                x.IdEntorno = idNuevo;
                ctx.DocumentosAdjuntos.Add(x);
            }
            ctx.SaveChanges();

            foreach (var x in ctx.Relaciones.AsNoTracking().Where(x => x.IdEntorno == idBase))
            {
                x.IdEntorno = idNuevo;
                ctx.Relaciones.Add(x);
            }
            ctx.SaveChanges();

            // The same applies to dataset flows: their store, fuel, energy and vehicle rows are
            // re-targeted before the flow is added, so the whole group is inserted under idNuevo.
            foreach (var x in ctx.FlujosDatasets.AsNoTracking().Where(x => x.IdEntorno == idBase)
                .Include(a => a.AlmacenFK).Include(e => e.EnergiaFK).Include(c => c.CombustibleFK).Include(v => v.VehiculoFK))
            {
                x.IdEntorno = idNuevo;
                if (x.AlmacenFK is not null)
                {
                    x.AlmacenFK.IdEntorno = idNuevo;
                }
                if (x.CombustibleFK is not null)
                {
                    x.CombustibleFK.IdEntorno = idNuevo;
                }
                if (x.EnergiaFK is not null)
                {
                    x.EnergiaFK.IdEntorno = idNuevo;
                }
                if (x.VehiculoFK is not null)
                {
                    x.VehiculoFK.IdEntorno = idNuevo;
                }
                ctx.FlujosDatasets.Add(x);
            }
            ctx.SaveChanges();

            foreach (var x in ctx.FlujosElementales.AsNoTracking().Where(x => x.IdEntorno == idBase))
            {
                x.IdEntorno = idNuevo;
                ctx.FlujosElementales.Add(x);
            }
            ctx.SaveChanges();

            foreach (var x in ctx.FlujosEcoinvent.AsNoTracking().Where(x => x.IdEntorno == idBase))
            {
                x.IdEntorno = idNuevo;
                ctx.FlujosEcoinvent.Add(x);
            }
            ctx.SaveChanges();

            foreach (var x in ctx.FlujosEcoinventAgregados.AsNoTracking().Where(x => x.IdEntorno == idBase))
            {
                x.IdEntorno = idNuevo;
                ctx.FlujosEcoinventAgregados.Add(x);
            }
            ctx.SaveChanges();
        }

        /// <summary>
        /// Writes back the ecoinvent flows and aggregated ecoinvent flows attached to each element
        /// of acv. Elements with null or empty lists are skipped.
        /// </summary>
        public bool ActualizarEcoinvent(DatasetACV acv)
        {
            bool result = false;

            bd.WaitLock();
            try
            {
                if (bd.EsOnline())
                {
                    result = bd.Online.Put("CEntornoActualizarEcoinvent", acv);
                }
                else
                {
                    using DBContext ctx = bd.Sqlite.GetContext();

                    ctx.Database.BeginTransaction();

                    foreach (var x in acv.Elementos)
                    {
                        if (x.FlujoEcoinventFK is not null && x.FlujoEcoinventFK.Count > 0)
                        {
                            // UpdateRange marks the given rows as modified, so SaveChanges writes
                            // them as updates of existing rows. Each element's changes are saved
                            // in turn, and all of them are committed together at the end.
                            ctx.FlujosEcoinvent.UpdateRange(x.FlujoEcoinventFK);
                            ctx.SaveChanges();
                        }

                        if (x.FlujoEcoinventAgregadoFK is not null && x.FlujoEcoinventAgregadoFK.Count > 0)
                        {
                            ctx.FlujosEcoinventAgregados.UpdateRange(x.FlujoEcoinventAgregadoFK);
                            ctx.SaveChanges();
                        }
                    }

                    ctx.Database.CommitTransaction();
                    result = true;
                }
            }
            catch (Exception ex)
            {
                CSQLite.ExMsj(ex, bd);
                return false;
            }
            bd.ReleaseLock();

            return result;
        }

        /// <summary>
        /// Stores a dataset as imported data: the environment, then its calculations, drawings and
        /// elements, then relations. All of this runs in one transaction locally, or is sent whole
        /// to the service online.
        /// </summary>
        public bool Importar(DatasetACV da)
        {
            bool result = false;

            bd.WaitLock();
            try
            {
                if (bd.EsOnline())
                {
                    if (bd.Online.Put("CEntornoImportar", da))
                    {
                        result = true;
                    }
                }
                else
                {
                    using DBContext ctx = bd.Sqlite.GetContext();

                    ctx.Database.BeginTransaction();

                    // The environment is stored through CDatasetAire in this same context and
                    // transaction, before any rows tied to it.
                    CDatasetAire.GuardarElementoEntornoTrans(ctx, da.Entorno);

                    // Only the values of the calculation dictionary are inserted; its keys are not
                    // used here.
                    ctx.Calculos.AddRange(da.Calculos.Select(x => x.Value));
                    ctx.SaveChanges();

                    ctx.Dibujos.AddRange(da.Dibujos);
                    ctx.Elementos.AddRange(da.Elementos);
                    ctx.SaveChanges();

                    // Relations are added and saved only after drawings and elements have been
                    // saved.
                    ctx.Relaciones.AddRange(da.Relaciones);
                    ctx.SaveChanges();

                    ctx.Database.CommitTransaction();

                    result = true;
                }
            }
            catch (Exception ex)
            {
                CSQLite.ExMsj(ex, bd);
                return false;
            }
            bd.ReleaseLock();

            return result;
        }

        #endregion Añadir
    }
}
