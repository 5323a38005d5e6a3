using API_3_19_0_7.BasesDatos.EF.Aire;
using DataSetsBase.ACV;
using Globales;
using Microsoft.EntityFrameworkCore;

namespace API_3_19_0_7.BasesDatos.ACV
{
    /// <summary>
    /// Element saves over the newer ACV model (process data, decimals, dependencies, pattern
    /// relations, dataset category rows); kept out of the build until DataSetsBase holds it.
    /// </summary>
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
            // Joins a transaction already open on the context, as when called from
            // GuardarElementoEcoinvent, and only begins and commits its own when there is none.
            bool transaccionPropia = gs.Database.CurrentTransaction == null;
            if (transaccionPropia)
                await gs.Database.BeginTransactionAsync();
            foreach (Elemento e in el)
            {
                gs.Elementos.Add(e);
                if (e.ProcesoDatos is ProcesoDatos pd)
                {
                    // The child rows take the element id before saving, so the element id must
                    // already be set on the incoming object.
                    pd.IdElemento = e.Id;
                    gs.ProcesosDatos.Add(pd);
                    await gs.SaveChangesAsync();
                    gs.ProcesosDatos.Entry(pd).State = EntityState.Unchanged;
                }
                if (e.FlujoElementalFK is IEnumerable<FlujoElemental> fl)
                {
                    foreach (FlujoElemental f in fl)
                    {
                        // When only Decimales is given, DecVisibles defaults to the same value; an
                        // explicit DecVisibles is kept.
                        if (f.Decimales != null && f.DecVisibles == null)
                            f.DecVisibles = f.Decimales.Value;

                        f.IdElemento = e.Id;
                    }
                    gs.FlujosElementales.AddRange(fl);
                    await gs.SaveChangesAsync();
                    foreach (FlujoElemental f in fl)
                    {
                        gs.FlujosElementales.Entry(f).State = EntityState.Unchanged;
                    }
                }
                if (e.FlujoEcoinventFK is IEnumerable<FlujoEcoinvent> fc)
                {
                    foreach (FlujoEcoinvent f in fc)
                    {
                        if (f.Decimales != null && f.DecVisibles == null)
                            f.DecVisibles = f.Decimales.Value;

                        f.IdElemento = e.Id;
                    }
                    gs.FlujosEcoinvent.AddRange(fc);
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
                        if (f.Decimales != null && f.DecVisibles == null)
                            f.DecVisibles = f.Decimales.Value;

                        f.IdElemento = e.Id;
                    }
                    gs.FlujosDatasets.AddRange(fd);
                    await gs.SaveChangesAsync();
                    foreach (FlujoDataset f in fd)
                    {
                        gs.FlujosDatasets.Entry(f).State = EntityState.Unchanged;
                    }
                }
                gs.Elementos.Entry(e).State = EntityState.Unchanged;
            }

            // Positions are stored under the environment of the first element, so el must not be
            // empty and all moved elements are taken to belong to that environment.
            ushort idEntorno = el.First().IdEntorno;
            foreach (KeyValuePair<ushort, Point> kvp in posiciones)
            {
                // A stub entity with only key and coordinates is attached and just X and Y are
                // marked modified, so the update writes those two columns and no other field of
                // the element.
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
                // Detaching after each save lets the same id appear again later without a tracking
                // conflict.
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
            await gs.Database.BeginTransactionAsync();

            // An existing element with this id in the environment is updated together with its
            // data and flows; otherwise everything is inserted as new.
            if (await gs.Elementos.AsNoTracking().AnyAsync(x => x.IdEntorno == el.IdEntorno && x.Id == el.Id))
            {
                gs.Elementos.Update(el);
                if (el.ProcesoDatos is ProcesoDatos pd)
                    gs.ProcesosDatos.Update(pd);
                if (el.FlujoElementalFK is IEnumerable<FlujoElemental> fl)
                {
                    foreach (FlujoElemental f in fl)
                    {
                        if (f.Decimales != null && f.DecVisibles == null)
                            f.DecVisibles = f.Decimales.Value;
                    }
                    gs.FlujosElementales.UpdateRange(fl);
                }
                if (el.FlujoEcoinventFK is IEnumerable<FlujoEcoinvent> fc)
                {
                    foreach (FlujoEcoinvent f in fc)
                    {
                        if (f.Decimales != null && f.DecVisibles == null)
                            f.DecVisibles = f.Decimales.Value;
                    }
                    gs.FlujosEcoinvent.UpdateRange(fc);
                }
                if (el.FlujoDatasetFK is IEnumerable<FlujoDataset> fd)
                {
                    foreach (FlujoDataset f in fd)
                    {
                        if (f.Decimales != null && f.DecVisibles == null)
                            f.DecVisibles = f.Decimales.Value;
                    }
                    gs.FlujosDatasets.UpdateRange(fd);
                }
            }
            else
            {
                gs.Elementos.Add(el);
                if (el.ProcesoDatos is ProcesoDatos pd)
                {
                    pd.IdElemento = el.Id;
                    gs.ProcesosDatos.Add(pd);
                }
                if (el.FlujoElementalFK is IEnumerable<FlujoElemental> fl)
                {
                    foreach (FlujoElemental f in fl)
                    {
                        // Flow ids are reset to 0 so the database assigns new keys instead of
                        // reusing ids sent by the caller.
                        f.Id = 0;
                        f.IdElemento = el.Id;
                        if (f.Decimales != null && f.DecVisibles == null)
                            f.DecVisibles = f.Decimales.Value;
                    }
                    gs.FlujosElementales.AddRange(fl);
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
                        if (f.Decimales != null && f.DecVisibles == null)
                            f.DecVisibles = f.Decimales.Value;
                        f.Id = 0;
                        f.IdElemento = el.Id;
                    }
                    gs.FlujosEcoinvent.AddRange(fc);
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
                        if (f.Decimales != null && f.DecVisibles == null)
                            f.DecVisibles = f.Decimales.Value;
                        f.Id = 0;
                        f.IdElemento = el.Id;
                    }
                    gs.FlujosDatasets.AddRange(fd);
                    await gs.SaveChangesAsync();

                    foreach (FlujoDataset f in fd)
                    {
                        // For each new dataset flow whose dataset exists, the dataset's category
                        // rows are copied onto the flow, keyed by the flow id generated in the
                        // save above.
                        bool esta = await gs.Datasets.AnyAsync(x => x.Id == f.IdDataset!.Value);
                        if (esta)
                        {
                            await using IAsyncEnumerator<C2Dataset> d = gs.Datasets2Categorias.AsNoTracking().Where(x => x.IdDataset == f.IdDataset!.Value).Select(x => new C2Dataset()
                            {
                                Norma = x.Norma.Value,
                                IdDataset = x.IdDataset.Value,
                                Pais = x.Pais.Value,
                                Sector = x.Sector.Value
                            }).AsAsyncEnumerable().GetAsyncEnumerator();
                            while (await d.MoveNextAsync())
                            {
                                Datasets2Categorium e = new()
                                {
                                    IdFlujo = f.Id,
                                    IdDataset = d.Current.IdDataset,
                                    Norma = d.Current.Norma,
                                    Pais = d.Current.Pais,
                                    Sector = d.Current.Sector
                                };
                                gs.Datasets2Categorias.Add(e);
                                await gs.SaveChangesAsync();
                                gs.Datasets2Categorias.Entry(e).State = EntityState.Unchanged;
                            }
                        }
                    }
                }

                gs.Elementos.Entry(el).State = EntityState.Unchanged;
            }
            // The drawing is linked to the element and updated or inserted by whether its id
            // exists in the environment.
            if (el is { Dibujo: Dibujo dib })
            {
                dib.IdElemento = el.Id;
                if (await gs.Dibujos.AsNoTracking().AnyAsync(x => x.IdEntorno == dib.IdEntorno && x.Id == dib.Id))
                    gs.Dibujos.Update(dib);
                else
                    gs.Dibujos.Add(dib);
            }


            // Every save of an element also stamps the environment's modification time; FirstAsync
            // throws if the environment does not exist.
            DataSetsBase.ACV.Entorno etn = await gs.Entornos.FirstAsync(x => x.Id == el.IdEntorno);
            gs.Entornos.Update(etn);
            etn.FechaModificacion = DateTime.Now;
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
            List<ushort> ids = [.. els.Select(x => x.Id)];
            await gs.Database.BeginTransactionAsync();
            // Relations pointing at the deleted elements, their drawings, the elements and their
            // labels are removed with direct deletes inside one transaction.
            _ = await gs.RelacionesPatron.Where(x => ids.Contains(x.IdDestino)).ExecuteDeleteAsync();

            List<uint> dibujos = await gs.ProcesosDatosAcv.Where(x => ids.Contains(x.Id))
                                                          .Where(x => x.Dibujo != null)
                                                          .Select(x => x.Dibujo!.Id)
                                                          .ToListAsync();
            //  Porque sino cuando borro con EF coge todos los dibujos.
            _ = await gs.Dibujos.Where(x => dibujos.Contains(x.Id)).ExecuteDeleteAsync();
            // ExecuteDeleteAsync here is not filtered by environment, so the ids are matched in
            // every environment.
            _ = await gs.Elementos.Where(x => ids.Contains(x.Id)).ExecuteDeleteAsync();
            _ = await gs.Etiquetas.Where(x => ids.Contains(x.IdElemento)).ExecuteDeleteAsync();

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
            if (await gs.Elementos.AsNoTracking().AnyAsync(x => x.IdEntorno == elEco.IdEntorno && x.Id == elEco.Id))
            {
                gs.Elementos.Update(elEco);
                if (elEco.ProcesoDatos is ProcesoDatos pd)
                    gs.ProcesosDatos.Update(pd);
                if (elEco.FlujoEcoinventFK is IEnumerable<FlujoEcoinvent> fc)
                {
                    foreach (FlujoEcoinvent f in fc)
                    {
                        if (f.Decimales != null && f.DecVisibles == null)
                            f.DecVisibles = f.Decimales.Value;
                    }
                    gs.FlujosEcoinvent.UpdateRange(fc);
                }
                if (elEco.FlujoDatasetFK is IEnumerable<FlujoDataset> fd)
                {
                    foreach (FlujoDataset f in fd)
                    {
                        if (f.Decimales != null && f.DecVisibles == null)
                            f.DecVisibles = f.Decimales.Value;
                    }
                    gs.FlujosDatasets.UpdateRange(fd);
                }

                // On update the flow collections are detached from the element before marking it
                // Unchanged; FlujoElementalFK is cleared too, although this path never saves it.
                elEco.FlujoElementalFK = null;
                elEco.FlujoEcoinventFK = null;
                elEco.FlujoDatasetFK = null;
                gs.Elementos.Entry(elEco).State = EntityState.Unchanged;
            }
            else
            {
                gs.Elementos.Add(elEco);

                if (elEco.ProcesoDatos is ProcesoDatos p)
                {
                    p.IdElemento = elEco.Id;
                    gs.ProcesosDatos.Add(p);
                    await gs.SaveChangesAsync();
                    gs.ProcesosDatos.Entry(p).State = EntityState.Unchanged;
                }

                if (elEco.FlujoEcoinventFK is IEnumerable<FlujoEcoinvent> fc)
                {
                    foreach (FlujoEcoinvent f in fc)
                    {
                        if (f.Decimales != null && f.DecVisibles == null)
                            f.DecVisibles = f.Decimales.Value;

                        f.IdElemento = elEco.Id;
                        // Dependencies are cleared on newly inserted flows, so new inventory flows
                        // start with no dependency links.
                        f.DependenciasFP = null;
                        f.DependenciasFV = null;
                    }
                    gs.FlujosEcoinvent.AddRange(fc);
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
                        if (f.Decimales != null && f.DecVisibles == null)
                            f.DecVisibles = f.Decimales.Value;

                        f.IdElemento = elEco.Id;
                        f.DependenciasFP = null;
                        f.DependenciasFV = null;
                    }
                    gs.FlujosDatasets.AddRange(fd);
                    await gs.SaveChangesAsync();
                    foreach (FlujoDataset f in fd)
                    {
                        gs.FlujosDatasets.Entry(f).State = EntityState.Unchanged;
                    }
                }

                gs.Elementos.Entry(elEco).State = EntityState.Unchanged;
            }
            // The extra elements and their positions are saved inside this method's transaction,
            // which AñadirElementosYMover detects and reuses.
            await AñadirElementosYMover(el, posiciones); // La posición es necesaria para las bajadas.
            await gs.Database.CommitTransactionAsync();

        }


        /// <summary>
        /// Se encarga de cambiar todos los flujos en los Elementos y sus dependencias 
        /// </summary>
        public async Task Reemplazar(List<FlujoElemental> cambiosEl, List<FlujoEcoinvent> cambiosEc, List<FlujoDataset> cambiosDa)
        {
            await gs.Database.BeginTransactionAsync();

            // Each changed flow is updated with a direct statement that writes only the listed
            // columns, so other fields of the stored row are kept.
            foreach (FlujoElemental fe in cambiosEl)
                await gs.FlujosElementales.Where(x => x.IdElemento == fe.IdElemento && x.Id == fe.Id).ExecuteUpdateAsync(x => x.SetProperty(y => y.Dependencias, fe.Dependencias));

            foreach (FlujoEcoinvent feco in cambiosEc)
                await gs.FlujosEcoinvent.Where(x => x.IdElemento == feco.IdElemento && x.Id == feco.Id).ExecuteUpdateAsync(x => x
                                                 .SetProperty(y => y.DependenciasFP, feco.DependenciasFP)
                                                 .SetProperty(y => y.DependenciasFV, feco.DependenciasFV)
                                                 .SetProperty(y => y.IdEcoinvent, feco.IdEcoinvent)
                                                 .SetProperty(y => y.IdLocalizacion, feco.IdLocalizacion)
                                                 .SetProperty(y => y.IdUnidad, feco.IdUnidad));


            foreach (FlujoDataset fl in cambiosDa)
                await gs.FlujosDatasets.Where(x => x.IdElemento == fl.IdElemento && x.Id == fl.Id).ExecuteUpdateAsync(x => x
                                                   .SetProperty(y => y.DependenciasFP, fl.DependenciasFP)
                                                   .SetProperty(y => y.DependenciasFV, fl.DependenciasFV)
                                                   .SetProperty(y => y.IdDataset, fl.IdDataset));

            // The direct updates do not go through the change tracker, so this save only writes
            // changes tracked elsewhere on the context.
            await gs.SaveChangesAsync();
            await gs.Database.CommitTransactionAsync();
        }
    }
}
