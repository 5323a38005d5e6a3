/*
 * Reads and writes datasets, their categories, flows and factors through one EF Core context, and
 * tells the other connected users of the same domain what changed. Each writer takes the domain's
 * connection lock from the session service and does its database work inside a transaction. It
 * then records the changed dataset ids or a category flag in the pending-change record of every
 * other connected user in the domain, and releases the lock. LeerDatasetsUsuario is the reading
 * side: it takes and clears the caller's pending record and reloads only the parts flagged there,
 * while IniciarCache loads every dataset and category at once. Factores and Flujos are built on
 * the same context, so the transactions and SaveChangesAsync calls here also cover what they add.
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
		/// <summary>
		/// Shared with Factores and Flujos, so work they do on it joins the transactions begun in
		/// this class.
		/// </summary>
		readonly DBContextCifradoOnline ctx;
		readonly ISesiones ctxSesion;
		/// <summary>
		/// Key for the session lock and for the set of connected users that receive change
		/// notifications.
		/// </summary>
		readonly string dominio;
		/// <summary>
		/// The caller's own id, skipped when other users are notified, so nobody is told about
		/// their own edits.
		/// </summary>
		readonly ushort idUsuario;
		/// <summary>
		/// Language passed to CTraducir for user-facing error text.
		/// </summary>
		readonly string idioma;
		internal CFuentes(DBContextCifradoOnline ctx, ISesiones ctxSesion, string dominio, ushort idUsuario, string idioma)
		{
			this.ctx = ctx;
            this.ctxSesion = ctxSesion;
            this.dominio = dominio;
            this.idUsuario = idUsuario;
			this.idioma = idioma;
			// Both helpers get this same context instance rather than their own, which is what
			// lets one SaveChangesAsync and commit here persist their changes too.
			Factores = new (ctx);
			Flujos = new (ctx);
		}
		public CFactores Factores { get; private set; }
        public CFlujos Flujos { get; private set; }

        public async Task<DatasetsUsuario> IniciarCache()
        {
            // Full load with no session lock and no transaction: every dataset, with its category
            // links and vehicle row, keyed by Id, plus every category. If a query fails, the
            // exception goes to ExMsj and the partly filled object is returned.
            DatasetsUsuario dsf = new ();
            try
            {
                dsf.Datasets.Set(
                    await ctx.Datasets.AsNoTracking()
                    .Include(c => c.DatasetCategorias_FK)
                    .Include(v => v.Vehiculo_FK)
                    .ToDictionaryAsync(x => x.Id, x => x)
                );
                dsf.Categorias.Set(
                    await ctx.DatasetsCategorias.AsNoTracking()
                    .ToDictionaryAsync(x => x.Id, x => x)
                );
            }
            catch (Exception ex)
            {
                CSQLite.ExMsj(ex);
            }
            return dsf;
        } 

        /// <summary>
        /// Returns only what other users changed since this user's last read. Returns null when the
        /// session holds no pending record for this user.
        /// </summary>
        public async Task<DatasetsUsuario> LeerDatasetsUsuario()
        {
            DatasetsUsuario? salida = null;
            
            await ctxSesion.GetLockConexionesAsync(dominio);
            try
            {
                // The read and the reset happen under the domain lock, which every writer also
                // holds while adding to this record. So no change can be added between the two
                // calls and then lost by the reset.
                var cambios = ctxSesion.GetCambiosDatasets(dominio, idUsuario);
                ctxSesion.ResetCambiosDatasets(dominio, idUsuario);
                if (cambios != null)
                {
                    salida = new DatasetsUsuario
                    {
                        OnlineCambios = cambios
                    };

                    // The transaction is opened lazily, only once some section has to be read, so
                    // that all the reads below see one consistent state. It is committed at the
                    // end only if it was started.
                    IDbContextTransaction? trans = null;

                    //categorias
                    if (salida.OnlineCambios.Categorias)
                    {
                        trans = await ctx.Database.BeginTransactionAsync();
                        salida.Categorias.Set(
                            await ctx.DatasetsCategorias.AsNoTracking()
                            .ToDictionaryAsync(x => x.Id, x => x)
                        );
                    }

                    // datasets
                    if (cambios.Datasets.Count != 0)
                    {
                        if (trans == null)
                        {
                            trans = await ctx.Database.BeginTransactionAsync();
                        }

                        // Only the flagged ids are fetched; Contains on the id list becomes an IN
                        // filter in the query.
                        salida.Datasets.Set(
                            await ctx.Datasets.AsNoTracking()
                            .Where(x => cambios.Datasets.Contains(x.Id))
                            .Include(c => c.DatasetCategorias_FK)
                            .Include(v => v.Vehiculo_FK)
                            .ToDictionaryAsync(x => x.Id, x => x)
                        );
                    }

                    // flujos datasets
                    if (cambios.UPRs.Count != 0)
                    {
                        if (trans == null)
                        {
                            trans = await ctx.Database.BeginTransactionAsync();
                        }

                        // UPR rows are matched on IdPadre, the dataset that owns the flow, not on
                        // IdDataset, the dataset it points to.
                        salida.Flujos.UPRs = await ctx.DatasetsUPRs.AsNoTracking().Where(x => cambios.UPRs.Contains(x.IdPadre)).ToListAsync();
                    }

                    // flujos y factores
                    if (cambios.CompuestosYFactores.Count != 0)
                    {
                        if (trans == null)
                        {
                            trans = await ctx.Database.BeginTransactionAsync();
                        }

                        salida.Flujos.Compuestos = await ctx.DatasetsCompuestos.AsNoTracking().Where(x => cambios.CompuestosYFactores.Contains(x.IdDataset)).ToListAsync();
                        // Factores fills the factors for the same ids into salida, inside the same
                        // transaction.
                        await Factores.GetPorIds(cambios.CompuestosYFactores, salida);
                    }

                    if (trans != null)
                    {
                        await ctx.Database.CommitTransactionAsync();
                    }
                }
            }
            catch (Exception ex)
            {
                ctxSesion.SoltarLockConexiones(dominio);
                CSQLite.ExMsj(ex);
            }
            ctxSesion.SoltarLockConexiones(dominio);
            return salida;
        }

        /// <summary>
        /// Creates an empty dataset under the lowest free id, together with its factor record and,
        /// for the vehicle section, its vehicle row. Other users are then flagged to load it.
        /// </summary>
        public async Task<Dataset?> Crear1(TipoSeccion tabla, TipoFuente tipo, string nombre)
        {
            Dataset? dsNuevo = null;
            await ctxSesion.GetLockConexionesAsync(dominio);

            // Finds the smallest id not yet taken. For example, with ids {1, 2, 4} the loop stops
            // at 3, and with {1, 2, 3} it stops at 4.
            uint idNueva = 1;
            try
            {
                await ctx.Database.BeginTransactionAsync();

                var ids = await ctx.Datasets.AsNoTracking().OrderBy(x => x.Id).Select(x => x.Id).ToListAsync();
                while (idNueva <= uint.MaxValue)
                {
                    if (!ids.Contains(idNueva))
                    {
                        break;
                    }
                    idNueva++;
                }
                // A vehicle row is created only when the section is Vehiculo, and it shares the
                // dataset's id.
                dsNuevo = new ()
                {
                    Id = idNueva,
                    Seccion = tabla,
                    Tipo = tipo,
                    Nombre = nombre,
                    IdUnidadPara = -3,
                    DatasetCategorias_FK = [],
                    Vehiculo_FK = tabla != TipoSeccion.Vehiculo ? null : new () { Id = idNueva }
                };
                await ctx.Datasets.AddAsync(dsNuevo);
                // Called before SaveChangesAsync so that whatever Factores adds to the shared
                // context is saved and committed together with the dataset.
                await Factores.Crear(idNueva);
                await ctx.SaveChangesAsync();
                await ctx.Database.CommitTransactionAsync();
            }
            catch (Exception ex)
            {
                ctxSesion.SoltarLockConexiones(dominio);
                CSQLite.ExMsj(ex);
            }

            // Marking the id in both Datasets and CompuestosYFactores makes each other user's next
            // LeerDatasetsUsuario load the dataset and its compounds and factors.
            foreach (var x in ctxSesion.GetUsuariosConectados(dominio))
            {
                if (x.IdUsuario != idUsuario)
                {
                    if (!x.CambiosDatasets.Datasets.Contains(idNueva))
                    {
                        x.CambiosDatasets.Datasets.Add(idNueva);
                    }

                    if (!x.CambiosDatasets.CompuestosYFactores.Contains(idNueva))
                    {
                        x.CambiosDatasets.CompuestosYFactores.Add(idNueva);
                    }
                }
            }
            ctxSesion.SoltarLockConexiones(dominio);
            return dsNuevo;
        }

        /// <summary>
        /// Inserts fully built datasets, categories, compounds, UPRs and factors exactly as given,
        /// so their ids must already be assigned and free.
        /// </summary>
        public async Task Duplicar(DatasetsUsuario nuevos)
        {
            await ctxSesion.GetLockConexionesAsync(dominio);
            try
            {
                await ctx.Database.BeginTransactionAsync();
                await ctx.DatasetsCategorias.AddRangeAsync(nuevos.Categorias.Select(x => x.Value));
                await ctx.Datasets.AddRangeAsync(nuevos.Datasets.Select(x => x.Value));
                await ctx.DatasetsCompuestos.AddRangeAsync(nuevos.Flujos.Compuestos);
                await ctx.DatasetsUPRs.AddRangeAsync(nuevos.Flujos.UPRs);
                // Static helper that receives the context explicitly; its inserts join this
                // transaction.
                await CFactores.Duplicar(nuevos, ctx);
                await ctx.SaveChangesAsync();
                await ctx.Database.CommitTransactionAsync();
            }
            catch (Exception ex)
            {
                ctxSesion.SoltarLockConexiones(dominio);
                CSQLite.ExMsj(ex);
            }

            foreach (var x in ctxSesion.GetUsuariosConectados(dominio))
            {
                if (x.IdUsuario != idUsuario)
                {
                    // Any new category is enough to make other users reload the whole category
                    // list.
                    if (nuevos.Categorias.Any())
                    {
                        x.CambiosDatasets.Categorias = true;
                    }
                    // Each duplicated dataset is flagged in all three lists, so other users reload
                    // its data, compounds and factors, and UPRs.
                    foreach (var dataset in nuevos.Datasets)
                    {
                        if (!x.CambiosDatasets.Datasets.Contains(dataset.Key))
                        {
                            x.CambiosDatasets.Datasets.Add(dataset.Key);
                        }
                        if (!x.CambiosDatasets.CompuestosYFactores.Contains(dataset.Key))
                        {
                            x.CambiosDatasets.CompuestosYFactores.Add(dataset.Key);
                        }
                        if (!x.CambiosDatasets.UPRs.Contains(dataset.Key))
                        {
                            x.CambiosDatasets.UPRs.Add(dataset.Key);
                        }
                    }
                }
            }
            ctxSesion.SoltarLockConexiones(dominio);
        }

        /// <summary>
        /// Saves the flow and factor edits of datasets in one transaction, then flags the affected
        /// datasets for other users.
        /// </summary>
        public async Task GuardarComposicion(DatasetsUsuario datosNuevos)
        {
            await ctxSesion.GetLockConexionesAsync(dominio);
            try
            {
                await ctx.Database.BeginTransactionAsync();
                // Both helpers only stage changes on the shared context; the SaveChangesAsync
                // below writes them together, so neither set is stored without the other.
                await Flujos.Guardar(datosNuevos);
                Factores.Guardar(datosNuevos);
                await ctx.SaveChangesAsync();
                await ctx.Database.CommitTransactionAsync();
            }
            catch (Exception ex)
            {
                ctxSesion.SoltarLockConexiones(dominio);
                CSQLite.ExMsj(ex);
            }

            foreach (var x in ctxSesion.GetUsuariosConectados(dominio))
            {
                if (x.IdUsuario != idUsuario)
                {
                    // GroupBy on the dataset id deduplicates the ids before they are added to each
                    // user's flags.
                    var idsPadre = datosNuevos.Flujos.UPRs.GroupBy(x => x.IdPadre).Select(x => x.Key);
                    foreach (var idPadre in idsPadre)
                    {
                        if (!x.CambiosDatasets.UPRs.Contains(idPadre))
                        {
                            x.CambiosDatasets.UPRs.Add(idPadre);
                        }
                    }

                    // Compound rows get the same deduplication, keyed by IdDataset, and are added
                    // to CompuestosYFactores.
                    var compuestos = datosNuevos.Flujos.Compuestos.GroupBy(x => x.IdDataset).Select(x => x.Key);
                    foreach (var id in compuestos)
                    {
                        if (!x.CambiosDatasets.CompuestosYFactores.Contains(id))
                        {
                            x.CambiosDatasets.CompuestosYFactores.Add(id);
                        }
                    }
                }
            }
            ctxSesion.SoltarLockConexiones(dominio);
        }

        /// <summary>
        /// Updates one dataset's fields and category links from the editor, creates categories
        /// named in categorias that don't exist yet, and deletes categories no dataset uses any
        /// more. It returns the created categories followed by the deleted ones.
        /// </summary>
        public async Task<Guardar> Guardar(Dataset datosNuevos, List<string> categorias)
        {
            List<Categoria> catsNuevas = new();
            List<ushort> catsBorradas = new();
            await ctxSesion.GetLockConexionesAsync(dominio);
            try
            {
                await ctx.Database.BeginTransactionAsync();
                // Loaded tracked, not with AsNoTracking, so the edits below are written by
                // SaveChangesAsync. FirstAsync throws when the id no longer exists.
                Dataset antiguo = await ctx.Datasets.Include(c => c.DatasetCategorias_FK).Include(v => v.Vehiculo_FK).FirstAsync(x => x.Id == datosNuevos.Id);
                bool cambiarUnidad = false;
                bool hayFlujo = false;

                if (GCUnidades.GetTipoUnidad(antiguo.IdUnidadPara) != GCUnidades.GetTipoUnidad(datosNuevos.IdUnidadPara))
                {
                    cambiarUnidad = true;
                }
                if (!cambiarUnidad)
                {
                    // A null second unit is replaced by the same placeholder on both sides, so two
                    // nulls count as the same unit type.
                    if (GCUnidades.GetTipoUnidad(datosNuevos.IdUnidadPara2 ?? (short)-5) != GCUnidades.GetTipoUnidad(antiguo.IdUnidadPara2 ?? (short)-5))
                    {
                        cambiarUnidad = true;
                    }
                }

                // The unit type may change only when nothing depends on this dataset. That means
                // it is not a UPR child of another dataset, not a vehicle's fuel and not used in
                // FlujosDatasets. The checks stop at the first dependency found.
                if (cambiarUnidad)
                {
                    // IdPadre != Id leaves out the dataset's own UPR rows, which point back at
                    // itself.
                    hayFlujo = await ctx.DatasetsUPRs.AsNoTracking().AnyAsync(x => x.IdPadre != datosNuevos.Id && x.IdDataset == datosNuevos.Id);
                    if (!hayFlujo)
                    {
                        hayFlujo = await ctx.Datasets.AsNoTracking().AnyAsync(x => x.Vehiculo_FK != null && x.Vehiculo_FK.IdCombustible == datosNuevos.Id);
                    }
                    if (!hayFlujo)
                    {
                        hayFlujo = await ctx.FlujosDatasets.AsNoTracking().AnyAsync(x => x.IdDataset == datosNuevos.Id);
                    }
                }

                if (hayFlujo)
                {
                    await ctx.Database.RollbackTransactionAsync();
                    // BuscarErrorFK builds a message naming the first dependent it finds and
                    // throws it, so control passes to the catch below.
                    await BuscarErrorFK(datosNuevos.Id, new($"^bd{CTraducir.Get(idioma, "Dataset in use. You cannot change unit type.")}"), CTraducir.Get(idioma, "in use. You cannot change unit type."));
                    return null;
                }

                // Rejects a vehicle whose chosen fuel dataset was deleted by someone else after
                // the editor loaded it.
                if (datosNuevos.Vehiculo_FK != null)
                {
                    if (datosNuevos.Vehiculo_FK.IdCombustible.HasValue)
                    {
                        if (!await ctx.Datasets.AsNoTracking().AnyAsync(x => x.Id == datosNuevos.Vehiculo_FK.IdCombustible.Value))
                        {
                            await ctx.Database.RollbackTransactionAsync();
                            throw new Exception($"^bd{CTraducir.Get(idioma, "Fuel has been deleted. Please select a different fuel.")}");
                        }
                    }
                }

                // Seccion, Tipo and Id are not copied, so they can't be changed through this
                // method.
                antiguo.Nombre = datosNuevos.Nombre;
                antiguo.Descripcion = datosNuevos.Descripcion;
                antiguo.Fuente = datosNuevos.Fuente;
                antiguo.Ubicacion = datosNuevos.Ubicacion;
                antiguo.FechaInicio = datosNuevos.FechaInicio;
                antiguo.FechaFin = datosNuevos.FechaFin;
                antiguo.IdUnidadPara = datosNuevos.IdUnidadPara;
                antiguo.IdUnidadPara2 = datosNuevos.IdUnidadPara2;
                if (datosNuevos.Vehiculo_FK != null)
                {
                    // Assumes the stored dataset already has a vehicle row whenever the incoming
                    // one does; Crear1 adds it for vehicle-section datasets.
                    antiguo.Vehiculo_FK.Aereo = datosNuevos.Vehiculo_FK.Aereo;
                    antiguo.Vehiculo_FK.PorPasajero = datosNuevos.Vehiculo_FK.PorPasajero;
                    antiguo.Vehiculo_FK.IdCombustible = datosNuevos.Vehiculo_FK.IdCombustible;
                    antiguo.Vehiculo_FK.IdCombustibleSF = datosNuevos.Vehiculo_FK.IdCombustibleSF;
                    antiguo.Vehiculo_FK.Consumo = datosNuevos.Vehiculo_FK.Consumo;
                    antiguo.Vehiculo_FK.IduConsumo = datosNuevos.Vehiculo_FK.IduConsumo;
                }

                // Collects the ids of every category the dataset should keep; links to any other
                // category are removed below.
                List<ushort> cats = new();
                foreach (var cat in categorias)
                {
                    var dsCat = await ctx.DatasetsCategorias.AsNoTracking().FirstOrDefaultAsync(x => x.Nombre == cat);
                    if (dsCat != null)
                    {
                        if (!antiguo.DatasetCategorias_FK.Any(x => x.IdCategoria == dsCat.Id))
                        {
                            antiguo.DatasetCategorias_FK.Add(new DatasetCategoria
                            {
                                IdDataset = antiguo.Id,
                                IdCategoria = dsCat.Id,
                            });
                        }
                        cats.Add(dsCat.Id);
                        continue;
                    }
                    // New category id: the smallest id used neither in the database nor by
                    // categories created earlier in this call. With stored ids {1, 2, 4} the loop
                    // gives 3. A second new name in the same call sees {1, 2, 3, 4} and gets 5.
                    ushort id = 1;
                    // This query doesn't see categories added but not yet saved, which is why the
                    // ids in catsNuevas are merged in.
                    var idsCategorias = await ctx.DatasetsCategorias.AsNoTracking().Select(x => x.Id).ToArrayAsync();
                    foreach (var nuevoID in idsCategorias.Union(catsNuevas.Select(x => x.Id)).Order())
                    {
                        if (nuevoID > id)
                        {
                            if (!catsNuevas.Any(x => x.Id == id))
                            {
                                break;
                            }
                        }
                        id++;
                    }
                    dsCat = new()
                    {
                        Id = id,
                        Nombre = cat,
                    };
                    await ctx.DatasetsCategorias.AddAsync(dsCat);
                    antiguo.DatasetCategorias_FK.Add(new DatasetCategoria
                    {
                        IdDataset = antiguo.Id,
                        IdCategoria = id,
                    });

                    catsNuevas.Add(dsCat);
                    cats.Add(dsCat.Id);
                }

                // Removes one stale link per pass and searches again, because removing from the
                // collection while enumerating it would throw.
                while (true)
                {
                    var cat = antiguo.DatasetCategorias_FK?.FirstOrDefault(x => !cats.Contains(x.IdCategoria));

                    if (cat == null)
                    {
                        break;
                    }

                    antiguo.DatasetCategorias_FK!.Remove(cat);
                }

                // Saved here because ExecuteDeleteAsync below runs straight against the database
                // and doesn't apply pending tracked changes.
                await ctx.SaveChangesAsync();

                //busco categorias en uso para no seleccionarlas para borrar
                cats = await ctx.DatasetsDSsCategorias.AsNoTracking().Where(x => x.IdDataset != antiguo.Id).Select(x => x.IdCategoria).GroupBy(x => x).Select(x => x.Key).ToListAsync();
                // cats becomes the categories used by other datasets plus those this dataset now
                // links to. Any category outside that set is unused.
                foreach (var cat in antiguo.DatasetCategorias_FK)
                {
                    if (!cats.Any(x => x == cat.IdCategoria))
                    {
                        cats.Add(cat.IdCategoria);
                    }
                }

                // For example, if this dataset was the only one linked to category 7 and just
                // dropped it, 7 is missing from cats and gets deleted.
                catsBorradas = await ctx.DatasetsCategorias.AsNoTracking().Where(x => !cats.Contains(x.Id)).Select(x => x.Id).ToListAsync();
                if (catsBorradas.Count > 0)
                {
                    await ctx.DatasetsCategorias.Where(x => catsBorradas.Contains(x.Id)).ExecuteDeleteAsync();
                }

                await ctx.Database.CommitTransactionAsync();

                // Replaced by the tracked entity so that notifications and the return value show
                // what was stored.
                datosNuevos = antiguo;
            }
            catch (Exception ex)
            {
                ctxSesion.SoltarLockConexiones(dominio);
                CSQLite.ExMsj(ex);
            }
            foreach (var x in ctxSesion.GetUsuariosConectados(dominio))
            {
                if (x.IdUsuario != idUsuario)
                {
                    // Other users reload categories only when this call created or deleted one.
                    if (catsNuevas.Count != 0 || catsBorradas.Count != 0)
                    {
                        x.CambiosDatasets.Categorias = true;
                    }
                    if (!x.CambiosDatasets.Datasets.Contains(datosNuevos.Id))
                    {
                        x.CambiosDatasets.Datasets.Add(datosNuevos.Id);
                    }
                }
            }
            ctxSesion.SoltarLockConexiones(dominio);

            // Deleted categories are appended with a null Nombre, which lets the caller tell them
            // apart from the created ones in the same list.
            foreach (var x in catsBorradas)
            {
                catsNuevas.Add(new Categoria () { Id = x, Nombre = null });
            }

            return new Guardar
            {
                CatsNuevasYBorradas = catsNuevas,
                DatosNuevos = datosNuevos,
            };
        }

        /// <summary>
        /// Always ends by throwing a "^bd"-prefixed message: the dataset's name with msjError, then
        /// its first dependent. It checks a parent dataset through UPR first, then a vehicle using
        /// it as fuel, then an LCA flow with its environment and element names. If a lookup fails,
        /// ex goes to ExMsj and the message built so far is thrown.
        /// </summary>
        async Task BuscarErrorFK(uint id, Exception ex, string msjError)
        {
            string msj = "";
            try
            {
                var ds = await ctx.Datasets.AsNoTracking().FirstAsync(o => o.Id == id);
                msj = $"Dataset \"{ds.Nombre}\" {msjError}\n\n";

                var upr = await ctx.DatasetsUPRs.AsNoTracking().FirstOrDefaultAsync(o => o.IdPadre != id && o.IdDataset == id);
                if (upr != null)
                {
                    msj += $"[UPR] {(await ctx.Datasets.AsNoTracking().FirstAsync(o => o.Id == upr.IdPadre)).Nombre}";
                }
                else
                {
                    var dsVehiculo = await ctx.Datasets.AsNoTracking().FirstOrDefaultAsync(x2 => x2.Vehiculo_FK != null && x2.Vehiculo_FK.IdCombustible == id);
                    if (dsVehiculo != null)
                    {
                        msj += $"[{CTraducir.Get(idioma, "Vehicle fuel type")}] {dsVehiculo.Nombre}";
                    }
                    else
                    {
                        var flujo = await ctx.FlujosDatasets.AsNoTracking().FirstOrDefaultAsync(x2 => x2.IdDataset == id);
                        if (flujo != null)
                        {
                            string ent = CTraducir.Get(idioma, "LCA");
                            msj += $"[{ent}] {(await ctx.Entornos.AsNoTracking().FirstAsync(o => o.Id == flujo.IdEntorno)).Nombre}\n - ";
                            var enSeccion = CTraducir.Get(idioma, "sf271");
                            msj += $"[{enSeccion}] {(await ctx.Elementos.AsNoTracking().FirstAsync(o => o.Id == flujo.IdElemento)).Nombre}";
                        }
                    }
                }
            }
            catch
            {
                CSQLite.ExMsj(ex);
            }
            throw new Exception($"^bd{msj}");
        }

        /// <summary>
        /// Renames a category by name. If the new name already belongs to another category, the two
        /// are merged; otherwise a category with the new name and a fresh id replaces the old one.
        /// Nothing changes in the database when the old name is not found.
        /// </summary>
        public async Task RenombrarCategoria(string antiguo, string nuevo)
        {
            await ctxSesion.GetLockConexionesAsync(dominio);
            var catDescripcion = CTraducir.Get(idioma, "sc46");
            try
            {
                await ctx.Database.BeginTransactionAsync();
                // busco el Id de la categoría
                var catDb = await ctx.DatasetsCategorias.AsNoTracking().FirstOrDefaultAsync(x => x.Nombre == antiguo);

                if (catDb != null)
                {
                    // la busco entre las cats creadas
                    var cat = await ctx.DatasetsCategorias.AsNoTracking().FirstOrDefaultAsync(x => x.Nombre == nuevo);

                    if (cat != null && cat.Id == catDb.Id)
                    {
                        // es la misma categoría, no hay nada que cambiar
                    }
                    else if (cat != null)
                    {
                        // si la cat exite ya, asigino los id de la nueva a las ds antiguas
                        var ids_antiguo = await ctx.DatasetsDSsCategorias.AsNoTracking().Where(x => x.IdCategoria == catDb.Id).Select(x => x.IdDataset).ToListAsync();
                        foreach (var id_antiguo in ids_antiguo)
                        {
                            // compruebo si ya estaba el id en para la nueva categoria
                            var existe = await ctx.DatasetsDSsCategorias.AsNoTracking().FirstOrDefaultAsync(x => x.IdCategoria == cat.Id && x.IdDataset == id_antiguo);
                            if (existe == null)
                            {
                                // si no exite, asigno el nuevo id
                                await ctx.DatasetsDSsCategorias.AddAsync(new DatasetCategoria
                                {
                                    IdDataset = id_antiguo,
                                    IdCategoria = cat.Id,
                                });
                            }
                        }
                        // y borro la antigua
                        await ctx.DatasetsDSsCategorias.Where(x => x.IdCategoria == catDb.Id).ExecuteDeleteAsync();
                        await ctx.SaveChangesAsync();
                        await ctx.DatasetsCategorias.AsNoTracking().Where(x => x.Id == catDb.Id).ExecuteDeleteAsync();
                    }
                    else
                    {
                        // si la cat no existe, la creo y asigo el nuevo id
                        ushort id = 1;
                        // Lowest free id starting at 1; with stored ids {1, 2, 4} this gives 3.
                        var ids = await ctx.DatasetsCategorias.AsNoTracking().Select(x => x.Id).ToArrayAsync();
                        while (true)
                        {
                            if (!ids.Contains(id))
                            {
                                break;
                            }
                            id++;
                        }
                        await ctx.DatasetsCategorias.AddAsync(new Categoria { Id = id, Nombre = nuevo });

                        var ids_antiguo = await ctx.DatasetsDSsCategorias.AsNoTracking().Where(x => x.IdCategoria == catDb.Id).Select(x => x.IdDataset).ToListAsync();
                        foreach (var id_antiguo in ids_antiguo)
                        {
                            // borro la antigua

                            await ctx.DatasetsDSsCategorias.AsNoTracking().Where(x => x.IdDataset == id_antiguo && x.IdCategoria == catDb.Id).ExecuteDeleteAsync();
                            await ctx.DatasetsDSsCategorias.AddAsync(new DatasetCategoria
                            {
                                IdDataset = id_antiguo,
                                IdCategoria = id,
                            });
                        }
                        await ctx.SaveChangesAsync();
                        // The old category is removed only after its links have moved, so no link
                        // still refers to it.
                        await ctx.DatasetsCategorias.Where(x => x.Id == catDb.Id).ExecuteDeleteAsync();
                    }
                    await ctx.Database.CommitTransactionAsync();
                }
            }
            catch (Exception ex)
            {
                ctxSesion.SoltarLockConexiones(dominio);
                CSQLite.ExMsj(ex);
            }
            foreach (var x in ctxSesion.GetUsuariosConectados(dominio))
            {
                if (x.IdUsuario != idUsuario)
                {
                    // Every other user is told to reload categories, even when nothing was
                    // renamed.
                    x.CambiosDatasets.Categorias = true;
                }
            }
            ctxSesion.SoltarLockConexiones(dominio);
        }

        /// <summary>
        /// Moves datasets from source antiguo to nuevo one at a time. A dataset is skipped when one
        /// with the same name already has the new source, or when any dataset's name equals the new
        /// source text.
        /// </summary>
        public async Task RenombrarFuente(string antiguo, string nuevo)
        {
            await ctxSesion.GetLockConexionesAsync(dominio);
            try
            {
                await ctx.Database.BeginTransactionAsync();
                var ids_antiguo = await ctx.Datasets.AsNoTracking().Where(x => x.Fuente == antiguo).Select(x => x.Id).ToListAsync();
                foreach (var x in ids_antiguo)
                {
                    var xModif = await ctx.Datasets.FirstAsync(x2 => x2.Id == x);
                    if (await ctx.Datasets.AsNoTracking().AnyAsync(x2 => x2.Fuente == nuevo && x2.Nombre == xModif.Nombre))
                    {
                        continue;
                    }
                    if (await ctx.Datasets.AsNoTracking().AnyAsync(x2 => x2.Nombre == nuevo))
                    {
                        continue;
                    }
                    xModif.Fuente = nuevo;
                    // Saving after each dataset makes the checks for the next datasets see the
                    // renames already done in this loop.
                    await ctx.SaveChangesAsync();
                }
                await ctx.Database.CommitTransactionAsync();
            }
            catch (Exception ex)
            {
                ctxSesion.SoltarLockConexiones(dominio);
                CSQLite.ExMsj(ex);
            }
            foreach (var x in ctxSesion.GetUsuariosConectados(dominio))
            {
                if (x.IdUsuario != idUsuario)
                {
                    // With an empty list, LeerDatasetsUsuario fetches no single datasets for these
                    // users, only the categories.
                    x.CambiosDatasets.Datasets.Clear();
                    x.CambiosDatasets.Categorias = true;
                }
            }
            ctxSesion.SoltarLockConexiones(dominio);
        }

        /// <summary>
        /// Same as RenombrarFuente but for the location. A dataset is skipped here when one with
        /// the same name and source already has the new location, or when any dataset's name equals
        /// the new location.
        /// </summary>
        public async Task RenombrarUbicacion(string antiguo, string nuevo)
        {
            await ctxSesion.GetLockConexionesAsync(dominio);
            try
            {
                await ctx.Database.BeginTransactionAsync();
                var ids_antiguo = await ctx.Datasets.AsNoTracking().Where(x => x.Ubicacion == antiguo).Select(x => x.Id).ToListAsync();
                foreach (var x in ids_antiguo)
                {
                    var xModif = await ctx.Datasets.FirstAsync(x2 => x2.Id == x);
                    if (await ctx.Datasets.AsNoTracking().AnyAsync(x2 => x2.Ubicacion == nuevo && x2.Nombre == xModif.Nombre && x2.Fuente == xModif.Fuente))
                    {
                        continue;
                    }
                    if (await ctx.Datasets.AsNoTracking().AnyAsync(x2 => x2.Nombre == nuevo))
                    {
                        continue;
                    }
                    xModif.Ubicacion = nuevo;
                    // Saved per dataset so later duplicate checks in this loop see the earlier
                    // changes.
                    await ctx.SaveChangesAsync();
                }
                await ctx.Database.CommitTransactionAsync();
            }
            catch (Exception ex)
            {
                ctxSesion.SoltarLockConexiones(dominio);
                CSQLite.ExMsj(ex);
            }
            foreach (var x in ctxSesion.GetUsuariosConectados(dominio))
            {
                if (x.IdUsuario != idUsuario)
                {
                    // As in RenombrarFuente, the other users' dataset id list is emptied and the
                    // category flag is set.
                    x.CambiosDatasets.Datasets.Clear();
                    x.CambiosDatasets.Categorias = true;
                }
            }
            ctxSesion.SoltarLockConexiones(dominio);
        }
    }
}
