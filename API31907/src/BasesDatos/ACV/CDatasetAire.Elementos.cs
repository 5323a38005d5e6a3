/*
 * Writes the elements of a study (entorno) and their flows through the EF context gs, each public
 * method inside a database transaction. New elements keep the ids the caller gave them. Each flow
 * gets that id copied into IdElemento before it is saved. An element that already exists goes to
 * Sobrescribir, which deletes its dependent rows and leaves the element marked Modified, so the
 * next save rewrites it and inserts again what hangs from it. AñadirElementosYMover opens a
 * transaction only when none is running, so GuardarElementoEcoinvent can call it inside its own.
 * Saving one element also stamps the study's FechaModificacion.
 */
using API_3_19_0_7.BasesDatos.EF.Aire;
using DataSetsBase.ACV;
using Globales;
using Microsoft.EntityFrameworkCore;

namespace API_3_19_0_7.BasesDatos.ACV
{
    internal partial class CDatasetAire
    {
        /// <summary>
        /// Añade todos los nuevos elementos y cambia la posición del resto
        /// </summary>
        /// <param name="el"></param>
        /// <param name="posiciones"></param>
        /// <returns></returns>
        public async Task AñadirElementosYMover(List<Elemento> el, Dictionary<ushort, Point> posiciones)
        {
            // Joins a transaction already open on gs, such as the one GuardarElementoEcoinvent
            // opens; only a transaction started here is committed here.
            bool transaccionPropia = gs.Database.CurrentTransaction == null;
            if (transaccionPropia)
                await gs.Database.BeginTransactionAsync();
            foreach (Elemento e in el)
            {
                // Add starts tracking the element and the flows reachable from it; the element
                // keeps the Id the caller set.
                gs.Elementos.Add(e);
                if (e.FlujoElementalFK is IEnumerable<FlujoElemental> fl)
                {
                    foreach (FlujoElemental f in fl)
                    {
                        // Flows point at their element through IdElemento, so each one gets the
                        // element's caller-given Id before the insert.
                        f.IdElemento = e.Id;
                    }
                    // This save inserts the element together with these flows.
                    await gs.SaveChangesAsync();
                    foreach (FlujoElemental f in fl)
                    {
                        // After the save the flows stay tracked as unchanged, so later saves in
                        // this loop send nothing for them.
                        gs.FlujosElementales.Entry(f).State = EntityState.Unchanged;
                    }
                }
                if (e.FlujoEcoinventFK is IEnumerable<FlujoEcoinvent> fc)
                {
                    foreach (FlujoEcoinvent f in fc)
                    {
                        f.IdElemento = e.Id;
                    }
                    await gs.SaveChangesAsync();
                    foreach (FlujoEcoinvent f in fc)
                    {
                        gs.FlujosEcoinvent.Entry(f).State = EntityState.Unchanged;
                    }
                }
                if (e.FlujoDatasetFK is IEnumerable<FlujoDataset> fd)
                {
                    foreach (FlujoDataset f in fd)
                    {
                        f.IdElemento = e.Id;
                    }
                    await gs.SaveChangesAsync();
                    foreach (FlujoDataset f in fd)
                    {
                        gs.FlujosDatasets.Entry(f).State = EntityState.Unchanged;
                    }
                }
                // Saves the element when it has none of the three flow collections; otherwise it
                // only flushes anything still pending.
                await gs.SaveChangesAsync();
            }

            // Every element is taken to belong to the study of the first one. An empty list throws
            // here, which is why GuardarElementoEcoinvent only calls this with at least one
            // element.
            ushort idEntorno = el.First().IdEntorno;
            // Clearing the tracker drops the entities added above, so stub elements with the same
            // keys can be attached below without a tracking conflict.
            gs.ChangeTracker.Clear();
            foreach (KeyValuePair<ushort, Point> kvp in posiciones)
            {
                // A stub that carries only the key and the new coordinates; no row is read first.
                Elemento e = new()
                {
                    Id = kvp.Key,
                    X = kvp.Value.X,
                    Y = kvp.Value.Y,
                    IdEntorno = idEntorno
                };
                gs.Elementos.Attach(e);
                // Only X and Y are marked modified, so the update writes those two columns and
                // keeps the rest of the stored row. Example: the entry 5 → (120, 40) sets element
                // 5 to X 120 and Y 40.
                gs.Entry(e).Property(x => x.X).IsModified = true;
                gs.Entry(e).Property(x => x.Y).IsModified = true;
                await gs.SaveChangesAsync();
                // Detaching after each save leaves the tracker empty for the next stub.
                gs.Entry(e).State = EntityState.Detached;
            }

            if (transaccionPropia)
                await gs.Database.CommitTransactionAsync();
        }

        /// <summary>
        /// Guarda un elemento que habrá sido añadido con su id propio
        /// </summary>
        /// <param name="el"></param>
        /// <returns></returns>
        public async Task GuardarElemento(Elemento el, string idioma)
        {
            // Always opens its own transaction, and EF Core refuses a second one on the same
            // context, so no transaction may be open on gs when this is called.
            await gs.Database.BeginTransactionAsync();

            // The existence check is untracked, so the stored row does not clash with el when el
            // is tracked afterwards.
            if (await gs.Elementos.AsNoTracking().AnyAsync(x => x.IdEntorno == el.IdEntorno && x.Id == el.Id))
            {
                // Sobrescribir only stages the update of el; the save further down writes it.
                await Sobrescribir(el);
            }
            else
            {
                gs.Elementos.Add(el);
                if (el.FlujoElementalFK is IEnumerable<FlujoElemental> fl)
                {
                    foreach (FlujoElemental f in fl)
                    {
                        f.IdElemento = el.Id;
                    }
                    await gs.SaveChangesAsync();
                    foreach (FlujoElemental f in fl)
                    {
                        gs.FlujosElementales.Entry(f).State = EntityState.Unchanged;
                    }
                }
                if (el.FlujoEcoinventFK is IEnumerable<FlujoEcoinvent> fc)
                {
                    foreach (FlujoEcoinvent f in fc)
                    {
                        f.IdElemento = el.Id;
                    }
                    await gs.SaveChangesAsync();
                    foreach (FlujoEcoinvent f in fc)
                    {
                        gs.FlujosEcoinvent.Entry(f).State = EntityState.Unchanged;
                    }
                }
                if (el.FlujoDatasetFK is IEnumerable<FlujoDataset> fd)
                {
                    foreach (FlujoDataset f in fd)
                    {
                        f.IdElemento = el.Id;
                    }
                    await gs.SaveChangesAsync();
                    foreach (FlujoDataset f in fd)
                    {
                        gs.FlujosDatasets.Entry(f).State = EntityState.Unchanged;
                    }
                }
            }

            DataSetsBase.ACV.Entorno etn = await gs.Entornos.FirstAsync(x => x.Id == el.IdEntorno);
            // Update marks the study entity as modified as a whole, so the save below writes it
            // along with whatever element is still staged.
            gs.Entornos.Update(etn);
            etn.FechaModificacion = DateTime.Now;
            // One save writes the new modification time, together with an overwritten element or a
            // new element that had no flows and so was not saved above.
            await gs.SaveChangesAsync();

            await gs.Database.CommitTransactionAsync();
        }

        /// <summary>
        /// Borra el elemento y lo desconecta de cualquier relación
        /// </summary>
        /// <param name="els"></param>
        /// <returns></returns>
        public async Task BorrarElementos(List<Elemento> els)
        {
            // Like GuardarElemento, this opens its own transaction, so none may be open on gs.
            await gs.Database.BeginTransactionAsync();
            // Relations from or to the deleted elements and the elements (their flows go with
            // them) are removed with direct deletes inside one transaction, study by study.
            foreach (var porEntorno in els.GroupBy(x => x.IdEntorno))
            {
                // Ids are matched within their study, since every filter here identifies an
                // element by study and id together.
                List<ushort> ids = [.. porEntorno.Select(x => x.Id)];
                // Relations are deleted before the elements, so no relation row is left pointing
                // at a deleted element.
                _ = await gs.Relaciones.Where(x => x.IdEntorno == porEntorno.Key && (ids.Contains(x.IdOrigen) || ids.Contains(x.IdDestino))).ExecuteDeleteAsync();
                _ = await gs.Elementos.Where(x => x.IdEntorno == porEntorno.Key && ids.Contains(x.Id)).ExecuteDeleteAsync();
            }

            // The direct deletes bypass the change tracker, so this save only writes changes that
            // were already pending in gs.
            await gs.SaveChangesAsync();
            await gs.Database.CommitTransactionAsync();
        }

        /// <summary>
        /// Guarda un elemento y todos sus campos incluyendo los flujos ACV del buscador.
        /// Usado para el inventario
        /// </summary>
        /// <returns></returns>
        public async Task GuardarElementoEcoinvent(Elemento elEco, List<Elemento> el, Dictionary<ushort, Point> posiciones)
        {
            await gs.Database.BeginTransactionAsync();
            // Same existence check as in GuardarElemento; the insert branch here attaches only
            // Ecoinvent and dataset flows, not elemental ones.
            if (await gs.Elementos.AsNoTracking().AnyAsync(x => x.IdEntorno == elEco.IdEntorno && x.Id == elEco.Id))
            {
                await Sobrescribir(elEco);
            }
            else
            {
                gs.Elementos.Add(elEco);

                if (elEco.FlujoEcoinventFK is IEnumerable<FlujoEcoinvent> fc)
                {
                    foreach (FlujoEcoinvent f in fc)
                    {
                        f.IdElemento = elEco.Id;
                    }
                    await gs.SaveChangesAsync();
                    foreach (FlujoEcoinvent f in fc)
                    {
                        gs.FlujosEcoinvent.Entry(f).State = EntityState.Unchanged;
                    }
                }

                if (elEco.FlujoDatasetFK is IEnumerable<FlujoDataset> fd)
                {
                    foreach (FlujoDataset f in fd)
                    {
                        f.IdElemento = elEco.Id;
                    }
                    await gs.SaveChangesAsync();
                    foreach (FlujoDataset f in fd)
                    {
                        gs.FlujosDatasets.Entry(f).State = EntityState.Unchanged;
                    }
                }

            }
            DataSetsBase.ACV.Entorno etn = await gs.Entornos.FirstAsync(x => x.Id == elEco.IdEntorno);
            etn.FechaModificacion = DateTime.Now;
            // Writes the staged element before the other elements are added and moved.
            await gs.SaveChangesAsync();
            // Runs inside this method's transaction, so AñadirElementosYMover neither opens nor
            // commits one, and everything is committed together below.
            if (el.Count > 0) await AñadirElementosYMover(el, posiciones); // La posición es necesaria para las bajadas.
            await gs.Database.CommitTransactionAsync();

        }


        /// <summary>
        /// A stored element is overwritten: the rows that hang from it are deleted and added again
        /// as given, so flows taken out in the program go too. Aggregated flows are kept: they are
        /// saved on their own.
        /// </summary>
        private async Task Sobrescribir(Elemento el)
        {
            // The dependent rows are removed with direct deletes inside the caller's transaction.
            // The element row itself is kept and later updated rather than deleted.
            _ = await gs.FlujosDatasets.Where(x => x.IdEntorno == el.IdEntorno && x.IdElemento == el.Id).ExecuteDeleteAsync();
            _ = await gs.FlujosElementales.Where(x => x.IdEntorno == el.IdEntorno && x.IdElemento == el.Id).ExecuteDeleteAsync();
            _ = await gs.FlujosEcoinvent.Where(x => x.IdEntorno == el.IdEntorno && x.IdElemento == el.Id).ExecuteDeleteAsync();
            _ = await gs.DocumentosAdjuntos.Where(x => x.IdEntorno == el.IdEntorno && x.IdElemento == el.Id).ExecuteDeleteAsync();
            _ = await gs.Coproductos.Where(x => x.IdEntorno == el.IdEntorno && x.IdElemento == el.Id).ExecuteDeleteAsync();
            _ = await gs.Subentornos.Where(x => x.IdEntorno == el.IdEntorno && x.IdElemento == el.Id).ExecuteDeleteAsync();
            // Clearing the aggregated flows keeps them out of the graph, so they are neither
            // deleted nor inserted again.
            el.FlujoEcoinventAgregadoFK = null;
            // Add marks el and every row reachable from it as Added. Setting the state of el alone
            // to Modified turns its own row into an update, while the dependents stay Added and
            // are inserted again on the next save.
            gs.Elementos.Add(el);
            gs.Entry(el).State = EntityState.Modified;
        }

        /// <summary>
        /// Se encarga de cambiar todos los flujos en los Elementos y sus dependencias 
        /// </summary>
        public async Task Reemplazar(List<FlujoElemental> cambiosEl, List<FlujoEcoinvent> cambiosEc, List<FlujoDataset> cambiosDa)
        {
            await gs.Database.BeginTransactionAsync();
            // A change whose IduCantidad equals UNIDADNULA leaves the stored quantity unit as it
            // is.
            short nula = Globales.Unidades.GCUnidades.UNIDADNULA;

            // Each changed flow is updated with a direct statement that writes only the listed
            // columns, so other fields of the stored row are kept. A quantity unit other than
            // UNIDADNULA replaces the stored one.
            foreach (FlujoElemental fe in cambiosEl)
                await gs.FlujosElementales.Where(x => x.IdEntorno == fe.IdEntorno && x.IdElemento == fe.IdElemento && x.Id == fe.Id).ExecuteUpdateAsync(x => x.SetProperty(y => y.IdFlujoElemental, fe.IdFlujoElemental)
                                                 .SetProperty(y => y.IduCantidad, y => fe.IduCantidad != nula ? fe.IduCantidad : y.IduCantidad));

            // Ecoinvent flows get the same update, with IdEcoinvent replaced. Example: when
            // feco.IduCantidad equals UNIDADNULA, the column is written with its own stored value,
            // so only IdEcoinvent changes.
            foreach (FlujoEcoinvent feco in cambiosEc)
                await gs.FlujosEcoinvent.Where(x => x.IdEntorno == feco.IdEntorno && x.IdElemento == feco.IdElemento && x.Id == feco.Id).ExecuteUpdateAsync(x => x
                                                 .SetProperty(y => y.IdEcoinvent, feco.IdEcoinvent)
                                                 .SetProperty(y => y.IduCantidad, y => feco.IduCantidad != nula ? feco.IduCantidad : y.IduCantidad));


            // For dataset flows, both IdSytaLia and IdDataset are overwritten from the change, and
            // the unit follows the same UNIDADNULA rule.
            foreach (FlujoDataset fl in cambiosDa)
                await gs.FlujosDatasets.Where(x => x.IdEntorno == fl.IdEntorno && x.IdElemento == fl.IdElemento && x.Id == fl.Id).ExecuteUpdateAsync(x => x
                                                   .SetProperty(y => y.IdSytaLia, fl.IdSytaLia)
                                                   .SetProperty(y => y.IdDataset, fl.IdDataset)
                                                   .SetProperty(y => y.IduCantidad, y => fl.IduCantidad != nula ? fl.IduCantidad : y.IduCantidad));

            // The updates have already run as statements; this save only flushes what gs had
            // pending before.
            await gs.SaveChangesAsync();
            await gs.Database.CommitTransactionAsync();
        }
    }
}
