/*
 * Builds a table of elementary flows for the report. A worker task walks the selected elements of
 * the life cycle, turns each flow section into per-compound impact results and sums them in a
 * dictionary keyed by compound id. Iniciar shows the progress window and picks aggregated or
 * per-element mode from chk1por1. A finishing method then runs on the UI scheduler, turns the sums
 * into Modelo rows (one per flow and checked impact), binds them to dgSeleccion and re-enables the
 * window. Sub-environment elements load the life cycle they point to and recurse into the same
 * dictionary with a scaled factor, and each section method stops when vcalc reports a
 * cancellation.
 */
using BaseElementos.Elementos;
using BaseElementos.Flujos_elementales;
using DataSetsBase.Ecoinvent;
using DataSetsBase.Fuentes_Comunes;
using static Globales.FlujosElementales;
using GEnums;
using GFormatos;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Controls;

namespace InformeTablas.Paso5
{
    /// <summary>
    /// Each run is single-use: Iniciar creates vcalc, and each finishing method closes it and sets
    /// it to null, so a new run needs Iniciar again.
    /// </summary>
    class CFlujosElementales : CFactores
    {
        public CFlujosElementales(VInforme wnd) : base(wnd) { }

        /// <summary>
        /// Must be called on the UI thread. TaskScheduler.FromCurrentSynchronizationContext throws
        /// InvalidOperationException when the calling thread has no synchronization context, and
        /// the captured scheduler is what later runs the finishing method and ErrorFlujos on the UI
        /// thread.
        /// </summary>
        public void Iniciar()
        {
            // The progress window must exist before the worker starts, because the worker reads
            // GetCancelado and calls SetTexto and Añadir on it from the first element.
            vcalc = new VCalculando();
            vcalc.Owner = wnd;
            vcalc.Show();

            // Done before the worker starts, because the finishing methods insert extra columns at
            // fixed indexes 2 and 3 of dgSeleccion.
            LimpiarColumnas();

            uiContext = TaskScheduler.FromCurrentSynchronizationContext();
            uiContext = TaskScheduler.FromCurrentSynchronizationContext();

            // IsChecked is a nullable bool, so comparing with true treats an indeterminate (null)
            // state as unchecked and chooses the aggregated mode.
            if (wnd.chk1por1.IsChecked == true)
            {
                // Per-element mode. The continuation runs ErrorFlujos on the UI scheduler only
                // when the worker task throws; a normal or cancelled run ends instead in
                // FinFlujosElementales1a1, which the worker queues itself.
                Task.Factory.StartNew(HIniciarFlujosElementales1a1).ContinueWith(ErrorFlujos, System.Threading.CancellationToken.None, TaskContinuationOptions.OnlyOnFaulted, uiContext);
            }
            else
            {
                // Aggregated mode: a single dictionary collects all selected elements, and
                // FinFlujosElementales finishes the run.
                Task.Factory.StartNew(HIniciarFlujosElementales).ContinueWith(ErrorFlujos, System.Threading.CancellationToken.None, TaskContinuationOptions.OnlyOnFaulted, uiContext);
            }

            // The window stays disabled until the completion step, or ErrorFlujos when the worker
            // throws, re-enables it. That step re-enables it after a cancellation too.
            wnd.IsEnabled = false;
        }

        /// <summary>
        /// Accumulator for one compound. nombre and categoria are display text taken from the
        /// factor table, and res is the running sum of every scaled result added for that compound
        /// id; the finishing code reads it as [method, impact].
        /// </summary>
        private class CiCFlujoEl
        {
            public string nombre;
            public string categoria;
            /// <summary>
            /// Created with each instance, so Sumar can add into it as soon as the entry is put in
            /// the dictionary.
            /// </summary>
            public BaseElementos.Totales.CResultado res = new BaseElementos.Totales.CResultado();
        }

        /// <summary>
        /// Row type bound to dgSeleccion. Tipo and NombreElemento are the binding paths of the
        /// columns the finishing methods insert, so renaming either property breaks those columns.
        /// </summary>
        private class Modelo : Modelo_DSSeleccion
        {
            public string Tipo { get; set; }
            public string NombreElemento { get; set; }
        }

        /// <summary>
        /// Worker-thread body for aggregated mode. All selected elements, and the sub-environments
        /// they point to, add into one dictionary with factor 1. The finisher is then queued on
        /// uiContext so that it can touch the window and the grid.
        /// </summary>
        private void HIniciarFlujosElementales()
        {
            Dictionary<uint, CiCFlujoEl> flujos = new Dictionary<uint, CiCFlujoEl>();

            HIniciarContadorFlujos();

            CalcularElementosFlujosElementales(wnd.ACV, ref flujos, 1);

            // StartNew with uiContext runs the lambda on the UI thread; the worker returns without
            // waiting for it, and the lambda captures the local dictionary.
            Task.Factory.StartNew(() =>
            {
                FinFlujosElementales(ref flujos);

            }, System.Threading.CancellationToken.None, TaskCreationOptions.None, uiContext);
        }

        /// <summary>
        /// Runs on the UI thread. On cancellation the dictionary is emptied first, so the loop
        /// below adds no rows from a partial sum; the grid is still given its column, bound and
        /// formatted.
        /// </summary>
        private void FinFlujosElementales(ref Dictionary<uint, CiCFlujoEl> flujos)
        {
            if (vcalc.GetCancelado())
            {
                flujos.Clear(); 
            }

            // vcalc is closed and set to null here, so no section method may run after this point.
            vcalc.Close();
            vcalc = null;

            // Produces one row per compound and per Paso4 impact row whose sino flag is set.
            // Example: 3 compounds and 2 checked impacts give 6 rows.
            foreach (var fl in flujos)
            {
                foreach (DSListaImpactos.LISTARow r in wnd.Paso4.GetListaImpactos().Rows)
                {
                    if (r.sino)
                    {
                        // unidad starts as the unit name followed by the indicator unit name.
                        // GetValorFinal takes it by ref and may rewrite it, and Unidad is read
                        // after both calls because object initializer members are assigned in the
                        // order written.
                        string unidad = Globales.FlujosElementales.GCFactores.GetNombreUnidad((Metodos)r.metodo, (TipoImpacto)r.impacto) + Globales.FlujosElementales.GCFactores.GetNombreUnidadIndicador((Metodos)r.metodo, (TipoImpacto)r.impacto);

                        // CantidadBase and Cantidad start from the same converted value, while
                        // NCantidad keeps the raw sum at [r.metodo, r.impacto] from res, passed
                        // through FDouble.Parse with the argument 5.
                        dts.Add(new Modelo()
                        {
                            Seleccionado = false,
                            Enabled = true,
                            Nombre = fl.Value.nombre,
                            Tipo = fl.Value.categoria,
                            Metodologia = r.nmetodo + ", " + r.nimpacto,

                            CantidadBase = wnd.Paso4.GetValorFinal((Metodos)r.metodo, (TipoImpacto)r.impacto, fl.Value.res.Get()[r.metodo, r.impacto], ref unidad),
                            IduCantidadBase = GCFactores.GetIdUnidad((Metodos)r.metodo, (TipoImpacto)r.impacto),

                            Cantidad = wnd.Paso4.GetValorFinal((Metodos)r.metodo, (TipoImpacto)r.impacto, fl.Value.res.Get()[r.metodo, r.impacto], ref unidad),

                            Unidad = unidad,

                            NCantidad = FDouble.Parse(fl.Value.res.Get()[r.metodo, r.impacto], 5)
                        });
                    }
                }
            }

            // Once the rows exist the per-compound sums are no longer needed, so clearing here
            // drops them.
            flujos.Clear();

            // string.Compare orders a null Nombre before any other value, and the ?. also
            // tolerates a null row.
            dts.Sort((a, b) => string.Compare(a?.Nombre, b?.Nombre));

            // The Tipo column is built in code and inserted at index 2; its header is the
            // localized string for key sf142.
            DataGridTextColumn col = new DataGridTextColumn();
            col.Binding = new System.Windows.Data.Binding("Tipo");
            col.Header = Traductor.UILocal.Cadena<VInforme>("sf142");
            DataGridColumn c = col;
            wnd.dgSeleccion.Columns.Insert(2, c);

            // DataContext is set only after the sort and the column insert, so the grid binds to
            // the finished list.
            wnd.dgSeleccion.DataContext = dts;

            AplicarFormato();

            wnd.IsEnabled = true;

        }

        /// <summary>
        /// Worker-thread body for per-element mode. Rows go into dts during the walk, element by
        /// element, so the UI-side finisher only closes the progress window, sorts and binds.
        /// </summary>
        private void HIniciarFlujosElementales1a1()
        {
            HIniciarContadorFlujos();

            CalcularElementosFlujosElementales1a1(wnd.ACV);

            Task.Factory.StartNew(() =>
            {
                FinFlujosElementales1a1();

            }, System.Threading.CancellationToken.None, TaskCreationOptions.None, uiContext);
        }

        /// <summary>
        /// Uses the same section order as CalcularElementosFlujosElementales and passes factor 1 to
        /// each section method. After each selected element the dictionary is turned into rows and
        /// cleared, so every row carries the name of the element its flows came from. A
        /// sub-environment is handled in the same pass as its element, and its whole pointed life
        /// cycle is summed under that element's name. On cancellation the method returns at once,
        /// and rows already added for earlier elements stay in dts.
        /// </summary>
        private void CalcularElementosFlujosElementales1a1(CicloVida.CCicloVida cv)
        {
            Dictionary<uint, CiCFlujoEl> flujos = new Dictionary<uint, CiCFlujoEl>();

            foreach (CElemento el in cv.GetElementos())
            {
                if (GetElementoSeleccionado(el))
                {
                    vcalc.SetTexto(el.GetDatosBase().Nombre);

                    if (el.tieneMateriasPrimas)
                    {
                        FlujoElementalGeneral(el, TipoSeccion.MateriaPrima, ref flujos, 1);
                        if (vcalc.GetCancelado())
                        {
                            return;
                        }
                    }

                    if (el.tieneCombustibles)
                    {
                        FlujoElementalCombustible(el, ref flujos, 1);
                        if (vcalc.GetCancelado())
                        {
                            return;
                        }
                    }

                    if (el.tieneAlmacenes)
                    {
                        FlujoElementalAlmacen(el, ref flujos, 1);
                        if (vcalc.GetCancelado())
                        {
                            return;
                        }
                    }

                    if (el.tieneFlujosElementales)
                    {
                        FlujoElementalFlujoElemental(el, ref flujos, 1);
                        if (vcalc.GetCancelado())
                        {
                            return;
                        }
                    }

                    if (el.tieneTerreno)
                    {
                        FlujoElementalGeneral(el, TipoSeccion.UsoTerreno, ref flujos, 1);
                        if (vcalc.GetCancelado())
                        {
                            return;
                        }
                    }

                    if (el.tieneVehiculos)
                    {
                        FlujoElementalVehiculo(el, ref flujos, 1);
                        if (vcalc.GetCancelado())
                        {
                            return;
                        }
                    }

                    if (el.tieneResiduos)
                    {
                        FlujoElementalGeneral(el, TipoSeccion.Residuo, ref flujos, 1);
                        if (vcalc.GetCancelado())
                        {
                            return;
                        }
                    }

                    if(el.tieneEnergia)
                    {
                        FlujoElementalEnergia(el, ref flujos, 1);
                        if (vcalc.GetCancelado())
                        {
                            return;
                        }
                    }

                    if (el.tieneProcesos)
                    {
                        FlujoElementalGeneral(el, TipoSeccion.Servicio, ref flujos, 1);
                        if (vcalc.GetCancelado())
                        {
                            return;
                        }
                    }

                    // Ecoinvent and Subentorno are selected by the element type rather than by a
                    // tiene* flag.
                    if (el.GetDatosBase().Tipo == GEnums.TipoElemento.Ecoinvent)
                    {
                        FlujoElementalEcoinvent(el, ref flujos, 1);
                        if (vcalc.GetCancelado())
                        {
                            return;
                        }
                    }

                    //PARA LOS SUBENTORNOS
                    if (el.GetDatosBase().Tipo == GEnums.TipoElemento.Subentorno)
                    {
                        FlujoElementalSubentorno(el, ref flujos, 1);
                        if (vcalc.GetCancelado())
                        {
                            return;
                        }
                    }

                    // Runs once per selected element, after all of its sections; the fields match
                    // the aggregated finisher plus NombreElemento.
                    foreach (var fl in flujos)
                    {
                        foreach (DSListaImpactos.LISTARow r in wnd.Paso4.GetListaImpactos().Rows)
                        {
                            if (r.sino)
                            {
                                string unidad = Globales.FlujosElementales.GCFactores.GetNombreUnidad((Metodos)r.metodo, (TipoImpacto)r.impacto) + Globales.FlujosElementales.GCFactores.GetNombreUnidadIndicador((Metodos)r.metodo, (TipoImpacto)r.impacto);
                                dts.Add(new Modelo()
                                {
                                    Seleccionado = false,
                                    Enabled = true,
                                    Nombre = fl.Value.nombre,
                                    Tipo = fl.Value.categoria,
                                    NombreElemento = el.GetDatosBase().Nombre,
                                    Metodologia = r.nmetodo + ", " + r.nimpacto,
                                    CantidadBase = wnd.Dispatcher.Invoke(() =>
                                    {
                                        // Marshalled to the UI thread with Dispatcher.Invoke,
                                        // which blocks the worker until the value returns. The
                                        // lambda captures unidad, so its by-ref rewrite still
                                        // reaches Unidad below.
                                        return wnd.Paso4.GetValorFinal((Metodos)r.metodo, (TipoImpacto)r.impacto, fl.Value.res.Get()[r.metodo, r.impacto], ref unidad);
                                    }),

                                    IduCantidadBase = GCFactores.GetIdUnidad((Metodos)r.metodo, (TipoImpacto)r.impacto),
                                    Cantidad = wnd.Dispatcher.Invoke(() =>
                                    {
                                        return wnd.Paso4.GetValorFinal((Metodos)r.metodo, (TipoImpacto)r.impacto, fl.Value.res.Get()[r.metodo, r.impacto], ref unidad);
                                    }),

                                    Unidad = unidad,

                                    NCantidad = FDouble.Parse(fl.Value.res.Get()[r.metodo, r.impacto], 5)
                                });
                            }
                        }
                    }

                    // Cleared so the next element starts from an empty dictionary and its rows do
                    // not repeat this element's compounds.
                    flujos.Clear();
                }
            }
        
        }

        /// <summary>
        /// Unlike FinFlujosElementales it does not check GetCancelado. The rows were already built
        /// during the walk, so it only closes the progress window, sorts, adds the Tipo and
        /// NombreElemento columns and binds.
        /// </summary>
        private void FinFlujosElementales1a1()
        {
            vcalc.Close();
            vcalc = null;

            dts.Sort((a, b) => string.Compare(a?.Nombre, b?.Nombre));

            DataGridTextColumn col = new DataGridTextColumn();
            col.Binding = new System.Windows.Data.Binding("Tipo");
            col.Header = Traductor.UILocal.Cadena<VInforme>("sf142");
            DataGridColumn c = col;
            wnd.dgSeleccion.Columns.Insert(2, c);

            // NombreElemento goes at index 3, right after the Tipo column inserted at 2, so the
            // two inserts must stay in this order; its header is the localized string for key
            // sf279.
            DataGridTextColumn col2 = new DataGridTextColumn();
            col2.Binding = new System.Windows.Data.Binding("NombreElemento");
            col2.Header = Traductor.UILocal.Cadena<VInforme>("sf279");
            c = col2;
            wnd.dgSeleccion.Columns.Insert(3, c);

            wnd.dgSeleccion.DataContext = dts;

            AplicarFormato();

            wnd.IsEnabled = true;

        }

        /// <summary>
        /// Walks the selected elements of cv and lets each present section add its scaled compound
        /// results into flujos, checking for cancellation after each section. factor is 1 for the
        /// top-level life cycle and the sub-environment scale when FlujoElementalSubentorno calls
        /// this method. Results of nested life cycles are therefore multiplied by the product of
        /// the factors along the chain.
        /// </summary>
        private void CalcularElementosFlujosElementales(CicloVida.CCicloVida cv, ref Dictionary<uint, CiCFlujoEl> flujos, double factor)
        {
            foreach (CElemento el in cv.GetElementos())
            {
                if (GetElementoSeleccionado(el))
                {
                    vcalc.SetTexto(el.GetDatosBase().Nombre);

                    if (el.tieneMateriasPrimas)
                    {
                        FlujoElementalGeneral(el, TipoSeccion.MateriaPrima, ref flujos, factor);
                        if (vcalc.GetCancelado())
                        {
                            return;
                        }
                    }

                    if (el.tieneCombustibles)
                    {
                        FlujoElementalCombustible(el, ref flujos, factor);
                        if (vcalc.GetCancelado())
                        {
                            return;
                        }
                    }

                    if (el.tieneAlmacenes)
                    {
                        FlujoElementalAlmacen(el, ref flujos, factor);
                        if (vcalc.GetCancelado())
                        {
                            return;
                        }
                    }

                    if (el.tieneFlujosElementales)
                    {
                        FlujoElementalFlujoElemental(el, ref flujos, factor);
                        if (vcalc.GetCancelado())
                        {
                            return;
                        }
                    }

                    if (el.tieneTerreno)
                    {
                        FlujoElementalGeneral(el, TipoSeccion.UsoTerreno, ref flujos, factor);
                        if (vcalc.GetCancelado())
                        {
                            return;
                        }
                    }

                    if (el.tieneVehiculos)
                    {
                        FlujoElementalVehiculo(el, ref flujos, factor);
                        if (vcalc.GetCancelado())
                        {
                            return;
                        }
                    }

                    if (el.tieneResiduos)
                    {
                        FlujoElementalGeneral(el, TipoSeccion.Residuo, ref flujos, factor);
                        if (vcalc.GetCancelado())
                        {
                            return;
                        }
                    }

                    if(el.tieneEnergia)
                    {
                        FlujoElementalEnergia(el, ref flujos, factor);
                        if (vcalc.GetCancelado())
                        {
                            return;
                        }
                    }

                    if (el.tieneProcesos)
                    {
                        FlujoElementalGeneral(el, TipoSeccion.Servicio, ref flujos, factor);
                        if (vcalc.GetCancelado())
                        {
                            return;
                        }
                    }

                    if (el.GetDatosBase().Tipo == GEnums.TipoElemento.Ecoinvent)
                    {
                        FlujoElementalEcoinvent(el, ref flujos, factor);
                        if (vcalc.GetCancelado())
                        {
                            return;
                        }
                    }

                }
            }

            // Sub-environments are handled in a second pass, after all direct sections, and only
            // if nothing was cancelled. Each one recurses into this method with its own factor and
            // the same dictionary.
            if (!vcalc.GetCancelado())
            {
                foreach (CElemento el in cv.GetElementos())
                {
                    //PARA LOS SUBENTORNOS
                    if (el.GetDatosBase().Tipo == GEnums.TipoElemento.Subentorno && GetElementoSeleccionado(el))
                    {
                        FlujoElementalSubentorno(el, ref flujos, factor);
                        if (vcalc.GetCancelado())
                        {
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Makes sure flujos holds an entry for rf.IdCompuesto; callers rely on this when they call
        /// TryGetValue and Sumar right after. It refreshes the entry's name and category from
        /// GCFactores.Tabla, storing a null Categoria3 as an empty string, and loads the compound
        /// quantity's factors into res for each method.
        /// </summary>
        private static void FactorFlujoElemental(ref Dictionary<uint, CiCFlujoEl> flujos, ref BaseElementos.Totales.CResultado res, DatasetCompuesto rf)
        {
            if (!flujos.TryGetValue(rf.IdCompuesto, out CiCFlujoEl data))
            {
                data = new CiCFlujoEl();
                flujos.Add(rf.IdCompuesto, data);
            }

            FlujosElementalesDS.Compuesto cp = GCFactores.Tabla[rf.IdCompuesto];
            data.nombre = cp.Nombre;
            data.categoria = cp.Categoria3 ?? "";

            // m runs over method indices 0 to NumMetodos − 1, and CargarFactor is called once per
            // method into the same res.
            for (byte m = 0; m < PasoCalculo.NumMetodos; m++)
            {
                CargarFactor(ref res, cp.Id, rf.IduCantidad, rf.Cantidad, (Metodos)m);
                // For a negative quantity, after each IPCC method listed here is loaded, the
                // values at [13..16 and 18, clima] are copied to [same index, 95]. These are the
                // same entries FlujoElementalAlmacen copies for non-negative quantities.
                if (rf.Cantidad < 0)
                {
                    if (m == (byte)Metodos.IPCC2001 || m == (byte)Metodos.IPCC2007 || m == (byte)Metodos.IPCC2013 || m == (byte)Metodos.IPCC2013_cf || m == (byte)Metodos.IPCC2021)
                    {
                        res.Get()[13, 95] = res.Get()[13, (int)TipoImpacto.clima];
                        res.Get()[14, 95] = res.Get()[14, (int)TipoImpacto.clima];
                        res.Get()[15, 95] = res.Get()[15, (int)TipoImpacto.clima];
                        res.Get()[16, 95] = res.Get()[16, (int)TipoImpacto.clima];
                        res.Get()[18, 95] = res.Get()[18, (int)TipoImpacto.clima];

                    }
                }
            }
        }

        /// <summary>
        /// Handles each FlujoDataset row of the element whose Tipo equals seccion, so one method
        /// serves raw materials, land use, waste and services. A row's compounds come from the user
        /// source when IdDataset is set, otherwise from the SytaLia source when IdSytaLia is set.
        /// Each compound's result is built fresh, scaled by FactorGeneral and by factor, then
        /// summed into its dictionary entry.
        /// </summary>
        private void FlujoElementalGeneral(CElemento el, TipoSeccion seccion, ref Dictionary<uint, CiCFlujoEl> flujos, double factor)
        {
            List<DatasetCompuesto> rfs;

            foreach (DataSetsBase.ACV.FlujoDataset r in el.GetDatosBase().FlujoDatasetFK)
            {
                if (r.Tipo == seccion)
                {
                    rfs = new List<DatasetCompuesto>();

                    if (r.IdDataset.HasValue)
                    {
                        // The user compound list is fetched again for each matching row. A
                        // database error cancels the whole run through vcalc and returns, and the
                        // callers see it through GetCancelado.
                        if (Globales.Fuentes.GCFuentes.Usuario.Flujos.GetCompuestos(out List<DatasetCompuesto> list) == GEnums.ResultadoBDOnline.Error)
                        {
                            vcalc.Cancelar();
                            return;
                        }
                        // A flow with neither IdDataset nor IdSytaLia keeps the empty list. It
                        // adds nothing but still advances the progress counter.
                        rfs = list.Where(x => x.IdDataset == r.IdDataset.Value).ToList();
                    }
                    else if (r.IdSytaLia.HasValue)
                    {
                        rfs = Globales.Fuentes.GCFuentes.SytaLia.GetDS.Compuestos.Where(x => x.IdDataset == r.IdSytaLia).ToList();
                    }

                    foreach (var rf in rfs)
                    {
                        BaseElementos.Totales.CResultado res = new BaseElementos.Totales.CResultado();

                        FactorFlujoElemental(ref (flujos), ref res, rf);

                        FactorGeneral(el, ref res, r);

                        res.MultiplicarPor(factor);

                        // FactorFlujoElemental added this entry just above, so TryGetValue finds
                        // it and data is not null.
                        flujos.TryGetValue(rf.IdCompuesto, out CiCFlujoEl data);
                        data.res.Sumar(res);

                        if (vcalc.GetCancelado())
                        {
                            break;
                        }
                    }

                    // Progress advances once per flow row, not once per compound, and still
                    // advances when the compound loop broke on cancellation.
                    vcalc.Añadir();
                }

                // Checked for every row, including rows of other sections, so a cancellation stops
                // the loop at the next row.
                if (vcalc.GetCancelado())
                {
                    return;
                }

            }
        }

        /// <summary>
        /// Same shape as FlujoElementalGeneral for fuel rows, with FactorCombustible applying the
        /// element's scaling.
        /// </summary>
        private void FlujoElementalCombustible(CElemento el, ref Dictionary<uint, CiCFlujoEl> flujos, double factor)
        {
            List<DatasetCompuesto> rfs;

            foreach (DataSetsBase.ACV.FlujoDataset r in el.GetDatosBase().FlujoDatasetFK)
            {
                if (r.Tipo == TipoSeccion.Combustible)
                {
                    rfs = new List<DatasetCompuesto>();

                    if (r.IdDataset.HasValue)
                    {
                        if (Globales.Fuentes.GCFuentes.Usuario.Flujos.GetCompuestos(out List<DatasetCompuesto> list) == GEnums.ResultadoBDOnline.Error)
                        {
                            vcalc.Cancelar();
                            return;
                        }
                        rfs = list.Where(x => x.IdDataset == r.IdDataset.Value).ToList();
                    }
                    else if (r.IdSytaLia.HasValue)
                    {
                        rfs = Globales.Fuentes.GCFuentes.SytaLia.GetDS.Compuestos.Where(x => x.IdDataset == r.IdSytaLia).ToList();
                    }

                    foreach (var rf in rfs)
                    {
                        BaseElementos.Totales.CResultado res = new BaseElementos.Totales.CResultado();

                        FactorFlujoElemental(ref (flujos), ref res, rf);

                        FactorCombustible(el, ref res, r);

                        res.MultiplicarPor(factor);

                        flujos.TryGetValue(rf.IdCompuesto, out CiCFlujoEl data);
                        data.res.Sumar(res);

                        if (vcalc.GetCancelado())
                        {
                            break;
                        }
                    }

                    vcalc.Añadir();
                }

                if (vcalc.GetCancelado())
                {
                    return;
                }

            }
        }

        /// <summary>
        /// Same shape for storage rows, with one added step before FactorAlmacen: for a
        /// non-negative quantity the clima values are copied into index 95. Negative quantities get
        /// that copy only from FactorFlujoElemental.
        /// </summary>
        private void FlujoElementalAlmacen(CElemento el, ref Dictionary<uint, CiCFlujoEl> flujos, double factor)
        {
            List<DatasetCompuesto> rfs;

            foreach (DataSetsBase.ACV.FlujoDataset r in el.GetDatosBase().FlujoDatasetFK)
            {
                if (r.Tipo == TipoSeccion.Almacen)
                {
                    rfs = new List<DatasetCompuesto>();

                    if (r.IdDataset.HasValue)
                    {
                        if (Globales.Fuentes.GCFuentes.Usuario.Flujos.GetCompuestos(out List<DatasetCompuesto> list) == GEnums.ResultadoBDOnline.Error)
                        {
                            vcalc.Cancelar();
                            return;
                        }
                        rfs = list.Where(x => x.IdDataset == r.IdDataset.Value).ToList();
                    }
                    else if (r.IdSytaLia.HasValue)
                    {
                        rfs = Globales.Fuentes.GCFuentes.SytaLia.GetDS.Compuestos.Where(x => x.IdDataset == r.IdSytaLia).ToList();
                    }

                    foreach (var rf in rfs)
                    {
                        BaseElementos.Totales.CResultado res = new BaseElementos.Totales.CResultado();

                        FactorFlujoElemental(ref (flujos), ref res, rf);

                        // Zero counts as non-negative here, and the copy is made whatever methods
                        // were loaded.
                        if (rf.Cantidad >= 0)
                        {
                            res.Get()[13, 95] = res.Get()[13, (int)TipoImpacto.clima];
                            res.Get()[14, 95] = res.Get()[14, (int)TipoImpacto.clima];
                            res.Get()[15, 95] = res.Get()[15, (int)TipoImpacto.clima];
                            res.Get()[16, 95] = res.Get()[16, (int)TipoImpacto.clima];
                            res.Get()[18, 95] = res.Get()[18, (int)TipoImpacto.clima];
                        }

                        FactorAlmacen(el, ref res, r);

                        res.MultiplicarPor(factor);

                        flujos.TryGetValue(rf.IdCompuesto, out CiCFlujoEl data);
                        data.res.Sumar(res);

                        if (vcalc.GetCancelado())
                        {
                            break;
                        }
                    }

                    vcalc.Añadir();
                }

                if (vcalc.GetCancelado())
                {
                    return;
                }

            }
        }

        /// <summary>
        /// Handles the element's own elementary flows, keyed by IdFlujoElemental rather than by a
        /// dataset compound. A null FlujoElementalFK means there is nothing to add. CFlujoElemental
        /// computes each flow's impacts one method at a time.
        /// </summary>
        private void FlujoElementalFlujoElemental(CElemento el, ref Dictionary<uint, CiCFlujoEl> flujos, double factor)
        {
            if (el.GetDatosBase().FlujoElementalFK == null)
            {
                return;
            }

            foreach (DataSetsBase.ACV.FlujoElemental r in el.GetDatosBase().FlujoElementalFK)
            {
                // Name and category are set only when the entry is created. Here the category
                // comes from Categoria2 with no empty-string fallback, unlike the Categoria3 used
                // for dataset compounds.
                if (!flujos.TryGetValue(r.IdFlujoElemental, out CiCFlujoEl data))
                {
                    data = new CiCFlujoEl();
                    FlujosElementalesDS.Compuesto cp = GCFactores.Tabla[r.IdFlujoElemental];
                    data.nombre = cp.Nombre;
                    data.categoria = cp.Categoria2;
                    flujos.Add(r.IdFlujoElemental, data);
                }

                CFlujoElemental cflujo = new CFlujoElemental(el.GetDataset(), r, el);

                for (byte m = 0; m < PasoCalculo.NumMetodos; m++)
                {
                    BaseElementos.Totales.CResultado res = new BaseElementos.Totales.CResultado();

                    cflujo.CalcularImpactos(ref res, (Metodos)m);

                    // A non-aggregated element scales only method m, by allocation percent over
                    // 100 times repetitions. Example: Asignacion 40 and Repeticiones 5 give 0.4 ×
                    // 5 = 2. An aggregated element is scaled by CFlujoAgregado instead.
                    if (!el.EstaAgregado())
                    {
                        double asignacion = el.GetDataset().GetValor(el.GetDatosBase().Asignacion, el.GetDatosBase().IdtAsignacion) / 100;
                        asignacion *= el.GetDataset().GetValor(el.GetDatosBase().Repeticiones, el.GetDatosBase().IdtRepeticiones);
                        res.MultiplicarPor(asignacion, (Metodos)m);
                    }
                    else
                    {
                        CFlujoAgregado.CalcularFlujoAgregado(ref (res), el);
                    }

                    res.MultiplicarPor(factor);

                    data.res.Sumar(res);

                    // A cancellation leaves the remaining methods of this flow unsummed.
                    if (vcalc.GetCancelado())
                    {
                        break;
                    }
                }

                // One progress step per elementary flow.
                vcalc.Añadir();

                if (vcalc.GetCancelado())
                {
                    return;
                }
            }

        }

        /// <summary>
        /// Same shape for vehicle rows, except that factor is applied before FactorVehiculo rather
        /// than after the section scaling.
        /// </summary>
        private void FlujoElementalVehiculo(CElemento el, ref Dictionary<uint, CiCFlujoEl> flujos, double factor)
        {
            List<DatasetCompuesto> rfs;

            foreach (DataSetsBase.ACV.FlujoDataset r in el.GetDatosBase().FlujoDatasetFK)
            {
                if (r.Tipo == TipoSeccion.Vehiculo)
                {
                    rfs = new List<DatasetCompuesto>();

                    if (r.IdDataset.HasValue)
                    {
                        if (Globales.Fuentes.GCFuentes.Usuario.Flujos.GetCompuestos(out List<DatasetCompuesto> list) == GEnums.ResultadoBDOnline.Error)
                        {
                            vcalc.Cancelar();
                            return;
                        }
                        rfs = list.Where(x => x.IdDataset == r.IdDataset.Value).ToList();
                    }
                    else if (r.IdSytaLia.HasValue)
                    {
                        rfs = Globales.Fuentes.GCFuentes.SytaLia.GetDS.Compuestos.Where(x => x.IdDataset == r.IdSytaLia).ToList();
                    }

                    foreach (var rf in rfs)
                    {
                        BaseElementos.Totales.CResultado res = new BaseElementos.Totales.CResultado();

                        FactorFlujoElemental(ref (flujos), ref res, rf);

                        res.MultiplicarPor(factor);

                        FactorVehiculo(el, ref res, r);

                        flujos.TryGetValue(rf.IdCompuesto, out CiCFlujoEl data);
                        data.res.Sumar(res);

                        if (vcalc.GetCancelado())
                        {
                            break;
                        }
                    }

                    vcalc.Añadir();
                }

                if (vcalc.GetCancelado())
                {
                    return;
                }

            }
        }

        /// <summary>
        /// Same shape for energy rows, scaled by FactorEnergia.
        /// </summary>
        private void FlujoElementalEnergia(CElemento el, ref Dictionary<uint, CiCFlujoEl> flujos, double factor)
        {
            List<DatasetCompuesto> rfs;

            foreach (DataSetsBase.ACV.FlujoDataset r in el.GetDatosBase().FlujoDatasetFK)
            {
                if (r.Tipo == TipoSeccion.Energia)
                {
                    rfs = new List<DatasetCompuesto>();

                    if (r.IdDataset.HasValue)
                    {
                        if (Globales.Fuentes.GCFuentes.Usuario.Flujos.GetCompuestos(out List<DatasetCompuesto> list) == GEnums.ResultadoBDOnline.Error)
                        {
                            vcalc.Cancelar();
                            return;
                        }
                        rfs = list.Where(x => x.IdDataset == r.IdDataset.Value).ToList();
                    }
                    else if (r.IdSytaLia.HasValue)
                    {
                        rfs = Globales.Fuentes.GCFuentes.SytaLia.GetDS.Compuestos.Where(x => x.IdDataset == r.IdSytaLia).ToList();
                    }

                    foreach (var rf in rfs)
                    {
                        BaseElementos.Totales.CResultado res = new BaseElementos.Totales.CResultado();

                        FactorFlujoElemental(ref (flujos), ref res, rf);

                        FactorEnergia(el, ref res, r);

                        res.MultiplicarPor(factor);

                        flujos.TryGetValue(rf.IdCompuesto, out CiCFlujoEl data);
                        data.res.Sumar(res);

                        if (vcalc.GetCancelado())
                        {
                            break;
                        }
                    }

                    vcalc.Añadir();
                }

                if (vcalc.GetCancelado())
                {
                    return;
                }

            }
        }

        /// <summary>
        /// Handles each FlujoEcoinvent row. Its compounds come from the Ecoinvent source, and a
        /// false return from GetCompuestos cancels the run. Each compound is wrapped in a
        /// DatasetCompuesto so FactorFlujoElemental can treat it like a dataset compound, then
        /// scaled by FactorEcoinvent and factor.
        /// </summary>
        private void FlujoElementalEcoinvent(CElemento el, ref Dictionary<uint, CiCFlujoEl> flujos, double factor)
        {
            List<Compuesto> cps;

            foreach (DataSetsBase.ACV.FlujoEcoinvent r in el.GetDatosBase().FlujoEcoinventFK)
            {
                cps = new List<Compuesto>();

                if (!Globales.Fuentes.GCFuentes.Ecoinvent.Flujos.GetCompuestos(r.IdEcoinvent, ref cps))
                {
                    vcalc.Cancelar();
                    return;
                }

                foreach (var cp in cps)
                {
                    // For an aggregated element, compounds with ids from 1048580 to 1048585
                    // inclusive are skipped; a non-aggregated element keeps them all.
                    if (!(el.EstaAgregado()) || (cp.IdCompuesto < 1048580 || cp.IdCompuesto > 1048585))
                    {
                        BaseElementos.Totales.CResultado res = new BaseElementos.Totales.CResultado();

                        FactorFlujoElemental(ref (flujos), ref res, new DatasetCompuesto
                        {
                            IdCompuesto = cp.IdCompuesto,
                            Cantidad = (double)cp.Cantidad,
                            IduCantidad = cp.IdU_Cantidad
                        });

                        FactorEcoinvent(el, ref res, r);

                        res.MultiplicarPor(factor);

                        flujos.TryGetValue(cp.IdCompuesto, out CiCFlujoEl data);
                        data.res.Sumar(res);

                        if (vcalc.GetCancelado())
                        {
                            break;
                        }
                    }
                }

                // Progress advances once per Ecoinvent row.
                vcalc.Añadir();

                if (vcalc.GetCancelado())
                {
                    return;
                }

            }

        }

        /// <summary>
        /// Computes the scale of a sub-environment and recurses into the life cycle it points to.
        /// uf_factor is the sub-environment functional unit over the environment functional unit,
        /// times repetitions and allocation percent over 100 when the element is not aggregated,
        /// times the incoming factor. Example: UFSubentorno 2, UFEntorno 4, Repeticiones 3,
        /// Asignacion 50 and factor 1 give 0.5 × 3 × 0.5 = 0.75.
        /// </summary>
        private void FlujoElementalSubentorno(CElemento el, ref Dictionary<uint, CiCFlujoEl> flujos, double factor)
        {
            var sub = el.GetDatosBase().SubentornoFK;

            // Without a pointed environment there is nothing to load, so the element adds no
            // flows.
            if (sub.IdEntornoApuntado == null)
            {
                return;
            }

            double uf_factor = el.GetDataset().GetValor(sub.UFSubentorno, sub.IdtUFSubentorno);
            uf_factor /= el.GetDataset().GetValor(sub.UFEntorno, sub.IdtUFEntorno);
            if (!el.EstaAgregado())
            {
                uf_factor *= el.GetDataset().GetValor(el.GetDatosBase().Repeticiones, el.GetDatosBase().IdtRepeticiones);
                uf_factor *= el.GetDataset().GetValor(el.GetDatosBase().Asignacion, el.GetDatosBase().IdtAsignacion) / 100;
            }
            uf_factor *= factor;


            // The pointed life cycle is loaded into a new CCicloVida, which is disposed when the
            // recursion returns. Sub-environments nested inside it recurse again, multiplying
            // their factors into this one.
            using (var cv = new CicloVida.CCicloVida())
            {

                cv.AsignarCicloVida((ushort)sub.IdEntornoApuntado);


                #region CalcularElementosFlujosElementales

                // The recursion shares flujos, so compounds reached through the sub-environment
                // add into the same entries as direct ones. A cancellation inside the recursion
                // reaches the callers through vcalc.GetCancelado.
                CalcularElementosFlujosElementales(cv, ref flujos, uf_factor);

                #endregion CalcularElementosFlujosElementales


            }
        }



    }
}
