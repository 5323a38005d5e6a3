/*
 * Keeps a per-user cache of impact-factor records, one map per assessment method keyed by record
 * id, in step with their storage tables. IniciarCache fills the cache from either the online
 * source or the local SQLite context. Crear, Guardar and BorrarCache then keep cache and tables
 * consistent for created, changed and removed ids, while Duplicar only stages rows on a context.
 * Methods taking an optional DBContext act on that context when one is given and on the cache
 * otherwise, never both, and changes staged on a context are not saved here.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Text.Json;
using Microsoft.Data.Sqlite;
using BasesDatos.EF.Aire;
using DataSetsBase;
using DataSetsBase.Fuentes;
using DataSetsBase.Fuentes_Comunes;
using System.Linq;
using static DataSetsBase.Fuentes.TablasDBContext;
using Microsoft.EntityFrameworkCore;
using Metodos = GEnums.Metodos;

namespace BasesDatos.Fuentes
{
    internal class CFactores
    {
        /// <summary>
        /// Shared database handle that supplies the lock, the online/offline switch and both data
        /// sources; fixed for the object's life.
        /// </summary>
        readonly CBaseDatos bd;
        /// <summary>
        /// Cache of method maps read and edited by this class; null until SetDatasetFuente runs.
        /// </summary>
        DatasetsUsuario dsf;
        internal CFactores(CBaseDatos bd) { this.bd = bd; }
        /// <summary>
        /// Must be called before IniciarCache, BorrarCache, or Crear and Guardar without a context,
        /// since each of them dereferences dsf.
        /// </summary>
        internal void SetDatasetFuente(DatasetsUsuario dsf)
        {
            this.dsf = dsf;
        }
        /// <summary>
        /// Returns true only when a source delivered data: online, when bd.Online.Get succeeds;
        /// offline, once all 23 tables have been read. A failed online Get leaves dsf untouched and
        /// returns false without throwing.
        /// </summary>
        public bool IniciarCache()
        {
            bool ok = false;
            // Serialises the load with other users of bd's lock before either source is touched.
            bd.WaitLock();
            try
            {
                // EsOnline chooses the source: the online service or the local SQLite database.
                if (bd.EsOnline())
                {
                    DatasetsUsuario ds;
                    // The key string names the request to the online source; on success ds holds
                    // the maps that are handed to dsf one method at a time.
                    if (bd.Online.Get("CFactoresIniciarCache", out ds))
                    {
                        // Walks the method enum from ILCD up to, but not including, MAXV. This
                        // relies on every cached method lying in that range in enum order. A new
                        // method placed outside it would be skipped here and in BorrarCache and
                        // Guardar.
                        for (Metodos m = Metodos.ILCD; m < Metodos.MAXV; m++)
                        {
                            // CML2001_nobase has no factor table of its own (it shares CML2001_base's),
                            // so it is left out of every per-method loop in this class.
                            if (m == Metodos.CML2001_nobase) continue;
                            dsf.SetMetodo(m, ds.GetMetodo(m));
                        }
                        ok = true;
                    }
                }
                else
                {

                    // Offline, each table is read whole into an Id-keyed map of boxed entities,
                    // the form SetMetodo takes.
                    using (var context = bd.Sqlite.GetContext())
                    {
                        // AsNoTracking returns entities not attached to this context, which is
                        // disposed at the end of the using block; ToDictionary throws if two rows
                        // share an Id, which sends control to the catch.
                        dsf.SetMetodo(Metodos.HuellaHídrica, context.DatasetsAguas.Select(x => x).AsNoTracking().ToDictionary(x => x.Id, x => (object)x));
                        dsf.SetMetodo(Metodos.Coste, context.DatasetsCostes.Select(x => x).AsNoTracking().ToDictionary(x => x.Id, x => (object)x));
                        dsf.SetMetodo(Metodos.ILCD, context.DatasetsILCDs.Select(x => x).AsNoTracking().ToDictionary(x => x.Id, x => (object)x));
                        dsf.SetMetodo(Metodos.ILCD_EN15804, context.DatasetsILCDEN15804s.Select(x => x).AsNoTracking().ToDictionary(x => x.Id, x => (object)x));
                        dsf.SetMetodo(Metodos.EF31, context.DatasetsEF31s.Select(x => x).AsNoTracking().ToDictionary(x => x.Id, x => (object)x));
                        dsf.SetMetodo(Metodos.EF31_EN15804, context.DatasetsEF31EN15804s.Select(x => x).AsNoTracking().ToDictionary(x => x.Id, x => (object)x));
                        // Loaded under CML2001_base only, matching the skip in the per-method
                        // loops.
                        dsf.SetMetodo(Metodos.CML2001_base, context.DatasetsCMLs.Select(x => x).AsNoTracking().ToDictionary(x => x.Id, x => (object)x));
                        dsf.SetMetodo(Metodos.IPCC2001, context.DatasetsIPCC2001s.Select(x => x).AsNoTracking().ToDictionary(x => x.Id, x => (object)x));
                        dsf.SetMetodo(Metodos.IPCC2007, context.DatasetsIPCC2007s.Select(x => x).AsNoTracking().ToDictionary(x => x.Id, x => (object)x));
                        dsf.SetMetodo(Metodos.IPCC2013, context.DatasetsIPCC2013s.Select(x => x).AsNoTracking().ToDictionary(x => x.Id, x => (object)x));
                        dsf.SetMetodo(Metodos.IPCC2013_cf, context.DatasetsIPCC2013cfs.Select(x => x).AsNoTracking().ToDictionary(x => x.Id, x => (object)x));
                        dsf.SetMetodo(Metodos.IPCC2021, context.DatasetsIPCC2021s.Select(x => x).AsNoTracking().ToDictionary(x => x.Id, x => (object)x));
                        dsf.SetMetodo(Metodos.IPCC_Ecoinvent, context.DatasetsIPCCecos.Select(x => x).AsNoTracking().ToDictionary(x => x.Id, x => (object)x));
                        dsf.SetMetodo(Metodos.IPCC_OECC, context.DatasetsIPCCoeccs.Select(x => x).AsNoTracking().ToDictionary(x => x.Id, x => (object)x));                        
                        dsf.SetMetodo(Metodos.ReCiPe, context.DatasetsReCiPes.Select(x => x).AsNoTracking().ToDictionary(x => x.Id, x => (object)x));
                        dsf.SetMetodo(Metodos.ReCiPe_Endpoint, context.DatasetsReCiPe_eps.Select(x => x).AsNoTracking().ToDictionary(x => x.Id, x => (object)x));                        
                        dsf.SetMetodo(Metodos.ReCiPe_Endpoint_Ecosistema_Agua, context.DatasetsReCiPe_ep_eas.Select(x => x).AsNoTracking().ToDictionary(x => x.Id, x => (object)x));
                        dsf.SetMetodo(Metodos.ReCiPe_Endpoint_Ecosistema_Mar, context.DatasetsReCiPe_ep_ems.Select(x => x).AsNoTracking().ToDictionary(x => x.Id, x => (object)x));
                        dsf.SetMetodo(Metodos.ReCiPe_Endpoint_Ecosistema_Terrestre, context.DatasetsReCiPe_ep_ets.Select(x => x).AsNoTracking().ToDictionary(x => x.Id, x => (object)x));
                        dsf.SetMetodo(Metodos.ReCiPe_Endpoint_Recursos, context.DatasetsReCiPe_ep_rs.Select(x => x).AsNoTracking().ToDictionary(x => x.Id, x => (object)x));
                        dsf.SetMetodo(Metodos.ReCiPe_Endpoint_Salud, context.DatasetsReCiPe_ep_ss.Select(x => x).AsNoTracking().ToDictionary(x => x.Id, x => (object)x));
                        dsf.SetMetodo(Metodos.TRACI, context.DatasetsTRACIs.Select(x => x).AsNoTracking().ToDictionary(x => x.Id, x => (object)x));
                        dsf.SetMetodo(Metodos.EPD_EN15804_Ecoinvent, context.DatasetsEPDEN15804ecos.Select(x => x).AsNoTracking().ToDictionary(x => x.Id, x => (object)x));

                        // Set only after all 23 loads finish; an exception in any of them skips
                        // this and the method returns false.
                        ok = true;
                    }
                }
            }
            catch (Exception ex) { CSQLite.ExMsj(ex, bd); return false; }
            bd.ReleaseLock();
            return ok;
        }
        /// <summary>
        /// Registers a blank record with id idNueva for every method. With ctx it stages 23 pending
        /// inserts, one per table, which become rows only when the caller saves ctx; without ctx it
        /// adds entries to dsf's maps instead. Example: Crear(42, ctx) stages 23 entities with Id
        /// 42 and leaves the cache alone, so a caller wanting both must call it once with a context
        /// and once without.
        /// </summary>
        internal void Crear(uint idNueva, DBContext ctx = null)
        {
            if (ctx != null)
            {
                // Each new object carries only the Id; every other property keeps its type
                // default.
                ctx.DatasetsAguas.Add(new DatasetAgua() { Id = idNueva });
                ctx.DatasetsCostes.Add(new DatasetCoste() { Id = idNueva });
                ctx.DatasetsILCDs.Add(new DatasetILCD() { Id = idNueva });
                ctx.DatasetsILCDEN15804s.Add(new DatasetILCD_EN15804() { Id = idNueva });
                ctx.DatasetsEF31s.Add(new DatasetEF31() { Id = idNueva });
                ctx.DatasetsEF31EN15804s.Add(new DatasetEF31_EN15804() { Id = idNueva });
                ctx.DatasetsCMLs.Add(new DatasetCML() { Id = idNueva });
                ctx.DatasetsIPCC2001s.Add(new DatasetIPCC2001() { Id = idNueva });
                ctx.DatasetsIPCC2007s.Add(new DatasetIPCC2007() { Id = idNueva });
                ctx.DatasetsIPCC2013s.Add(new DatasetIPCC2013() { Id = idNueva });                
                ctx.DatasetsIPCC2013cfs.Add(new DatasetIPCC2013cf() { Id = idNueva });
                ctx.DatasetsIPCC2021s.Add(new DatasetIPCC2021() { Id = idNueva });                
                ctx.DatasetsIPCCecos.Add(new DatasetIPCCeco() { Id = idNueva });
                ctx.DatasetsIPCCoeccs.Add(new DatasetIPCCoecc() { Id = idNueva });
                ctx.DatasetsReCiPes.Add(new DatasetReCiPe() { Id = idNueva });
                ctx.DatasetsReCiPe_eps.Add(new DatasetReCiPe_ep() { Id = idNueva });
                ctx.DatasetsReCiPe_ep_eas.Add(new DatasetReCiPe_ep_ea() { Id = idNueva });
                ctx.DatasetsReCiPe_ep_ems.Add(new DatasetReCiPe_ep_em() { Id = idNueva });
                ctx.DatasetsReCiPe_ep_ets.Add(new DatasetReCiPe_ep_et() { Id = idNueva });
                ctx.DatasetsReCiPe_ep_rs.Add(new DatasetReCiPe_ep_r() { Id = idNueva });
                ctx.DatasetsReCiPe_ep_ss.Add(new DatasetReCiPe_ep_s() { Id = idNueva });
                ctx.DatasetsTRACIs.Add(new DatasetTRACI() { Id = idNueva });
                ctx.DatasetsEPDEN15804ecos.Add(new DatasetEPD_EN15804eco() { Id = idNueva });
            }
            else
            {
                // Add, unlike the indexer assignment in Guardar, is meant for an id not yet
                // present in the map.
                dsf.GetMetodo(Metodos.HuellaHídrica).Add(idNueva, new DatasetAgua() { Id = idNueva });
                dsf.GetMetodo(Metodos.Coste).Add(idNueva, new DatasetCoste() { Id = idNueva });
                dsf.GetMetodo(Metodos.ILCD).Add(idNueva, new DatasetILCD() { Id = idNueva });
                dsf.GetMetodo(Metodos.EF31).Add(idNueva, new DatasetEF31() { Id = idNueva });
                dsf.GetMetodo(Metodos.ILCD_EN15804).Add(idNueva, new DatasetILCD_EN15804() { Id = idNueva });
                dsf.GetMetodo(Metodos.EF31_EN15804).Add(idNueva, new DatasetEF31_EN15804() { Id = idNueva });
                dsf.GetMetodo(Metodos.CML2001_base).Add(idNueva, new DatasetCML() { Id = idNueva });
                dsf.GetMetodo(Metodos.IPCC2001).Add(idNueva, new DatasetIPCC2001() { Id = idNueva });
                dsf.GetMetodo(Metodos.IPCC2007).Add(idNueva, new DatasetIPCC2007() { Id = idNueva });
                dsf.GetMetodo(Metodos.IPCC2013).Add(idNueva, new DatasetIPCC2013() { Id = idNueva });                
                dsf.GetMetodo(Metodos.IPCC2013_cf).Add(idNueva, new DatasetIPCC2013cf() { Id = idNueva });
                dsf.GetMetodo(Metodos.IPCC2021).Add(idNueva, new DatasetIPCC2021() { Id = idNueva });
                dsf.GetMetodo(Metodos.IPCC_Ecoinvent).Add(idNueva, new DatasetIPCCeco() { Id = idNueva });                
                dsf.GetMetodo(Metodos.IPCC_OECC).Add(idNueva, new DatasetIPCCoecc() { Id = idNueva });

                dsf.GetMetodo(Metodos.ReCiPe).Add(idNueva, new DatasetReCiPe() { Id = idNueva });
                dsf.GetMetodo(Metodos.ReCiPe_Endpoint).Add(idNueva, new DatasetReCiPe_ep() { Id = idNueva });                
                dsf.GetMetodo(Metodos.ReCiPe_Endpoint_Ecosistema_Agua).Add(idNueva, new DatasetReCiPe_ep_ea() { Id = idNueva });
                dsf.GetMetodo(Metodos.ReCiPe_Endpoint_Ecosistema_Mar).Add(idNueva, new DatasetReCiPe_ep_em() { Id = idNueva });
                dsf.GetMetodo(Metodos.ReCiPe_Endpoint_Ecosistema_Terrestre).Add(idNueva, new DatasetReCiPe_ep_et() { Id = idNueva });
                dsf.GetMetodo(Metodos.ReCiPe_Endpoint_Recursos).Add(idNueva, new DatasetReCiPe_ep_r() { Id = idNueva });
                dsf.GetMetodo(Metodos.ReCiPe_Endpoint_Salud).Add(idNueva, new DatasetReCiPe_ep_s() { Id = idNueva });
                dsf.GetMetodo(Metodos.TRACI).Add(idNueva, new DatasetTRACI() { Id = idNueva });
                dsf.GetMetodo(Metodos.EPD_EN15804_Ecoinvent).Add(idNueva, new DatasetEPD_EN15804eco() { Id = idNueva });
            }
        }
        /// <summary>
        /// Drops each id from every method map in the enum range, touching only the cache and never
        /// the tables. An empty list does nothing.
        /// </summary>
        internal void BorrarCache(List<uint> ids)
        {
            for (Metodos m = Metodos.ILCD; m < Metodos.MAXV; m++)
            {
                if (m == Metodos.CML2001_nobase) continue;
                foreach (var factorId in ids)
                    dsf.GetMetodo(m).Remove(factorId);
            }
        }
        /// <summary>
        /// Pushes the records whose ids are listed in
        /// datosNuevos.OnlineCambios.CompuestosYFactores, looking each id up in every method map of
        /// datosNuevos. With ctx, the 23 entities for an id are passed to Update, which EF Core
        /// stages as a modification keyed by the entity's key, written when the caller saves.
        /// Without ctx, the cached object for that id in each method map is replaced by the one
        /// from datosNuevos.
        /// </summary>
        internal void Guardar(DatasetsUsuario datosNuevos, DBContext ctx = null)
        {
            // Ids not in this list are left alone even if their objects in datosNuevos differ.
            foreach (var factorId in datosNuevos.OnlineCambios.CompuestosYFactores)
            {
                if (ctx != null)
                {
                    // The cast picks the table's entity type; a map holding another type throws
                    // InvalidCastException here.
                    ctx.DatasetsAguas.Update((DatasetAgua)datosNuevos.GetMetodo(Metodos.HuellaHídrica)[factorId]);
                    ctx.DatasetsCostes.Update((DatasetCoste)datosNuevos.GetMetodo(Metodos.Coste)[factorId]);
                    ctx.DatasetsILCDs.Update((DatasetILCD)datosNuevos.GetMetodo(Metodos.ILCD)[factorId]);
                    ctx.DatasetsEF31s.Update((DatasetEF31)datosNuevos.GetMetodo(Metodos.EF31)[factorId]);
                    ctx.DatasetsILCDEN15804s.Update((DatasetILCD_EN15804)datosNuevos.GetMetodo(Metodos.ILCD_EN15804)[factorId]);
                    ctx.DatasetsEF31EN15804s.Update((DatasetEF31_EN15804)datosNuevos.GetMetodo(Metodos.EF31_EN15804)[factorId]);
                    ctx.DatasetsCMLs.Update((DatasetCML)datosNuevos.GetMetodo(Metodos.CML2001_base)[factorId]);
                    ctx.DatasetsIPCC2001s.Update((DatasetIPCC2001)datosNuevos.GetMetodo(Metodos.IPCC2001)[factorId]);
                    ctx.DatasetsIPCC2007s.Update((DatasetIPCC2007)datosNuevos.GetMetodo(Metodos.IPCC2007)[factorId]);
                    ctx.DatasetsIPCC2013s.Update((DatasetIPCC2013)datosNuevos.GetMetodo(Metodos.IPCC2013)[factorId]);
                    ctx.DatasetsIPCC2013cfs.Update((DatasetIPCC2013cf)datosNuevos.GetMetodo(Metodos.IPCC2013_cf)[factorId]);
                    ctx.DatasetsIPCC2021s.Update((DatasetIPCC2021)datosNuevos.GetMetodo(Metodos.IPCC2021)[factorId]);
                    ctx.DatasetsIPCCecos.Update((DatasetIPCCeco)datosNuevos.GetMetodo(Metodos.IPCC_Ecoinvent)[factorId]);
                    ctx.DatasetsIPCCoeccs.Update((DatasetIPCCoecc)datosNuevos.GetMetodo(Metodos.IPCC_OECC)[factorId]);
                    ctx.DatasetsReCiPes.Update((DatasetReCiPe)datosNuevos.GetMetodo(Metodos.ReCiPe)[factorId]);
                    ctx.DatasetsReCiPe_eps.Update((DatasetReCiPe_ep)datosNuevos.GetMetodo(Metodos.ReCiPe_Endpoint)[factorId]);
                    ctx.DatasetsReCiPe_ep_eas.Update((DatasetReCiPe_ep_ea)datosNuevos.GetMetodo(Metodos.ReCiPe_Endpoint_Ecosistema_Agua)[factorId]);
                    ctx.DatasetsReCiPe_ep_ems.Update((DatasetReCiPe_ep_em)datosNuevos.GetMetodo(Metodos.ReCiPe_Endpoint_Ecosistema_Mar)[factorId]);
                    ctx.DatasetsReCiPe_ep_ets.Update((DatasetReCiPe_ep_et)datosNuevos.GetMetodo(Metodos.ReCiPe_Endpoint_Ecosistema_Terrestre)[factorId]);
                    ctx.DatasetsReCiPe_ep_rs.Update((DatasetReCiPe_ep_r)datosNuevos.GetMetodo(Metodos.ReCiPe_Endpoint_Recursos)[factorId]);
                    ctx.DatasetsReCiPe_ep_ss.Update((DatasetReCiPe_ep_s)datosNuevos.GetMetodo(Metodos.ReCiPe_Endpoint_Salud)[factorId]);
                    ctx.DatasetsTRACIs.Update((DatasetTRACI)datosNuevos.GetMetodo(Metodos.TRACI)[factorId]);
                    ctx.DatasetsEPDEN15804ecos.Update((DatasetEPD_EN15804eco)datosNuevos.GetMetodo(Metodos.EPD_EN15804_Ecoinvent)[factorId]);
                }
                else
                {
                    // Same loop bounds and skip as IniciarCache and BorrarCache, so the cache
                    // update covers exactly the methods those load and clear.
                    for (Metodos m = Metodos.ILCD; m < Metodos.MAXV; m++)
                    {
                        if (m == Metodos.CML2001_nobase) continue;
                        dsf.GetMetodo(m)[factorId] = datosNuevos.GetMetodo(m)[factorId];
                    }
                }
            }
        }

        /// <summary>
        /// Stages every entry of each of nuevos' 23 method maps as a new row on ctx, keeping the
        /// Ids already set on the objects. Nothing is saved and dsf is not read or written, so the
        /// method works without an instance. An empty map adds nothing for its table.
        /// </summary>
        internal static void Duplicar(DatasetsUsuario nuevos, DBContext ctx)
        {            
            // ctx is dereferenced directly; unlike Crear and Guardar there is no cache branch when
            // it is null.
            ctx.DatasetsAguas.AddRange(nuevos.GetMetodo(Metodos.HuellaHídrica).Select(x => (DatasetAgua)x.Value));
            ctx.DatasetsCostes.AddRange(nuevos.GetMetodo(Metodos.Coste).Select(x => (DatasetCoste)x.Value));
            ctx.DatasetsILCDs.AddRange(nuevos.GetMetodo(Metodos.ILCD).Select(x => (DatasetILCD)x.Value));
            ctx.DatasetsILCDEN15804s.AddRange(nuevos.GetMetodo(Metodos.ILCD_EN15804).Select(x => (DatasetILCD_EN15804)x.Value));
            ctx.DatasetsEF31s.AddRange(nuevos.GetMetodo(Metodos.EF31).Select(x => (DatasetEF31)x.Value));
            ctx.DatasetsEF31EN15804s.AddRange(nuevos.GetMetodo(Metodos.EF31_EN15804).Select(x => (DatasetEF31_EN15804)x.Value));
            ctx.DatasetsCMLs.AddRange(nuevos.GetMetodo(Metodos.CML2001_base).Select(x => (DatasetCML)x.Value));
            ctx.DatasetsIPCC2001s.AddRange(nuevos.GetMetodo(Metodos.IPCC2001).Select(x => (DatasetIPCC2001)x.Value));
            ctx.DatasetsIPCC2007s.AddRange(nuevos.GetMetodo(Metodos.IPCC2007).Select(x => (DatasetIPCC2007)x.Value));
            ctx.DatasetsIPCC2013s.AddRange(nuevos.GetMetodo(Metodos.IPCC2013).Select(x => (DatasetIPCC2013)x.Value));
            ctx.DatasetsIPCC2013cfs.AddRange(nuevos.GetMetodo(Metodos.IPCC2013_cf).Select(x => (DatasetIPCC2013cf)x.Value));
            ctx.DatasetsIPCC2021s.AddRange(nuevos.GetMetodo(Metodos.IPCC2021).Select(x => (DatasetIPCC2021)x.Value));
            ctx.DatasetsIPCCecos.AddRange(nuevos.GetMetodo(Metodos.IPCC_Ecoinvent).Select(x => (DatasetIPCCeco)x.Value));
            ctx.DatasetsIPCCoeccs.AddRange(nuevos.GetMetodo(Metodos.IPCC_OECC).Select(x => (DatasetIPCCoecc)x.Value));
            ctx.DatasetsReCiPes.AddRange(nuevos.GetMetodo(Metodos.ReCiPe).Select(x => (DatasetReCiPe)x.Value));
            ctx.DatasetsReCiPe_eps.AddRange(nuevos.GetMetodo(Metodos.ReCiPe_Endpoint).Select(x => (DatasetReCiPe_ep)x.Value));
            ctx.DatasetsReCiPe_ep_eas.AddRange(nuevos.GetMetodo(Metodos.ReCiPe_Endpoint_Ecosistema_Agua).Select(x => (DatasetReCiPe_ep_ea)x.Value));
            ctx.DatasetsReCiPe_ep_ems.AddRange(nuevos.GetMetodo(Metodos.ReCiPe_Endpoint_Ecosistema_Mar).Select(x => (DatasetReCiPe_ep_em)x.Value));
            ctx.DatasetsReCiPe_ep_ets.AddRange(nuevos.GetMetodo(Metodos.ReCiPe_Endpoint_Ecosistema_Terrestre).Select(x => (DatasetReCiPe_ep_et)x.Value));
            ctx.DatasetsReCiPe_ep_rs.AddRange(nuevos.GetMetodo(Metodos.ReCiPe_Endpoint_Recursos).Select(x => (DatasetReCiPe_ep_r)x.Value));
            ctx.DatasetsReCiPe_ep_ss.AddRange(nuevos.GetMetodo(Metodos.ReCiPe_Endpoint_Salud).Select(x => (DatasetReCiPe_ep_s)x.Value));
            ctx.DatasetsTRACIs.AddRange(nuevos.GetMetodo(Metodos.TRACI).Select(x => (DatasetTRACI)x.Value));
            ctx.DatasetsEPDEN15804ecos.AddRange(nuevos.GetMetodo(Metodos.EPD_EN15804_Ecoinvent).Select(x => (DatasetEPD_EN15804eco)x.Value));
        }
    }
}
