/*
 * Moves per-user factor datasets between the online database context and a DatasetsUsuario
 * container, one table for each calculation method in GEnums.Metodos, 23 in all. The two loading
 * methods read tables without tracking into dictionaries keyed by Id, with entities boxed as
 * object, and store each dictionary under its method. The writing methods go the other way: they
 * cast those boxed values back to the concrete entity types and stage them in a context as inserts
 * or updates. None of the methods calls SaveChanges, so the caller must save the context after
 * Crear, Guardar or Duplicar before anything reaches the database. Every method must pair each
 * enum value with the same DbSet and entity type, because a mismatch shows up only as an
 * InvalidCastException at runtime.
 */
using API_3_19_0_7.BasesDatos.EF.Aire;
using DataSetsBase;
using DataSetsBase.Fuentes;
using DataSetsBase.Fuentes_Comunes;
using Microsoft.EntityFrameworkCore;

namespace API_3_19_0_7.BasesDatos.Fuentes
{
    /// <summary>
    /// The instance methods work through the one context given here. Duplicar is static and takes
    /// its own context, so it can write into a context other than gp.
    /// </summary>
    internal class CFactores(DBContextCifradoOnline ctx)
    {
        /// <summary>
        /// Every instance method shares this context. Each query is awaited before the next starts
        /// because an EF Core DbContext does not allow overlapping async operations on one
        /// instance, so the loads below must not be rewritten as parallel tasks over gp.
        /// </summary>
        private readonly DBContextCifradoOnline gp = ctx;

        /// <summary>
        /// Builds a new container holding every row of all 23 tables, so memory and query time grow
        /// with table size. Each table becomes one dictionary from Id to its entity boxed as
        /// object, and the write methods later cast these back. AsNoTracking leaves the loaded
        /// entities detached from gp, so edits made to them are not seen by the tracker until
        /// Guardar passes them to Update.
        /// </summary>
        public async Task<DatasetsUsuario> IniciarCache()
        {
            // Starts empty. A method whose table has no rows still gets an entry holding an empty
            // dictionary, because ToDictionaryAsync returns an empty dictionary when there are no
            // rows.
            DatasetsUsuario dsf = new();

            // ToDictionaryAsync throws on a repeated key, so each load relies on Id being unique
            // within its table.
            dsf.SetMetodo(
                GEnums.Metodos.HuellaHídrica,
                await gp.DatasetsAguas
                    .AsNoTracking()
                    .ToDictionaryAsync(x => x.Id, x => (object)x)
            );

            dsf.SetMetodo(
                GEnums.Metodos.Coste,
                await gp.DatasetsCostes
                    .AsNoTracking()
                    .ToDictionaryAsync(x => x.Id, x => (object)x)
            );

            dsf.SetMetodo(
                GEnums.Metodos.ILCD,
                await gp.DatasetsILCDs
                    .AsNoTracking()
                    .ToDictionaryAsync(x => x.Id, x => (object)x)
            );

            dsf.SetMetodo(
                GEnums.Metodos.ILCD_EN15804,
                await gp.DatasetsILCDEN15804s
                    .AsNoTracking()
                    .ToDictionaryAsync(x => x.Id, x => (object)x)
            );

            dsf.SetMetodo(
                GEnums.Metodos.EF31,
                await gp.DatasetsEF31s
                    .AsNoTracking()
                    .ToDictionaryAsync(x => x.Id, x => (object)x)
            );

            dsf.SetMetodo(
                GEnums.Metodos.EF31_EN15804,
                await gp.DatasetsEF31EN15804s
                    .AsNoTracking()
                    .ToDictionaryAsync(x => x.Id, x => (object)x)
            );

            dsf.SetMetodo(
                GEnums.Metodos.CML2001_base,
                await gp.DatasetsCMLs
                    .AsNoTracking()
                    .ToDictionaryAsync(x => x.Id, x => (object)x)
            );

            dsf.SetMetodo(
                GEnums.Metodos.IPCC2001,
                await gp.DatasetsIPCC2001s
                    .AsNoTracking()
                    .ToDictionaryAsync(x => x.Id, x => (object)x)
            );

            dsf.SetMetodo(
                GEnums.Metodos.IPCC2007,
                await gp.DatasetsIPCC2007s
                    .AsNoTracking()
                    .ToDictionaryAsync(x => x.Id, x => (object)x)
            );

            dsf.SetMetodo(
                GEnums.Metodos.IPCC2013,
                await gp.DatasetsIPCC2013s
                    .AsNoTracking()
                    .ToDictionaryAsync(x => x.Id, x => (object)x)
            );

            dsf.SetMetodo(
                GEnums.Metodos.IPCC2013_cf,
                await gp.DatasetsIPCC2013cfs
                    .AsNoTracking()
                    .ToDictionaryAsync(x => x.Id, x => (object)x)
            );

            dsf.SetMetodo(
                GEnums.Metodos.IPCC2021,
                await gp.DatasetsIPCC2021s
                    .AsNoTracking()
                    .ToDictionaryAsync(x => x.Id, x => (object)x)
            );

            dsf.SetMetodo(
                GEnums.Metodos.IPCC_Ecoinvent,
                await gp.DatasetsIPCCecos
                    .AsNoTracking()
                    .ToDictionaryAsync(x => x.Id, x => (object)x)
            );

            dsf.SetMetodo(
                GEnums.Metodos.IPCC_OECC,
                await gp.DatasetsIPCCoeccs
                    .AsNoTracking()
                    .ToDictionaryAsync(x => x.Id, x => (object)x)
            );

            dsf.SetMetodo(
                GEnums.Metodos.ReCiPe,
                await gp.DatasetsReCiPes
                    .AsNoTracking()
                    .ToDictionaryAsync(x => x.Id, x => (object)x)
            );

            dsf.SetMetodo(
                GEnums.Metodos.ReCiPe_Endpoint,
                await gp.DatasetsReCiPe_eps
                    .AsNoTracking()
                    .ToDictionaryAsync(x => x.Id, x => (object)x)
            );

            dsf.SetMetodo(
                GEnums.Metodos.ReCiPe_Endpoint_Ecosistema_Agua,
                await gp.DatasetsReCiPe_ep_eas
                    .AsNoTracking()
                    .ToDictionaryAsync(x => x.Id, x => (object)x)
            );

            dsf.SetMetodo(
                GEnums.Metodos.ReCiPe_Endpoint_Ecosistema_Mar,
                await gp.DatasetsReCiPe_ep_ems
                    .AsNoTracking()
                    .ToDictionaryAsync(x => x.Id, x => (object)x)
            );

            dsf.SetMetodo(
                GEnums.Metodos.ReCiPe_Endpoint_Ecosistema_Terrestre,
                await gp.DatasetsReCiPe_ep_ets
                    .AsNoTracking()
                    .ToDictionaryAsync(x => x.Id, x => (object)x)
            );

            dsf.SetMetodo(
                GEnums.Metodos.ReCiPe_Endpoint_Recursos,
                await gp.DatasetsReCiPe_ep_rs
                    .AsNoTracking()
                    .ToDictionaryAsync(x => x.Id, x => (object)x)
            );

            dsf.SetMetodo(
                GEnums.Metodos.ReCiPe_Endpoint_Salud,
                await gp.DatasetsReCiPe_ep_ss
                    .AsNoTracking()
                    .ToDictionaryAsync(x => x.Id, x => (object)x)
            );

            dsf.SetMetodo(
                GEnums.Metodos.TRACI,
                await gp.DatasetsTRACIs
                    .AsNoTracking()
                    .ToDictionaryAsync(x => x.Id, x => (object)x)
            );

            dsf.SetMetodo(
                GEnums.Metodos.EPD_EN15804_Ecoinvent,
                await gp.DatasetsEPDEN15804ecos
                    .AsNoTracking()
                    .ToDictionaryAsync(x => x.Id, x => (object)x)
            );

            // The caller gets a container in which all 23 methods hold their full tables, and it
            // can later be passed to GetPorIds as its dsf argument.
            return dsf;
        }

        /// <summary>
        /// Loads only the listed Ids. It writes into the caller's container instead of creating one
        /// and returns that same instance, so the result and dsf are one object. Each table's
        /// filtered dictionary goes to SetMetodo under its method, and an Id with no row in a table
        /// is absent from that dictionary. Example: ids = [5, 9] with only row 5 in the water table
        /// gives a HuellaHídrica dictionary holding key 5 alone.
        /// </summary>
        public async Task<DatasetsUsuario> GetPorIds(List<uint> ids, DatasetsUsuario dsf)
        {
            // EF Core translates ids.Contains inside the query into an SQL IN over the list's
            // values. An empty list gives empty dictionaries for every method. Repeated Ids in the
            // list do not create repeated keys, because each matching row comes back once.
            dsf.SetMetodo(
                GEnums.Metodos.HuellaHídrica,
                await gp.DatasetsAguas
                    .AsNoTracking()
                    .Where(x => ids.Contains(x.Id))
                    .ToDictionaryAsync(x => x.Id, x => (object)x)
            );

            dsf.SetMetodo(
                GEnums.Metodos.Coste,
                await gp.DatasetsCostes
                    .AsNoTracking()
                    .Where(x => ids.Contains(x.Id))
                    .ToDictionaryAsync(x => x.Id, x => (object)x)
            );

            dsf.SetMetodo(
                GEnums.Metodos.ILCD,
                await gp.DatasetsILCDs
                    .AsNoTracking()
                    .Where(x => ids.Contains(x.Id))
                    .ToDictionaryAsync(x => x.Id, x => (object)x)
            );

            dsf.SetMetodo(
                GEnums.Metodos.ILCD_EN15804,
                await gp.DatasetsILCDEN15804s
                    .AsNoTracking()
                    .Where(x => ids.Contains(x.Id))
                    .ToDictionaryAsync(x => x.Id, x => (object)x)
            );

            dsf.SetMetodo(
                GEnums.Metodos.EF31,
                await gp.DatasetsEF31s
                    .AsNoTracking()
                    .Where(x => ids.Contains(x.Id))
                    .ToDictionaryAsync(x => x.Id, x => (object)x)
            );

            dsf.SetMetodo(
                GEnums.Metodos.EF31_EN15804,
                await gp.DatasetsEF31EN15804s
                    .AsNoTracking()
                    .Where(x => ids.Contains(x.Id))
                    .ToDictionaryAsync(x => x.Id, x => (object)x)
            );

            dsf.SetMetodo(
                GEnums.Metodos.CML2001_base,
                await gp.DatasetsCMLs
                    .AsNoTracking()
                    .Where(x => ids.Contains(x.Id))
                    .ToDictionaryAsync(x => x.Id, x => (object)x)
            );

            dsf.SetMetodo(
                GEnums.Metodos.IPCC2001,
                await gp.DatasetsIPCC2001s
                    .AsNoTracking()
                    .Where(x => ids.Contains(x.Id))
                    .ToDictionaryAsync(x => x.Id, x => (object)x)
            );

            dsf.SetMetodo(
                GEnums.Metodos.IPCC2007,
                await gp.DatasetsIPCC2007s
                    .AsNoTracking()
                    .Where(x => ids.Contains(x.Id))
                    .ToDictionaryAsync(x => x.Id, x => (object)x)
            );

            dsf.SetMetodo(
                GEnums.Metodos.IPCC2013,
                await gp.DatasetsIPCC2013s
                    .AsNoTracking()
                    .Where(x => ids.Contains(x.Id))
                    .ToDictionaryAsync(x => x.Id, x => (object)x)
            );

            dsf.SetMetodo(
                GEnums.Metodos.IPCC2013_cf,
                await gp.DatasetsIPCC2013cfs
                    .AsNoTracking()
                    .Where(x => ids.Contains(x.Id))
                    .ToDictionaryAsync(x => x.Id, x => (object)x)
            );

            dsf.SetMetodo(
                GEnums.Metodos.IPCC2021,
                await gp.DatasetsIPCC2021s
                    .AsNoTracking()
                    .Where(x => ids.Contains(x.Id))
                    .ToDictionaryAsync(x => x.Id, x => (object)x)
            );

            dsf.SetMetodo(
                GEnums.Metodos.IPCC_Ecoinvent,
                await gp.DatasetsIPCCecos
                    .AsNoTracking()
                    .Where(x => ids.Contains(x.Id))
                    .ToDictionaryAsync(x => x.Id, x => (object)x)
            );

            dsf.SetMetodo(
                GEnums.Metodos.IPCC_OECC,
                await gp.DatasetsIPCCoeccs
                    .AsNoTracking()
                    .Where(x => ids.Contains(x.Id))
                    .ToDictionaryAsync(x => x.Id, x => (object)x)
            );

            dsf.SetMetodo(
                GEnums.Metodos.ReCiPe,
                await gp.DatasetsReCiPes
                    .AsNoTracking()
                    .Where(x => ids.Contains(x.Id))
                    .ToDictionaryAsync(x => x.Id, x => (object)x)
            );

            dsf.SetMetodo(
                GEnums.Metodos.ReCiPe_Endpoint,
                await gp.DatasetsReCiPe_eps
                    .AsNoTracking()
                    .Where(x => ids.Contains(x.Id))
                    .ToDictionaryAsync(x => x.Id, x => (object)x)
            );

            dsf.SetMetodo(
                GEnums.Metodos.ReCiPe_Endpoint_Ecosistema_Agua,
                await gp.DatasetsReCiPe_ep_eas
                    .AsNoTracking()
                    .Where(x => ids.Contains(x.Id))
                    .ToDictionaryAsync(x => x.Id, x => (object)x)
            );

            dsf.SetMetodo(
                GEnums.Metodos.ReCiPe_Endpoint_Ecosistema_Mar,
                await gp.DatasetsReCiPe_ep_ems
                    .AsNoTracking()
                    .Where(x => ids.Contains(x.Id))
                    .ToDictionaryAsync(x => x.Id, x => (object)x)
            );

            dsf.SetMetodo(
                GEnums.Metodos.ReCiPe_Endpoint_Ecosistema_Terrestre,
                await gp.DatasetsReCiPe_ep_ets
                    .AsNoTracking()
                    .Where(x => ids.Contains(x.Id))
                    .ToDictionaryAsync(x => x.Id, x => (object)x)
            );

            dsf.SetMetodo(
                GEnums.Metodos.ReCiPe_Endpoint_Recursos,
                await gp.DatasetsReCiPe_ep_rs
                    .AsNoTracking()
                    .Where(x => ids.Contains(x.Id))
                    .ToDictionaryAsync(x => x.Id, x => (object)x)
            );

            dsf.SetMetodo(
                GEnums.Metodos.ReCiPe_Endpoint_Salud,
                await gp.DatasetsReCiPe_ep_ss
                    .AsNoTracking()
                    .Where(x => ids.Contains(x.Id))
                    .ToDictionaryAsync(x => x.Id, x => (object)x)
            );

            dsf.SetMetodo(
                GEnums.Metodos.TRACI,
                await gp.DatasetsTRACIs
                    .AsNoTracking()
                    .Where(x => ids.Contains(x.Id))
                    .ToDictionaryAsync(x => x.Id, x => (object)x)
            );

            dsf.SetMetodo(
                GEnums.Metodos.EPD_EN15804_Ecoinvent,
                await gp.DatasetsEPDEN15804ecos
                    .AsNoTracking()
                    .Where(x => ids.Contains(x.Id))
                    .ToDictionaryAsync(x => x.Id, x => (object)x)
            );

            return dsf;
        }

        /// <summary>
        /// Stages one row per table, 23 in all, each carrying idNueva and default values in every
        /// other column, so a new Id appears in every method's table together. AddAsync only marks
        /// the entities as Added in gp and nothing is inserted until the caller saves. An idNueva
        /// that already exists fails at save as a key conflict, or at once if gp already tracks an
        /// entity with that key.
        /// </summary>
        internal async Task Crear(uint idNueva)
        {
            // The target-typed new() builds the entity type of the DbSet it is added to, so each
            // of these lines creates a different class.
            await gp.DatasetsAguas.AddAsync(new() { Id = idNueva });
            await gp.DatasetsCostes.AddAsync(new() { Id = idNueva });
            await gp.DatasetsILCDs.AddAsync(new() { Id = idNueva });
            await gp.DatasetsILCDEN15804s.AddAsync(new() { Id = idNueva });
            await gp.DatasetsEF31s.AddAsync(new() { Id = idNueva });
            await gp.DatasetsEF31EN15804s.AddAsync(new() { Id = idNueva });
            await gp.DatasetsCMLs.AddAsync(new() { Id = idNueva });
            await gp.DatasetsIPCC2001s.AddAsync(new() { Id = idNueva });
            await gp.DatasetsIPCC2007s.AddAsync(new() { Id = idNueva });
            await gp.DatasetsIPCC2013s.AddAsync(new() { Id = idNueva });
            await gp.DatasetsIPCC2013cfs.AddAsync(new() { Id = idNueva });
            await gp.DatasetsIPCC2021s.AddAsync(new() { Id = idNueva });
            await gp.DatasetsIPCCecos.AddAsync(new() { Id = idNueva });
            await gp.DatasetsIPCCoeccs.AddAsync(new() { Id = idNueva });
            await gp.DatasetsReCiPes.AddAsync(new() { Id = idNueva });
            await gp.DatasetsReCiPe_eps.AddAsync(new() { Id = idNueva });
            await gp.DatasetsReCiPe_ep_eas.AddAsync(new() { Id = idNueva });
            await gp.DatasetsReCiPe_ep_ems.AddAsync(new() { Id = idNueva });
            await gp.DatasetsReCiPe_ep_ets.AddAsync(new() { Id = idNueva });
            await gp.DatasetsReCiPe_ep_rs.AddAsync(new() { Id = idNueva });
            await gp.DatasetsReCiPe_ep_ss.AddAsync(new() { Id = idNueva });
            await gp.DatasetsTRACIs.AddAsync(new() { Id = idNueva });
            // This list must stay in step with IniciarCache and Guardar. If a table were left out
            // here, that table would have no row for the new Id, and after a reload Guardar's
            // lookup of that Id in its dictionary would throw.
            await gp.DatasetsEPDEN15804ecos.AddAsync(new() { Id = idNueva });
        }

        /// <summary>
        /// Marks changed rows for update without saving. For each Id in
        /// OnlineCambios.CompuestosYFactores it takes that Id's entity from all 23 method
        /// dictionaries and passes it to Update. Update attaches a detached entity and flags all
        /// its properties as modified, so the later save writes whole rows rather than only the
        /// changed columns. The method is synchronous because Update only changes tracker state and
        /// runs no query.
        /// </summary>
        internal void Guardar(DatasetsUsuario datosNuevos)
        {
            // Each listed Id must exist in every method's dictionary, otherwise
            // KeyNotFoundException is raised partway through, after the earlier Update calls are
            // already staged on gp. Example: if 7 is listed but the TRACI dictionary has no key 7,
            // the first 21 tables are staged for 7 and then the exception is thrown. An empty
            // collection stages nothing.
            foreach (uint id in datosNuevos.OnlineCambios.CompuestosYFactores)
            {
                // Each line fetches the method's container again through GetMetodo, casts it to
                // Dictionary<uint, object>, picks the Id and casts the value to the table's entity
                // type. A wrong container type or entity type throws InvalidCastException here.
                // Update also throws if gp already tracks a different instance with the same key,
                // for example one staged by Crear in the same context.
                gp.DatasetsAguas.Update((DatasetAgua)((Dictionary<uint, object>)datosNuevos.GetMetodo(GEnums.Metodos.HuellaHídrica))[id]);
                gp.DatasetsCostes.Update((DatasetCoste)((Dictionary<uint, object>)datosNuevos.GetMetodo(GEnums.Metodos.Coste))[id]);
                gp.DatasetsILCDs.Update((DatasetILCD)((Dictionary<uint, object>)datosNuevos.GetMetodo(GEnums.Metodos.ILCD))[id]);
                gp.DatasetsILCDEN15804s.Update((DatasetILCD_EN15804)((Dictionary<uint, object>)datosNuevos.GetMetodo(GEnums.Metodos.ILCD_EN15804))[id]);
                gp.DatasetsEF31s.Update((DatasetEF31)((Dictionary<uint, object>)datosNuevos.GetMetodo(GEnums.Metodos.EF31))[id]);
                gp.DatasetsEF31EN15804s.Update((DatasetEF31_EN15804)((Dictionary<uint, object>)datosNuevos.GetMetodo(GEnums.Metodos.EF31_EN15804))[id]);
                gp.DatasetsCMLs.Update((DatasetCML)((Dictionary<uint, object>)datosNuevos.GetMetodo(GEnums.Metodos.CML2001_base))[id]);
                gp.DatasetsIPCC2001s.Update((DatasetIPCC2001)((Dictionary<uint, object>)datosNuevos.GetMetodo(GEnums.Metodos.IPCC2001))[id]);
                gp.DatasetsIPCC2007s.Update((DatasetIPCC2007)((Dictionary<uint, object>)datosNuevos.GetMetodo(GEnums.Metodos.IPCC2007))[id]);
                gp.DatasetsIPCC2013s.Update((DatasetIPCC2013)((Dictionary<uint, object>)datosNuevos.GetMetodo(GEnums.Metodos.IPCC2013))[id]);
                gp.DatasetsIPCC2013cfs.Update((DatasetIPCC2013cf)((Dictionary<uint, object>)datosNuevos.GetMetodo(GEnums.Metodos.IPCC2013_cf))[id]);
                gp.DatasetsIPCC2021s.Update((DatasetIPCC2021)((Dictionary<uint, object>)datosNuevos.GetMetodo(GEnums.Metodos.IPCC2021))[id]);
                gp.DatasetsIPCCecos.Update((DatasetIPCCeco)((Dictionary<uint, object>)datosNuevos.GetMetodo(GEnums.Metodos.IPCC_Ecoinvent))[id]);
                gp.DatasetsIPCCoeccs.Update((DatasetIPCCoecc)((Dictionary<uint, object>)datosNuevos.GetMetodo(GEnums.Metodos.IPCC_OECC))[id]);
                gp.DatasetsReCiPes.Update((DatasetReCiPe)((Dictionary<uint, object>)datosNuevos.GetMetodo(GEnums.Metodos.ReCiPe))[id]);
                gp.DatasetsReCiPe_eps.Update((DatasetReCiPe_ep)((Dictionary<uint, object>)datosNuevos.GetMetodo(GEnums.Metodos.ReCiPe_Endpoint))[id]);
                gp.DatasetsReCiPe_ep_eas.Update((DatasetReCiPe_ep_ea)((Dictionary<uint, object>)datosNuevos.GetMetodo(GEnums.Metodos.ReCiPe_Endpoint_Ecosistema_Agua))[id]);
                gp.DatasetsReCiPe_ep_ems.Update((DatasetReCiPe_ep_em)((Dictionary<uint, object>)datosNuevos.GetMetodo(GEnums.Metodos.ReCiPe_Endpoint_Ecosistema_Mar))[id]);
                gp.DatasetsReCiPe_ep_ets.Update((DatasetReCiPe_ep_et)((Dictionary<uint, object>)datosNuevos.GetMetodo(GEnums.Metodos.ReCiPe_Endpoint_Ecosistema_Terrestre))[id]);
                gp.DatasetsReCiPe_ep_rs.Update((DatasetReCiPe_ep_r)((Dictionary<uint, object>)datosNuevos.GetMetodo(GEnums.Metodos.ReCiPe_Endpoint_Recursos))[id]);
                gp.DatasetsReCiPe_ep_ss.Update((DatasetReCiPe_ep_s)((Dictionary<uint, object>)datosNuevos.GetMetodo(GEnums.Metodos.ReCiPe_Endpoint_Salud))[id]);
                gp.DatasetsTRACIs.Update((DatasetTRACI)((Dictionary<uint, object>)datosNuevos.GetMetodo(GEnums.Metodos.TRACI))[id]);
                gp.DatasetsEPDEN15804ecos.Update((DatasetEPD_EN15804eco)((Dictionary<uint, object>)datosNuevos.GetMetodo(GEnums.Metodos.EPD_EN15804_Ecoinvent))[id]);
            }
        }

        /// <summary>
        /// Copies a whole container into ctx. Every value of every method dictionary is staged as
        /// Added and keeps the Id it already carries, so rows are inserted with the same keys they
        /// have in nuevos. The method is static and uses ctx rather than gp, so no CFactores
        /// instance is needed. ctx must not already track instances with those keys, empty
        /// dictionaries add nothing, and nothing reaches the database until ctx is saved.
        /// </summary>
        internal static async Task Duplicar(DatasetsUsuario nuevos, DBContextCifradoOnline ctx)
        {
            // Select is lazy, and AddRangeAsync enumerates it, so each value's cast runs during
            // the add. A value of the wrong type throws InvalidCastException there, after the
            // earlier tables have already been staged.
            await ctx.DatasetsAguas.AddRangeAsync(
                ((Dictionary<uint, object>)nuevos.GetMetodo(GEnums.Metodos.HuellaHídrica)).Select(x => (DatasetAgua)x.Value));
            await ctx.DatasetsCostes.AddRangeAsync(
                ((Dictionary<uint, object>)nuevos.GetMetodo(GEnums.Metodos.Coste)).Select(x => (DatasetCoste)x.Value));
            await ctx.DatasetsILCDs.AddRangeAsync(
                ((Dictionary<uint, object>)nuevos.GetMetodo(GEnums.Metodos.ILCD)).Select(x => (DatasetILCD)x.Value));
            await ctx.DatasetsILCDEN15804s.AddRangeAsync(
                ((Dictionary<uint, object>)nuevos.GetMetodo(GEnums.Metodos.ILCD_EN15804)).Select(x => (DatasetILCD_EN15804)x.Value));
            await ctx.DatasetsEF31s.AddRangeAsync(
                ((Dictionary<uint, object>)nuevos.GetMetodo(GEnums.Metodos.EF31)).Select(x => (DatasetEF31)x.Value));
            await ctx.DatasetsEF31EN15804s.AddRangeAsync(
                ((Dictionary<uint, object>)nuevos.GetMetodo(GEnums.Metodos.EF31_EN15804)).Select(x => (DatasetEF31_EN15804)x.Value));
            await ctx.DatasetsCMLs.AddRangeAsync(
                ((Dictionary<uint, object>)nuevos.GetMetodo(GEnums.Metodos.CML2001_base)).Select(x => (DatasetCML)x.Value));
            await ctx.DatasetsIPCC2001s.AddRangeAsync(
                ((Dictionary<uint, object>)nuevos.GetMetodo(GEnums.Metodos.IPCC2001)).Select(x => (DatasetIPCC2001)x.Value));
            await ctx.DatasetsIPCC2007s.AddRangeAsync(
                ((Dictionary<uint, object>)nuevos.GetMetodo(GEnums.Metodos.IPCC2007)).Select(x => (DatasetIPCC2007)x.Value));
            await ctx.DatasetsIPCC2013s.AddRangeAsync(
                ((Dictionary<uint, object>)nuevos.GetMetodo(GEnums.Metodos.IPCC2013)).Select(x => (DatasetIPCC2013)x.Value));
            await ctx.DatasetsIPCC2013cfs.AddRangeAsync(
                ((Dictionary<uint, object>)nuevos.GetMetodo(GEnums.Metodos.IPCC2013_cf)).Select(x => (DatasetIPCC2013cf)x.Value));
            await ctx.DatasetsIPCC2021s.AddRangeAsync(
                ((Dictionary<uint, object>)nuevos.GetMetodo(GEnums.Metodos.IPCC2021)).Select(x => (DatasetIPCC2021)x.Value));
            await ctx.DatasetsIPCCecos.AddRangeAsync(
                ((Dictionary<uint, object>)nuevos.GetMetodo(GEnums.Metodos.IPCC_Ecoinvent)).Select(x => (DatasetIPCCeco)x.Value));
            await ctx.DatasetsIPCCoeccs.AddRangeAsync(
                ((Dictionary<uint, object>)nuevos.GetMetodo(GEnums.Metodos.IPCC_OECC)).Select(x => (DatasetIPCCoecc)x.Value));
            await ctx.DatasetsReCiPes.AddRangeAsync(
                ((Dictionary<uint, object>)nuevos.GetMetodo(GEnums.Metodos.ReCiPe)).Select(x => (DatasetReCiPe)x.Value));
            await ctx.DatasetsReCiPe_eps.AddRangeAsync(
                ((Dictionary<uint, object>)nuevos.GetMetodo(GEnums.Metodos.ReCiPe_Endpoint)).Select(x => (DatasetReCiPe_ep)x.Value));
            await ctx.DatasetsReCiPe_ep_eas.AddRangeAsync(
                ((Dictionary<uint, object>)nuevos.GetMetodo(GEnums.Metodos.ReCiPe_Endpoint_Ecosistema_Agua)).Select(x => (DatasetReCiPe_ep_ea)x.Value));
            await ctx.DatasetsReCiPe_ep_ems.AddRangeAsync(
                ((Dictionary<uint, object>)nuevos.GetMetodo(GEnums.Metodos.ReCiPe_Endpoint_Ecosistema_Mar)).Select(x => (DatasetReCiPe_ep_em)x.Value));
            await ctx.DatasetsReCiPe_ep_ets.AddRangeAsync(
                ((Dictionary<uint, object>)nuevos.GetMetodo(GEnums.Metodos.ReCiPe_Endpoint_Ecosistema_Terrestre)).Select(x => (DatasetReCiPe_ep_et)x.Value));
            await ctx.DatasetsReCiPe_ep_rs.AddRangeAsync(
                ((Dictionary<uint, object>)nuevos.GetMetodo(GEnums.Metodos.ReCiPe_Endpoint_Recursos)).Select(x => (DatasetReCiPe_ep_r)x.Value));
            await ctx.DatasetsReCiPe_ep_ss.AddRangeAsync(
                ((Dictionary<uint, object>)nuevos.GetMetodo(GEnums.Metodos.ReCiPe_Endpoint_Salud)).Select(x => (DatasetReCiPe_ep_s)x.Value));
            await ctx.DatasetsTRACIs.AddRangeAsync(
                ((Dictionary<uint, object>)nuevos.GetMetodo(GEnums.Metodos.TRACI)).Select(x => (DatasetTRACI)x.Value));
            // As in Guardar, this list must cover the same 23 methods as IniciarCache. Any method
            // left out would leave its table without the copied rows while every other table
            // receives them.
            await ctx.DatasetsEPDEN15804ecos.AddRangeAsync(
                ((Dictionary<uint, object>)nuevos.GetMetodo(GEnums.Metodos.EPD_EN15804_Ecoinvent)).Select(x => (DatasetEPD_EN15804eco)x.Value));
        }
    }
}
