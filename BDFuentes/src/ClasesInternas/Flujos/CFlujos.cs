/*
 * Saves the composition of a user dataset, meaning its child flow rows (UPR) and the elemental
 * compounds derived from them, and serves the stored flow lists. Every change goes into a separate
 * DatasetsUsuario change set (add, called ndsu in the helpers), built against the current user
 * data (dsu), and is sent to PasarelaBD in one call; this class only reads dsu. GuardarComposicion
 * converts the model rows. GuardarComposicionEnMemoria then writes the rows, a dataset copy and
 * its compounds, while ExpandirCambios and UsadoEn queue and recompute each parent dataset that
 * uses a changed one. After that, factors are saved, vehicles whose fuel changed are rebuilt, and
 * the change set is persisted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BDFuentes.ClasesInternas.Factores;
using BDFuentes.ModelosFlujos;
using DataSetsBase;
using DataSetsBase.Comunes.Metodos;
using DataSetsBase.Fuentes;
using DataSetsBase.Fuentes_Comunes;
using GEnums;
using static Globales.FlujosElementales;
using static Globales.Fuentes;
using static Globales.Unidades;
using PasarelaBD;
using UPR = DataSetsBase.Fuentes_Comunes.UPR;

namespace BDFuentes.ClasesInternas.Flujos
{
    public class CFlujos
    {
        /// <summary>
        /// Used only to reach the cache that GetUPR and GetCompuestos return lists from.
        /// </summary>
        private readonly CFuentes Base;

        internal CFlujos(CFuentes Base)
        {
            this.Base = Base;
        }

        /// <summary>
        /// Returns the result of reading the user datasets as is; the out list is null on Error,
        /// otherwise the cache's UPR list.
        /// </summary>
        public ResultadoBDOnline GetUPR(out List<DatasetUPR> flujos)
        {
            ResultadoBDOnline r = PasarelaBD.CFuentes.LeerDatasetsUsuario();
            flujos = r == ResultadoBDOnline.Error ? null : Base.GetCache().Flujos.UPRs;
            return r;
        }

        /// <summary>
        /// Same pattern as GetUPR, but for the compound rows held in the cache.
        /// </summary>
        public ResultadoBDOnline GetCompuestos(out List<DatasetCompuesto> flujos)
        {
            ResultadoBDOnline r = PasarelaBD.CFuentes.LeerDatasetsUsuario();
            flujos = r == ResultadoBDOnline.Error ? null : Base.GetCache().Flujos.Compuestos;
            return r;
        }

        /// <summary>
        /// Returns false if the user data cannot be read, if GuardarComposicionEnMemoria fails, or
        /// if PasarelaBD reports failure; only the last step sends anything.
        /// </summary>
        public bool GuardarComposicion(uint idBase, ICollection<ModelosFlujos.UPR> listaMF)
        {
            // Left null on purpose: ExpandirCambios creates the cascade queue on first use and
            // shares it by ref with every nested recompute.
            List<uint> nodosEnCascada = null;
            // add starts empty and collects every row, dataset and change mark of this save, so
            // one GuardarComposicion call on PasarelaBD can persist it all.
            DatasetsUsuario add = new DatasetsUsuario();
            add.OnlineCambios.UPRs.Add(idBase);
            // Read after add is set up but before anything is written to add; on Error nothing has
            // been sent.
            if (GCFuentes.Usuario.GetDatasetsUsuario(out DatasetsUsuario dsu) == ResultadoBDOnline.Error)
                return false;

            // The model rows are copied field by field into DatasetUPR rows; their Id values are
            // kept here, but GuardarComposicionEnMemoria renumbers them from 1 when it writes them
            // to add.
            List<UPR> lista = new List<UPR>();
            foreach (ModelosFlujos.UPR mf in listaMF)
                lista.Add(new DatasetUPR()
                {
                    Id = mf.Id,
                    IdPadre = mf.IdPadre,
                    Tipo = mf.Tipo,
                    IdCompuesto = mf.IdCompuesto,
                    IdEcoinvent = mf.IdEcoinvent,
                    IdFantasma = mf.IdFantasma,
                    IdSytaLia = mf.IdSytaLia,
                    IdDataset = mf.IdDataset,
                    Cantidad = mf.Cantidad,
                    IduCantidad = mf.IduCantidad,
                    IduCantidad2 = mf.IduCantidad2,
                    Calidad = mf.Calidad
                });

            // A non-null list makes this the direct (non-cascade) case, which writes the new rows
            // and the updated dataset for idBase.
            if (!GuardarComposicionEnMemoria(idBase, dsu, add, lista, ref nodosEnCascada))
                return false;

            // Factors run after the in-memory composition so they see the compounds written to add
            // for idBase and the cascaded parents.
            CFactores.Guardar(idBase, dsu, add);

            // Runs after the factors and before persisting, so the vehicle rows it adds to add,
            // and the impacts it copies from add's method tables, are sent in the same save.
            ActualizarVehiculosConCombustible(dsu, add);
            return PasarelaBD.CFuentes.Flujos.GuardarComposicion(add);
        }

        /// <summary>
        /// Two modes: with a list it stores new rows for idBase; with a null list it recomputes
        /// idBase, a parent reached by the cascade, from the rows already in dsu. Either way it
        /// rebuilds compounds and then cascades to the datasets that use the result.
        /// </summary>
        private bool GuardarComposicionEnMemoria(uint idBase, DatasetsUsuario dsu, DatasetsUsuario ndsu, List<UPR> lista, ref List<uint> nodosEnCascada)
        {
            // Only ExpandirCambios passes null, so esPadre marks a cascaded recompute.
            bool esPadre = lista == null;
            List<uint> tablas = new List<uint>();
            List<UPR> listaAux = new List<UPR>();
            // In cascade mode the existing child rows of idBase in dsu become the input; no new
            // UPR rows or dataset copy are added to ndsu for it.
            if (esPadre)
            {
                lista = listaAux;
                var listaPrevia = dsu.Flujos.UPRs.Where(x => x.IdPadre == idBase).ToList();
                while (listaPrevia.Count > 0)
                {
                    var móduloFlujo = listaPrevia[0];
                    lista.Add(móduloFlujo);
                    listaPrevia.RemoveAt(0);
                }
            }

            bool esComposiciónRapida = false;
            if (!esPadre)
            {
                // Each row adds its mean quality divided by the row count, so after the loop
                // dqrPromedio is the mean over all rows; an empty list leaves it at 0 and skips
                // the division.
                double dqrPromedio = 0;
                // Rows are renumbered 1, 2, 3… in list order and always get idBase as parent,
                // whatever Id and IdPadre they came with.
                ushort iteradorId = 1;
                foreach (UPR item in lista)
                {
                    ndsu.Flujos.UPRs.Add(new DatasetUPR()
                    {
                        Id = iteradorId,
                        IdPadre = idBase,
                        Tipo = item.Tipo,
                        IdCompuesto = item.IdCompuesto,
                        IdEcoinvent = item.IdEcoinvent,
                        IdFantasma = item.IdFantasma,
                        IdSytaLia = item.IdSytaLia,
                        IdDataset = item.IdDataset,
                        Cantidad = item.Cantidad,
                        IduCantidad = item.IduCantidad,
                        IduCantidad2 = item.IduCantidad2,
                        Calidad = item.Calidad
                    });

                    // One user-dataset or SytaLia row is enough to turn the whole dataset into
                    // CompuestoUsuarioReferencia below.
                    if (item.Tipo == TipoFlujo.DatasetUsuario || item.Tipo == TipoFlujo.SytaLia)
                        esComposiciónRapida = true;
                    iteradorId++;
                    // Each field of Calidad is 3 bits (0–7), taken at bit offsets 0, 3, 6 and 12;
                    // bits 9–11 are skipped. Fields 3,4,5,7 give 19/4 = 4.75, and each row adds
                    // its share, so Dqr is the average over the rows.
                    dqrPromedio += ((item.Calidad & 7)
                        + (item.Calidad >> 3 & 7)
                        + (item.Calidad >> 6 & 7)
                        + (item.Calidad >> 12 & 7))
                        / 4.0
                        / (double)lista.Count;
                }

                // Checked only after the rows were added to ndsu; on false GuardarComposicion
                // returns before persisting, so those rows are not sent.
                if (!dsu.Datasets.ExisteId(idBase))
                    return false;

                Dataset df = dsu.Datasets[idBase];
                // The dataset is copied into ndsu rather than edited in dsu; only the listed
                // fields carry over, and Dqr takes the new average (0 for an empty list).
                ndsu.Datasets.Añadir(df.Id, new Dataset()
                {
                    Id = df.Id,
                    Tipo = df.Tipo,
                    Nombre = df.Nombre,
                    Fuente = df.Fuente,
                    Descripcion = df.Descripcion,
                    Ubicacion = df.Ubicacion,
                    Seccion = df.Seccion,
                    Dqr = iteradorId == 0 ? 2 : dqrPromedio,
                    FechaInicio = df.FechaInicio,
                    FechaFin = df.FechaFin,
                    IdUnidadPara = df.IdUnidadPara,
                    IdUnidadPara2 = df.IdUnidadPara2,
                });
                // Marks the dataset as changed so the persistence step picks up the new Dqr and
                // Tipo.
                ndsu.OnlineCambios.Datasets.Add(df.Id);

                // Without a quick-composition row, a dataset previously typed as a user compound
                // or user-compound reference falls back to the default type; other types are kept.
                if (!esComposiciónRapida)
                {
                    if (ndsu.Datasets[idBase].Tipo == TipoFuente.CompuestoUsuario || ndsu.Datasets[idBase].Tipo == TipoFuente.CompuestoUsuarioReferencia)
                        ndsu.Datasets[idBase].Tipo = default;
                }
                else
                {
                    ndsu.Datasets[idBase].Tipo = TipoFuente.CompuestoUsuarioReferencia;
                }
            }

            // tablas starts with idBase and is passed by ref to CBucles together with
            // listaElementales; the loop below pairs them by position.
            tablas.Add(idBase);
            List<List<Elemental>> listaElementales = new List<List<Elemental>>();

            // Both modes hand CBucles the dsu entry of idBase, not the ndsu copy made above; this
            // indexer is not guarded by ExisteId in cascade mode.
            Bucles.CBucles bucles = new Bucles.CBucles(dsu, ndsu, lista, ref listaElementales, ref tablas, dsu.Datasets[idBase]);
            if (!bucles.Calcular())
                return false;

            // listaElementales[0] always belongs to tablas[i], because the head list is removed
            // after each pass; this needs one list per entry of tablas, in the same order.
            for (int i = 0; i < tablas.Count; i++)
            {
                uint idDataset = tablas[i];
                // Compound Ids restart at 1 for each dataset written.
                uint iterador = 1;
                foreach (Elemental e in listaElementales[0])
                {
                    ndsu.Flujos.Compuestos.Add(new DatasetCompuesto()
                    {
                        Id = iterador++,
                        IdDataset = idDataset,
                        IdCompuesto = e.Id,
                        Cantidad = e.Cantidad,
                        IduCantidad = e.IdUCantidad
                    });
                }
                // Marks compounds and factors of this dataset as changed, which both
                // CFactores.Guardar and ActualizarVehiculosConCombustible read.
                ndsu.OnlineCambios.CompuestosYFactores.Add(idDataset);
                listaElementales.RemoveAt(0);
            }

            // In cascade mode, datasets just recomputed through tablas are taken off the shared
            // queue so they are not recomputed again; UsadoEn never queues duplicates, so removing
            // the first match is enough.
            if (esPadre)
            {
                foreach (uint idDataset in tablas)
                {
                    foreach (uint caso in nodosEnCascada)
                    {
                        if (caso == idDataset)
                        {
                            // Modifying the list inside its foreach is allowed only because the
                            // loop breaks at once.
                            nodosEnCascada.Remove(caso);
                            break;
                        }
                    }
                }
            }
            // Recursion point: each recompute queues and processes its own users. For example, if
            // B uses A and C uses B, saving A queues B; recomputing B queues C, which the nested
            // call drains, so the outer loop finds the queue empty.
            return ExpandirCambios(dsu, ndsu, tablas, ref nodosEnCascada);
        }

        /// <summary>
        /// listaPadres is one queue shared by ref through every nested call, so a nested call may
        /// consume entries the outer loop would otherwise take; the outer loop stops when the list
        /// is empty.
        /// </summary>
        private bool ExpandirCambios(DatasetsUsuario dsu, DatasetsUsuario ndsu, List<uint> tablas, ref List<uint> listaPadres)
        {
            if (listaPadres == null)
                listaPadres = new List<uint>();
            for (int i = 0; i < tablas.Count; i++)
                UsadoEn(dsu, ndsu, tablas[i], tablas, ref listaPadres);
            while (listaPadres.Count > 0)
            {
                uint id = listaPadres[0];
                listaPadres.RemoveAt(0);
                // On failure the queue is cleared so every enclosing loop stops too, and false
                // propagates back to GuardarComposicion.
                if (!GuardarComposicionEnMemoria(id, dsu, ndsu, null, ref listaPadres))
                {
                    listaPadres.Clear();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Queues the parents of every row that points at actual, skipping parents already in
        /// tablas or in nuevos.
        /// </summary>
        private static void UsadoEn(DatasetsUsuario dsu, DatasetsUsuario ndsu, uint actual, List<uint> tablas, ref List<uint> nuevos)
        {
            // Rows in dsu whose parent is the first key of ndsu.Datasets are skipped; the rows now
            // held in ndsu are taken from the second query instead.
            var idsPadresFlujo = dsu.Flujos.UPRs
                .Where(x => x.IdPadre != ndsu.Datasets.First().Key && x.IdDataset == actual)
                .Select(x => x.IdPadre)
                .ToList();
            idsPadresFlujo.AddRange(ndsu.Flujos.UPRs
                .Where(x => x.IdDataset == actual)
                .Select(x => x.IdPadre));

            foreach (uint idPadreAux in idsPadresFlujo)
            {
                bool enTablas = false;
                for (int i = 0; i < tablas.Count; i++)
                {
                    if (idPadreAux == tablas[i])
                    {
                        enTablas = true;
                        break;
                    }
                }
                if (!enTablas && nuevos.IndexOf(idPadreAux) == -1)
                    nuevos.Add(idPadreAux);
            }
        }

        /// <summary>
        /// Rebuilds each vehicle whose fuel has changed compounds in this save: its compounds, its
        /// rows and its impacts are the fuel's, scaled by the vehicle's consumption.
        /// </summary>
        private static void ActualizarVehiculosConCombustible(DatasetsUsuario dsu, DatasetsUsuario ndsu)
        {
            var datasetsVehiculosAfectados = dsu.Datasets
                .Where(x => x.Value.Vehiculo_FK != null && x.Value.Vehiculo_FK.IdCombustible.HasValue && ndsu.OnlineCambios.CompuestosYFactores.Contains(x.Value.Vehiculo_FK.IdCombustible.Value))
                .Select(x => x.Value);
            foreach (var dv in datasetsVehiculosAfectados)
            {
                // Removing earlier copies first lets the compounds be rebuilt without duplicates
                // if the vehicle already had rows in ndsu.
                ndsu.Flujos.Compuestos.RemoveAll(x => x.IdDataset == dv.Id);
                if (!ndsu.OnlineCambios.CompuestosYFactores.Contains(dv.Id))
                    ndsu.OnlineCambios.CompuestosYFactores.Add(dv.Id);
                ndsu.OnlineCambios.UPRs.Add(dv.Id);

                // Consumption is converted to SI and then to the fuel's unit. For example, a
                // multiplier of 0.5 turns a fuel compound of Cantidad 2 into 1 on the vehicle.
                double multiplicador = GCUnidades.ConvertirSI(dv.Vehiculo_FK.IduConsumo.Value, dv.Vehiculo_FK.Consumo.Value);
                multiplicador = GCUnidades.ConvertirSIaUnidad(dsu.Datasets[dv.Vehiculo_FK.IdCombustible.Value].IdUnidadPara, multiplicador);

                // Only the fuel's compounds and rows present in ndsu are copied, that is, those
                // written in this save; Ids are kept from the fuel.
                var compuestosAfectados = ndsu.Flujos.Compuestos.Where(x => x.IdDataset == dv.Vehiculo_FK.IdCombustible.Value).ToList();
                foreach (var compuesto in compuestosAfectados)
                {
                    ndsu.Flujos.Compuestos.Add(new DatasetCompuesto()
                    {
                        Id = compuesto.Id,
                        IdDataset = dv.Id,
                        Cantidad = compuesto.Cantidad * multiplicador,
                        IdCompuesto = compuesto.IdCompuesto,
                        IduCantidad = compuesto.IduCantidad,
                    });
                }

                var upresAfectados = ndsu.Flujos.UPRs.Where(x => x.IdPadre == dv.Vehiculo_FK.IdCombustible.Value).ToList();
                foreach (var upr in upresAfectados)
                {
                    ndsu.Flujos.UPRs.Add(new DatasetUPR()
                    {
                        Id = upr.Id,
                        IdPadre = dv.Id,
                        Tipo = upr.Tipo,
                        IdCompuesto = upr.IdCompuesto,
                        IdDataset = upr.IdDataset,
                        IdEcoinvent = upr.IdEcoinvent,
                        IdFantasma = upr.IdFantasma,
                        IdSytaLia = upr.IdSytaLia,
                        Cantidad = upr.Cantidad * multiplicador,
                        IduCantidad = upr.IduCantidad,
                        IduCantidad2 = upr.IduCantidad2,
                        Calidad = upr.Calidad,
                    });
                }

                // TryAdd creates an empty impact entry for the vehicle in each listed method and
                // leaves an existing one untouched, so the Set calls below have a target.
                ndsu.GetMetodo(Metodos.HuellaHídrica)
                    .TryAdd(dv.Id, new DatasetAgua() { Id = dv.Id });

                ndsu.GetMetodo(Metodos.Coste)
                    .TryAdd(dv.Id, new DatasetCoste() { Id = dv.Id });

                ndsu.GetMetodo(Metodos.ILCD)
                    .TryAdd(dv.Id, new DatasetILCD() { Id = dv.Id });

                ndsu.GetMetodo(Metodos.ILCD_EN15804)
                    .TryAdd(dv.Id, new DatasetILCD_EN15804() { Id = dv.Id });
                
                ndsu.GetMetodo(Metodos.EF31)
                    .TryAdd(dv.Id, new DatasetEF31() { Id = dv.Id });
                
                ndsu.GetMetodo(Metodos.EF31_EN15804)
                    .TryAdd(dv.Id, new DatasetEF31_EN15804() { Id = dv.Id });

                ndsu.GetMetodo(Metodos.CML2001_base)
                    .TryAdd(dv.Id, new DatasetCML() { Id = dv.Id });

                ndsu.GetMetodo(Metodos.IPCC2001)
                    .TryAdd(dv.Id, new DatasetIPCC2001() { Id = dv.Id });

                ndsu.GetMetodo(Metodos.IPCC2007)
                    .TryAdd(dv.Id, new DatasetIPCC2007() { Id = dv.Id });

                ndsu.GetMetodo(Metodos.IPCC2013)
                    .TryAdd(dv.Id, new DatasetIPCC2013() { Id = dv.Id });

                ndsu.GetMetodo(Metodos.IPCC2013_cf)
                    .TryAdd(dv.Id, new DatasetIPCC2013cf() { Id = dv.Id });

                ndsu.GetMetodo(Metodos.IPCC2021)
                    .TryAdd(dv.Id, new DatasetIPCC2021() { Id = dv.Id });

                ndsu.GetMetodo(Metodos.IPCC_Ecoinvent)
                    .TryAdd(dv.Id, new DatasetIPCCeco() { Id = dv.Id });

                ndsu.GetMetodo(Metodos.IPCC_OECC)
                    .TryAdd(dv.Id, new DatasetIPCCoecc() { Id = dv.Id });

                ndsu.GetMetodo(Metodos.ReCiPe)
                    .TryAdd(dv.Id, new DatasetReCiPe() { Id = dv.Id });

                ndsu.GetMetodo(Metodos.ReCiPe_Endpoint)
                    .TryAdd(dv.Id, new DatasetReCiPe_ep() { Id = dv.Id });

                ndsu.GetMetodo(Metodos.ReCiPe_Endpoint_Ecosistema_Agua)
                    .TryAdd(dv.Id, new DatasetReCiPe_ep_ea() { Id = dv.Id });

                ndsu.GetMetodo(Metodos.ReCiPe_Endpoint_Ecosistema_Mar)
                    .TryAdd(dv.Id, new DatasetReCiPe_ep_em() { Id = dv.Id });

                ndsu.GetMetodo(Metodos.ReCiPe_Endpoint_Ecosistema_Terrestre)
                    .TryAdd(dv.Id, new DatasetReCiPe_ep_et() { Id = dv.Id });

                ndsu.GetMetodo(Metodos.ReCiPe_Endpoint_Recursos)
                    .TryAdd(dv.Id, new DatasetReCiPe_ep_r() { Id = dv.Id });

                ndsu.GetMetodo(Metodos.ReCiPe_Endpoint_Salud)
                    .TryAdd(dv.Id, new DatasetReCiPe_ep_s() { Id = dv.Id });

                ndsu.GetMetodo(Metodos.TRACI)
                    .TryAdd(dv.Id, new DatasetTRACI() { Id = dv.Id });

                ndsu.GetMetodo(Metodos.EPD_EN15804_Ecoinvent)
                    .TryAdd(dv.Id, new DatasetEPD_EN15804eco() { Id = dv.Id });

                // For every method and impact, the fuel's value in ndsu is scaled by the
                // multiplier; a null value stays null on the vehicle.
                foreach (Metodos metodo in Enum.GetValues<Metodos>())
                {
                    List<TipoImpacto> listaImpactos = new List<TipoImpacto>();
                    GCFactores.GetImpactos(ref listaImpactos, metodo);

                    foreach (TipoImpacto impacto in listaImpactos)
                    {
                        decimal? teóricoCombustible = ((IImpacto)ndsu.GetMetodo(metodo)[dv.Vehiculo_FK.IdCombustible.Value]).Get(impacto);
                        if (teóricoCombustible != null)
                            teóricoCombustible *= (decimal)multiplicador;

                        ((IImpacto)ndsu.GetMetodo(metodo)[dv.Id]).Set(impacto, teóricoCombustible);
                    }
                }
            }
        }

        /// <summary>
        /// Exactly one of idCombustible or idCombustibleSF is expected. When idCombustible is null,
        /// idCombustibleSF.Value is read without a check. A user fuel is read from the user data;
        /// otherwise it is read from the shared SytaLia set.
        /// </summary>
        public bool GuardarComposicionVehiculoConCombustible(uint idBase, uint? idCombustible, uint? idCombustibleSF, double consumo, short iduConsumo)
        {
            // Both change marks are set up front, since this path writes both the rows and the
            // compounds of idBase.
            DatasetsUsuario add = new DatasetsUsuario();
            add.OnlineCambios.UPRs.Add(idBase);
            add.OnlineCambios.CompuestosYFactores.Add(idBase);
            if (GCFuentes.Usuario.GetDatasetsUsuario(out DatasetsUsuario dsu) == ResultadoBDOnline.Error)
                return false;

            // Same conversion as in ActualizarVehiculosConCombustible, but based on the unit of
            // whichever fuel source is given.
            double multiplicador;
            if (idCombustible != null)
                multiplicador = GCUnidades.ConvertirSIaUnidad(dsu.Datasets[idCombustible.Value].IdUnidadPara,
                                                              GCUnidades.ConvertirSI(iduConsumo, consumo));
            else
                multiplicador = GCUnidades.ConvertirSIaUnidad(GCFuentes.SytaLia.GetDS.Datasets[idCombustibleSF.Value].IdUnidadPara,
                                                              GCUnidades.ConvertirSI(iduConsumo, consumo));

            if (idCombustible != null)
            {
                // foreach over a PLINQ query runs the body on this thread, but rows arrive in no
                // guaranteed order; Ids are copied from the source, so order does not affect them.
                foreach (var upr in dsu.Flujos.UPRs
                                   .AsParallel()
                                   .Where(x => x.IdPadre == idCombustible))
                {
                    add.Flujos.UPRs.Add(new DatasetUPR()
                    {
                        Id = upr.Id,
                        IdPadre = idBase,
                        Tipo = upr.Tipo,
                        IdCompuesto = upr.IdCompuesto,
                        IdEcoinvent = upr.IdEcoinvent,
                        IdFantasma = upr.IdFantasma,
                        IdSytaLia = upr.IdSytaLia,
                        IdDataset = upr.IdDataset,
                        Cantidad = upr.Cantidad * multiplicador,
                        IduCantidad = upr.IduCantidad,
                        IduCantidad2 = upr.IduCantidad2,
                        Calidad = upr.Calidad,
                    });
                }
            }
            else
            {
                foreach (var upr in Globales.Fuentes.GCFuentes.SytaLia.GetDS.UPRs
                                   .AsParallel()
                                   .Where(x => x.IdPadre == idCombustibleSF))
                {
                    // Rows taken from the shared set copy only the SytaLia references. The other
                    // source ids are left at their defaults.
                    add.Flujos.UPRs.Add(new DatasetUPR()
                    {
                        Id = upr.Id,
                        IdPadre = idBase,
                        Tipo = upr.Tipo,
                        IdCompuesto = upr.IdCompuesto,
                        IdSytaLia = upr.IdSytaLia,
                        Cantidad = upr.Cantidad * multiplicador,
                        IduCantidad = upr.IduCantidad,
                        IduCantidad2 = upr.IduCantidad2,
                        Calidad = upr.Calidad,
                    });
                }
            }

            // The fuel's compounds come from the same source as its rows and are scaled by the
            // same multiplier.
            DatasetCompuesto[] compuestosCombustible;
            if (idCombustible != null)
            {
                compuestosCombustible = dsu.Flujos.Compuestos
                                    .AsParallel()
                                    .Where(x => x.IdDataset == idCombustible).ToArray();
            }
            else
            {
                compuestosCombustible = Globales.Fuentes.GCFuentes.SytaLia.GetDS.Compuestos
                                    .AsParallel()
                                    .Where(x => x.IdDataset == idCombustibleSF).ToArray();
            }

            foreach (var compuesto in compuestosCombustible)
            {
                add.Flujos.Compuestos.Add(new DatasetCompuesto()
                {
                    Id = compuesto.Id,
                    IdDataset = idBase,
                    Cantidad = compuesto.Cantidad * multiplicador,
                    IdCompuesto = compuesto.IdCompuesto,
                    IduCantidad = compuesto.IduCantidad,
                });
            }

            // Factors are computed from the scaled compounds in add before add is sent to
            // PasarelaBD.
            CFactores.Guardar(idBase, dsu, add);
            return PasarelaBD.CFuentes.Flujos.GuardarComposicion(add);
        }
    }
}
