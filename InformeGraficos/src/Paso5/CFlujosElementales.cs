/*
 * Computes, on a background task, how much each elementary flow (compound) contributes to each
 * impact across the selected elements of a life cycle, then shows the results in the selection
 * grid and redraws the chart. Iniciar opens a progress window and starts the work.
 * CalcularElementosFlujosElementales walks each selected element section by section, and each
 * section handler turns the element's linked compounds into a CResultado that is scaled by the
 * section, multiplied by the current factor and summed into one dictionary keyed by compound id.
 * Subenvironments recurse into the same dictionary with a scaled factor. FinFlujosElementales then
 * runs on the UI thread and writes one grid row per compound and selected impact.
 */
using BaseElementos.Elementos;
using BaseElementos.Flujos_elementales;
using BaseElementos.Totales;
using BaseFuentes;
using CicloVida;
using DataSetsBase.ACV;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace InformeGraficos.Paso5
{
    internal class CFlujosElementales : CFactores
    {
        /// <summary>
        /// Accumulator for one compound: the display name and category shown in the grid, and the
        /// summed results from every element and section that reference that compound.
        /// </summary>
        private class CiCFlujoEl
        {
            public string? nombre;
            public string? categoria;
            /// <summary>
            /// Indexed as [method, impact], the same way FinFlujosElementales reads it; each
            /// contribution is added here through Sumar.
            /// </summary>
            public CResultado res = new();
        }

        public CFlujosElementales(VInforme wnd) : base(wnd)
        {
        }

        public void Iniciar()
        {
            // The progress window is shared by every method below: they report progress through it
            // and poll it for cancellation.
            vcalc = new VCalculando() { Owner = this.wnd };
            vcalc.Show();

            // Rows from a previous run are removed before any new ones are added, so the grid
            // never mixes old and new results.
            dts.Rows.Clear();
            // Captured here on the UI thread so that the background task can later schedule
            // FinFlujosElementales back onto this thread.
            uiContext = TaskScheduler.FromCurrentSynchronizationContext();
            Task.Factory.StartNew(() =>
            {
                HIniciarFlujosElementales();
            });

            // The window stays disabled until FinFlujosElementales re-enables it, which happens
            // whether the run finishes, is cancelled or throws.
            wnd.IsEnabled = false;
        }

        private void HIniciarFlujosElementales()
        {
            // A single dictionary, keyed by compound id, is passed by ref through every handler
            // and every subenvironment recursion, so a compound found in several places ends up as
            // one summed entry.
            Dictionary<uint, CiCFlujoEl> flujos = [];
            try
            {
                // A factor of 1 means the top-level life cycle is counted at full scale;
                // subenvironments pass smaller or larger factors.
                CalcularElementosFlujosElementales(wnd.ACV, ref flujos, 1);
            }
            catch (System.Exception)
            {
                // A failed calculation is treated as a cancellation so the completion step
                // still closes the progress window and re-enables the window.
                vcalc.Cancelar();
            }
            // Completion is scheduled on the captured UI scheduler because it closes the progress
            // window and updates window controls.
            Task.Factory.StartNew(() =>
            {
                FinFlujosElementales(ref flujos);
            }, System.Threading.CancellationToken.None, TaskCreationOptions.None, uiContext);
        }

        private void FinFlujosElementales(ref Dictionary<uint, CiCFlujoEl> flujos)
        {
            // On cancellation, partial sums are discarded, so the grid ends up empty instead of
            // showing incomplete totals.
            if (vcalc.GetCancelado())
                flujos.Clear();
            vcalc.Close();

            foreach (var flujo in flujos)
            {
                // Each compound produces one row per impact that is marked in the step-4 impact
                // list; unmarked impacts are skipped.
                foreach (DSListaImpactos.LISTARow r in wnd.Paso4.GetListaImpactos().Rows)
                {
                    if (r.sino)
                    {
                        // The unit text is built from the unit name followed by the indicator name
                        // for this method and impact.
                        string unind = Globales.FlujosElementales.GCFactores.GetNombreUnidad((GEnums.Metodos)r.metodo, (GEnums.TipoImpacto)r.impacto) + Globales.FlujosElementales.GCFactores.GetNombreUnidadIndicador((GEnums.Metodos)r.metodo, (GEnums.TipoImpacto)r.impacto);
                        // GetValorFinal takes the raw summed value at [method, impact] and
                        // receives the unit by ref, so the unit column shows whatever unit it
                        // leaves in unind. Compounds added by FlujoElementalFlujoElemental have no
                        // category, so that column is null for them.
                        dts.AddSELECCIONRow(false, true, flujo.Value.nombre, flujo.Value.categoria, r.nmetodo + ", " + r.nimpacto, wnd.Paso4.GetValorFinal((GEnums.Metodos)r.metodo, (GEnums.TipoImpacto)r.impacto, flujo.Value.res.Get()[r.metodo, r.impacto], ref unind), unind, Globales.FlujosElementales.GCFactores.GetIdUnidad((GEnums.Metodos)r.metodo, (GEnums.TipoImpacto)r.impacto));
                    }
                }
            }
            // The accumulated results are no longer needed once the rows are built.
            flujos.Clear();

            // The view is sorted by compound name before it is bound to the grid.
            dts.DefaultView.Sort = "nombre";
            wnd.dgSeleccion.DataContext = dts.DefaultView;
            // AplicarPaso5 runs after the grid is bound and before the window is re-enabled and
            // the chart is generated.
            AplicarPaso5();

            wnd.IsEnabled = true;
            GenerarGrafico(true);
        }

        /// <summary>
        /// Adds every selected element of cv into flujos, scaling each contribution by factor. It
        /// runs in two passes: first the direct sections of each element, then the subenvironment
        /// elements. On cancellation, break leaves the element loop, so no later element is
        /// processed.
        /// </summary>
        private void CalcularElementosFlujosElementales(CCicloVida cv, ref Dictionary<uint, CiCFlujoEl> flujos, double factor)
        {
            // Called at the start of every call, including the recursive calls made for
            // subenvironments.
            HIniciarContadorFlujos();
            foreach (CElemento el in cv.GetElementos())
            {
                if (GetElementoSeleccionado(el))
                {
                    // The progress window shows the name of the element being processed.
                    vcalc.SetTexto(el.GetDatosBase().Nombre);
                    if (el.tieneMateriasPrimas)
                    {
                        FlujoElementalGeneral(el, GEnums.TipoSeccion.MateriaPrima, ref flujos, factor);
                        if (vcalc.GetCancelado())
                            break;
                    }
                    if (el.tieneCombustibles)
                    {
                        FlujoElementalCombustible(el, ref flujos, factor);
                        if (vcalc.GetCancelado())
                            break;
                    }
                    if (el.tieneAlmacenes)
                    {
                        FlujoElementalAlmacen(el, ref flujos, factor);
                        if (vcalc.GetCancelado())
                            break;
                    }
                    if (el.tieneFlujosElementales)
                    {
                        FlujoElementalFlujoElemental(el, ref flujos, factor);
                        if (vcalc.GetCancelado())
                            break;
                    }
                    if (el.tieneTerreno)
                    {
                        FlujoElementalGeneral(el, GEnums.TipoSeccion.UsoTerreno, ref flujos, factor);
                        if (vcalc.GetCancelado())
                            break;
                    }
                    if (el.tieneVehiculos)
                    {
                        FlujoElementalVehiculo(el, ref flujos, factor);
                        if (vcalc.GetCancelado())
                            break;
                    }
                    if (el.tieneResiduos)
                    {
                        FlujoElementalGeneral(el, GEnums.TipoSeccion.Residuo, ref flujos, factor);
                        if (vcalc.GetCancelado())
                            break;
                    }
                    if (el.tieneEnergia)
                    {
                        FlujoElementalEnergia(el, ref flujos, factor);
                        if (vcalc.GetCancelado())
                            break;
                    }
                    if (el.tieneProcesos)
                    {
                        FlujoElementalGeneral(el, GEnums.TipoSeccion.Servicio, ref flujos, factor);
                        if (vcalc.GetCancelado())
                            break;
                    }
                    // Ecoinvent elements are handled by element type rather than by a section
                    // flag.
                    if (el.GetDatosBase().Tipo == GEnums.TipoElemento.Ecoinvent)
                    {
                        FlujoElementalEcoinvent(el, ref flujos, factor);
                        if (vcalc.GetCancelado())
                            break;
                    }
                }
            }
            // Subenvironments are processed only after every direct element has been added, and
            // they are skipped if the run was cancelled.
            if (!vcalc.GetCancelado())
            {
                foreach (CElemento el in cv.GetElementos())
                {
                    if (el.GetDatosBase().Tipo == GEnums.TipoElemento.Subentorno && GetElementoSeleccionado(el))
                    {
                        FlujoElementalSubentorno(el, ref flujos, factor);
                        if (vcalc.GetCancelado())
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Makes sure flujos has an entry for rf.IdCompuesto, with its name and category taken from
        /// the global compound table, and loads into res the factors for every method up to MAXV
        /// for this compound's quantity and unit. Callers rely on the entry existing, because they
        /// look it up right afterwards and add their result to it. A null Categoria3 is stored as
        /// an empty string.
        /// </summary>
        private static void FactorFlujoElemental(ref Dictionary<uint, CiCFlujoEl> flujos, ref CResultado res, DataSetsBase.Fuentes_Comunes.DatasetCompuesto rf)
        {
            CiCFlujoEl? cFlujo;
            if (!flujos.TryGetValue(rf.IdCompuesto, out cFlujo))
            {
                cFlujo = new CiCFlujoEl();
                flujos.Add(rf.IdCompuesto, cFlujo);
            }

            FlujosElementalesDS.Compuesto rUsado = Globales.FlujosElementales.GCFactores.Tabla[rf.IdCompuesto];
            cFlujo.nombre = rUsado.Nombre;
            cFlujo.categoria = rUsado.Categoria3 ?? "";
            for (byte metodo = 0; metodo < (byte)GEnums.Metodos.MAXV; ++metodo)
            {
                CargarFactor(ref res, rUsado.Id, rf.IduCantidad, rf.Cantidad, (GEnums.Metodos)metodo);
                // For a negative quantity, each IPCC method iteration copies the clima column into
                // column 95 for the fixed method rows 13, 14, 15, 16 and 18, using whatever values
                // CargarFactor has loaded into those rows so far.
                if (rf.Cantidad < 0)
                {
                    switch (metodo)
                    {
                        case (byte)GEnums.Metodos.IPCC2001:
                        case (byte)GEnums.Metodos.IPCC2007:
                        case (byte)GEnums.Metodos.IPCC2013:
                        case (byte)GEnums.Metodos.IPCC2013_cf:
                        case (byte)GEnums.Metodos.IPCC2021:
                            res.Get()[13, 95] = res.Get()[13, (int)GEnums.TipoImpacto.clima];
                            res.Get()[14, 95] = res.Get()[14, (int)GEnums.TipoImpacto.clima];
                            res.Get()[15, 95] = res.Get()[15, (int)GEnums.TipoImpacto.clima];
                            res.Get()[16, 95] = res.Get()[16, (int)GEnums.TipoImpacto.clima];
                            res.Get()[18, 95] = res.Get()[18, (int)GEnums.TipoImpacto.clima];
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Handles the sections that need only section-specific scaling through FactorGeneral: raw
        /// materials, land use, waste and services. Each link whose type matches seccion gives a
        /// list of compounds. Each compound is loaded, scaled, multiplied by factor and added into
        /// its entry.
        /// </summary>
        private void FlujoElementalGeneral(CElemento el, GEnums.TipoSeccion seccion, ref Dictionary<uint, CiCFlujoEl> flujos, double factor)
        {
            List<DataSetsBase.Fuentes_Comunes.DatasetCompuesto>? lista = null;
            foreach (FlujoDataset r in el.GetDatosBase().FlujoDatasetFK)
            {
                if (r.Tipo == seccion)
                {
                    List<DataSetsBase.Fuentes_Comunes.DatasetCompuesto> comps = new();
                    // A link refers either to a user dataset (IdDataset) or to a SytaLia dataset
                    // (IdSytaLia). If it refers to neither, comps stays empty and the link only
                    // advances the progress count.
                    if (r.IdDataset != null)
                    {
                        // The whole user compound list is fetched again for each matching link and
                        // then filtered by dataset id. An Error result ends the method at once,
                        // leaving any remaining links of this element unprocessed, without
                        // cancelling the run.
                        GEnums.ResultadoBDOnline bd = Globales.Fuentes.GCFuentes.Usuario.Flujos.GetCompuestos(out lista);
                        if (bd == GEnums.ResultadoBDOnline.Error)
                            return;
                        comps = lista.Where(x => x.IdDataset == r.IdDataset.Value).ToList();
                    }
                    else if (r.IdSytaLia != null)
                        comps = [.. Globales.Fuentes.GCFuentes.SytaLia.GetDS.Compuestos.Where(x => x.IdDataset == r.IdSytaLia)];
                    foreach (DataSetsBase.Fuentes_Comunes.DatasetCompuesto comp in comps)
                    {
                        // Each compound gets a fresh result, so its scaling never affects other
                        // compounds.
                        CResultado res = new();
                        FactorFlujoElemental(ref flujos, ref res, comp);
                        CFactores.FactorGeneral(el, ref res, r);
                        res.MultiplicarPor(factor);

                        // The entry is always present here, because FactorFlujoElemental created
                        // it if needed.
                        flujos.TryGetValue(comp.IdCompuesto, out var rl);
                        rl.res.Sumar(res);
                        if (vcalc.GetCancelado())
                            break;
                    }
                    // Progress advances once per matching link, not once per compound.
                    vcalc.Añadir();
                }
                if (vcalc.GetCancelado())
                    return;
            }
        }

        /// <summary>
        /// Works like FlujoElementalGeneral, but only for fuel links, and scales through
        /// FactorCombustible.
        /// </summary>
        private void FlujoElementalCombustible(CElemento el, ref Dictionary<uint, CiCFlujoEl> flujos, double factor)
        {
            List<DataSetsBase.Fuentes_Comunes.DatasetCompuesto>? lista = null;
            foreach (FlujoDataset r in el.GetDatosBase().FlujoDatasetFK)
            {
                if (r.Tipo == GEnums.TipoSeccion.Combustible)
                {
                    List<DataSetsBase.Fuentes_Comunes.DatasetCompuesto> comps = new();
                    if (r.IdDataset != null)
                    {
                        GEnums.ResultadoBDOnline bd = Globales.Fuentes.GCFuentes.Usuario.Flujos.GetCompuestos(out lista);
                        if (bd == GEnums.ResultadoBDOnline.Error)
                            return;
                        comps = lista.Where(x => x.IdDataset == r.IdDataset.Value).ToList();
                    }
                    else if (r.IdSytaLia != null)
                        comps = [.. Globales.Fuentes.GCFuentes.SytaLia.GetDS.Compuestos.Where(x => x.IdDataset == r.IdSytaLia)];
                    foreach (DataSetsBase.Fuentes_Comunes.DatasetCompuesto comp in comps)
                    {
                        CResultado res = new();
                        FactorFlujoElemental(ref flujos, ref res, comp);
                        CFactores.FactorCombustible(el, ref res, r);
                        res.MultiplicarPor(factor);

                        flujos.TryGetValue(comp.IdCompuesto, out var rl);
                        rl.res.Sumar(res);
                        if (vcalc.GetCancelado())
                            break;
                    }
                    vcalc.Añadir();
                }
                if (vcalc.GetCancelado())
                    return;
            }
        }

        /// <summary>
        /// Works like FlujoElementalGeneral, but only for storage links, and scales through
        /// FactorAlmacen.
        /// </summary>
        private void FlujoElementalAlmacen(CElemento el, ref Dictionary<uint, CiCFlujoEl> flujos, double factor)
        {
            List<DataSetsBase.Fuentes_Comunes.DatasetCompuesto>? lista = null;
            foreach (FlujoDataset r in el.GetDatosBase().FlujoDatasetFK)
            {
                if (r.Tipo == GEnums.TipoSeccion.Almacen)
                {
                    List<DataSetsBase.Fuentes_Comunes.DatasetCompuesto> comps = new();
                    if (r.IdDataset != null)
                    {
                        GEnums.ResultadoBDOnline bd = Globales.Fuentes.GCFuentes.Usuario.Flujos.GetCompuestos(out lista);
                        if (bd == GEnums.ResultadoBDOnline.Error)
                            return;
                        comps = lista.Where(x => x.IdDataset == r.IdDataset.Value).ToList();
                    }
                    else if (r.IdSytaLia != null)
                        comps = [.. Globales.Fuentes.GCFuentes.SytaLia.GetDS.Compuestos.Where(x => x.IdDataset == r.IdSytaLia)];
                    foreach (DataSetsBase.Fuentes_Comunes.DatasetCompuesto comp in comps)
                    {
                        CResultado res = new();
                        FactorFlujoElemental(ref flujos, ref res, comp);
                        // Negative quantities already get the clima-to-column-95 copy inside
                        // FactorFlujoElemental. This block gives zero and positive stored
                        // quantities the same copy, made after every method has been loaded.
                        if (comp.Cantidad >= 0)
                        {
                            res.Get()[13, 95] = res.Get()[13, (int)GEnums.TipoImpacto.clima];
                            res.Get()[14, 95] = res.Get()[14, (int)GEnums.TipoImpacto.clima];
                            res.Get()[15, 95] = res.Get()[15, (int)GEnums.TipoImpacto.clima];
                            res.Get()[16, 95] = res.Get()[16, (int)GEnums.TipoImpacto.clima];
                            res.Get()[18, 95] = res.Get()[18, (int)GEnums.TipoImpacto.clima];
                        }
                        CFactores.FactorAlmacen(el, ref res, r);
                        res.MultiplicarPor(factor);

                        flujos.TryGetValue(comp.IdCompuesto, out var rl);
                        rl.res.Sumar(res);
                        if (vcalc.GetCancelado())
                            break;
                    }
                    vcalc.Añadir();
                }
                if (vcalc.GetCancelado())
                    return;
            }
        }

        /// <summary>
        /// Adds the element's own elementary flows. Unlike the dataset sections, impacts are
        /// computed for each method by CFlujoElemental and then scaled by allocation and
        /// repetitions, or by the aggregated-flow calculation.
        /// </summary>
        private void FlujoElementalFlujoElemental(CElemento el, ref Dictionary<uint, CiCFlujoEl> flujos, double factor)
        {
            foreach (FlujoElemental r in el.GetDatosBase().FlujoElementalFK)
            {
                // A new entry gets only a name, so its category stays null in the grid.
                if (!flujos.TryGetValue(r.IdFlujoElemental, out var rl))
                {
                    rl = new CiCFlujoEl();
                    FlujosElementalesDS.Compuesto rUsado = Globales.FlujosElementales.GCFactores.Tabla[r.IdFlujoElemental];
                    rl.nombre = rUsado.Nombre;

                    flujos.Add(r.IdFlujoElemental, rl);
                }
                CFlujoElemental fl = new(el.GetDataset(), r, el);
                for (byte metodo = 0; metodo < (byte)GEnums.Metodos.MAXV; ++metodo)
                {
                    CResultado res = new();
                    fl.CalcularImpactos(ref res, (GEnums.Metodos)metodo);
                    if (!el.EstaAgregado())
                    {
                        // Allocation is a percentage. For example, an allocation of 50 with 4
                        // repetitions gives 50 / 100 * 4 = 2.
                        double asignacion = el.GetDataset().GetValor(el.GetDatosBase().Asignacion, el.GetDatosBase().IdtAsignacion) / 100 * el.GetDataset().GetValor(el.GetDatosBase().Repeticiones, el.GetDatosBase().IdtRepeticiones);
                        res.MultiplicarPor(asignacion, (GEnums.Metodos)metodo);
                    }
                    else
                        CFlujoAgregado.CalcularFlujoAgregado(ref res, el);
                    res.MultiplicarPor(factor);
                    rl.res.Sumar(res);
                    if (vcalc.GetCancelado())
                        break;
                }
                vcalc.Añadir();
                if (vcalc.GetCancelado())
                    return;
            }
        }

        /// <summary>
        /// Works like FlujoElementalGeneral, but only for vehicle links, and scales through
        /// FactorVehiculo.
        /// </summary>
        private void FlujoElementalVehiculo(CElemento el, ref Dictionary<uint, CiCFlujoEl> flujos, double factor)
        {
            List<DataSetsBase.Fuentes_Comunes.DatasetCompuesto>? lista = null;
            foreach (FlujoDataset r in el.GetDatosBase().FlujoDatasetFK)
            {
                if (r.Tipo == GEnums.TipoSeccion.Vehiculo)
                {
                    List<DataSetsBase.Fuentes_Comunes.DatasetCompuesto> comps = new();
                    if (r.IdDataset != null)
                    {
                        GEnums.ResultadoBDOnline bd = Globales.Fuentes.GCFuentes.Usuario.Flujos.GetCompuestos(out lista);
                        if (bd == GEnums.ResultadoBDOnline.Error)
                            return;
                        comps = lista.Where(x => x.IdDataset == r.IdDataset.Value).ToList();
                    }
                    else if (r.IdSytaLia != null)
                        comps = [.. Globales.Fuentes.GCFuentes.SytaLia.GetDS.Compuestos.Where(x => x.IdDataset == r.IdSytaLia)];
                    foreach (DataSetsBase.Fuentes_Comunes.DatasetCompuesto comp in comps)
                    {
                        CResultado res = new();
                        FactorFlujoElemental(ref flujos, ref res, comp);
                        CFactores.FactorVehiculo(el, ref res, r);
                        res.MultiplicarPor(factor);

                        flujos.TryGetValue(comp.IdCompuesto, out var rl);
                        rl.res.Sumar(res);
                        if (vcalc.GetCancelado())
                            break;
                    }
                    vcalc.Añadir();
                }
                if (vcalc.GetCancelado())
                    return;
            }
        }

        /// <summary>
        /// Works like FlujoElementalGeneral, but only for energy links, and scales through
        /// FactorEnergia.
        /// </summary>
        private void FlujoElementalEnergia(CElemento el, ref Dictionary<uint, CiCFlujoEl> flujos, double factor)
        {
            List<DataSetsBase.Fuentes_Comunes.DatasetCompuesto>? lista = null;
            foreach (FlujoDataset r in el.GetDatosBase().FlujoDatasetFK)
            {
                if (r.Tipo == GEnums.TipoSeccion.Energia)
                {
                    List<DataSetsBase.Fuentes_Comunes.DatasetCompuesto> comps = new();
                    if (r.IdDataset != null)
                    {
                        GEnums.ResultadoBDOnline bd = Globales.Fuentes.GCFuentes.Usuario.Flujos.GetCompuestos(out lista);
                        if (bd == GEnums.ResultadoBDOnline.Error)
                            return;
                        comps = lista.Where(x => x.IdDataset == r.IdDataset.Value).ToList();
                    }
                    else if (r.IdSytaLia != null)
                        comps = [.. Globales.Fuentes.GCFuentes.SytaLia.GetDS.Compuestos.Where(x => x.IdDataset == r.IdSytaLia)];
                    foreach (DataSetsBase.Fuentes_Comunes.DatasetCompuesto comp in comps)
                    {
                        CResultado res = new();
                        FactorFlujoElemental(ref flujos, ref res, comp);
                        CFactores.FactorEnergia(el, ref res, r);
                        res.MultiplicarPor(factor);

                        flujos.TryGetValue(comp.IdCompuesto, out var rl);
                        rl.res.Sumar(res);
                        if (vcalc.GetCancelado())
                            break;
                    }
                    vcalc.Añadir();
                }
                if (vcalc.GetCancelado())
                    return;
            }
        }

        /// <summary>
        /// Adds the compounds of each Ecoinvent process linked to the element. A failed lookup
        /// cancels the whole run, which makes FinFlujosElementales discard all results.
        /// </summary>
        private void FlujoElementalEcoinvent(CElemento el, ref Dictionary<uint, CiCFlujoEl> flujos, double factor)
        {
            foreach (FlujoEcoinvent r in el.GetDatosBase().FlujoEcoinventFK)
            {
                List<DataSetsBase.Ecoinvent.Compuesto> comp = new();
                if (!Globales.Fuentes.GCFuentes.Ecoinvent.Flujos.GetCompuestos(r.IdEcoinvent, ref comp))
                {
                    vcalc.Cancelar();
                    return;
                }

                foreach (DataSetsBase.Ecoinvent.Compuesto rc in comp)
                {
                    // For aggregated elements, compounds with ids from 0x00100000 + 4 to
                    // 0x00100000 + 9 inclusive are skipped. For example, 0x00100005 is skipped and
                    // 0x00100003 is kept; non-aggregated elements keep every compound.
                    if (!el.EstaAgregado() || (rc.IdCompuesto < 0x00100000 + 4 || rc.IdCompuesto > 0x00100000 + 9))
                    {
                        CResultado res = new();
                        // The Ecoinvent compound is copied into a DatasetCompuesto, with its
                        // quantity converted to double, so that the shared factor loader can be
                        // used.
                        FactorFlujoElemental(ref flujos, ref res, new DataSetsBase.Fuentes_Comunes.DatasetCompuesto() { IdCompuesto = rc.IdCompuesto, Cantidad = (double)rc.Cantidad, IduCantidad = rc.IdU_Cantidad });
                        FactorEcoinvent(el, ref res, r);
                        res.MultiplicarPor(factor);

                        flujos.TryGetValue(rc.IdCompuesto, out var rl);
                        rl.res.Sumar(res);
                        if (vcalc.GetCancelado())
                            break;
                    }
                }
                vcalc.Añadir();
                if (vcalc.GetCancelado())
                    return;
            }
        }

        /// <summary>
        /// Adds the flows of the life cycle that a subenvironment points to, by recursing with a
        /// combined factor. The factor is the subenvironment's functional unit divided by the
        /// parent environment's, then, for non-aggregated elements, multiplied by repetitions and
        /// by allocation / 100, and finally by the incoming factor. For example, units 2 and 4, 3
        /// repetitions, 50 allocation and an incoming factor of 2 give 0.5 × 3 × 0.5 × 2 = 1.5.
        /// </summary>
        private void FlujoElementalSubentorno(CElemento el, ref Dictionary<uint, CiCFlujoEl> flujos, double factor)
        {
            DataSetsBase.ACV.Subentorno sub = el.GetDatosBase().SubentornoFK;
            // Without a target environment there is nothing to add.
            if (sub.IdEntornoApuntado == null)
                return;
            double uf_factor = el.GetDataset().GetValor(sub.UFSubentorno, sub.IdtUFSubentorno);
            uf_factor /= el.GetDataset().GetValor(sub.UFEntorno, sub.IdtUFEntorno);
            if (!el.EstaAgregado())
            {
                uf_factor *= el.GetDataset().GetValor(el.GetDatosBase().Repeticiones, el.GetDatosBase().IdtRepeticiones);
                uf_factor *= el.GetDataset().GetValor(el.GetDatosBase().Asignacion, el.GetDatosBase().IdtAsignacion) / 100;
            }
            uf_factor *= factor;

            using CCicloVida cv = new();
            cv.AsignarCicloVida(sub.IdEntornoApuntado.Value);
            // The recursion adds into the same dictionary, so a compound found in both the parent
            // and the child is summed into one entry.
            CalcularElementosFlujosElementales(cv, ref flujos, uf_factor);
        }
    }
}
