/*
 * Breaks a life cycle's impacts down by individual flow and fills the step-5 selection table with
 * one row per flow and selected impact. Iniciar shows a progress dialog and runs HIniciarFlujos on
 * a worker task. CalcularElementosFlujos walks the selected elements, hands each section they
 * contain to a Flujo* handler, and recurses into subentornos with a scaling factor. Each handler
 * turns a source row into a per-method impact matrix through FactorFlujoFuente and CargarFactor,
 * scales it with inherited CFactores methods, and sums it into one dictionary keyed by flow id and
 * flow type. FinFlujos then runs on the UI thread to write the table rows, bind the grid and draw
 * the chart, while the dialog's cancel flag is polled at every stage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Threading;
using System.Threading.Tasks;
using DataSetsBase.Fuentes;
using GMsj;
using Traductor;
using DataSetsBase.Fuentes_Comunes;
using BaseElementos.Elementos;
using BDFuentes.BDEnMemoria.SytaLia.Modelo;



namespace InformeGraficos.Paso5
{
	/// <summary>
	/// Builds on CFactores and uses its dts table, wnd window, vcalc dialog, uiContext scheduler
	/// and scaling helpers; this class adds the per-flow aggregation on top of them.
	/// </summary>
	class CFlujos : CFactores
	{
		public CFlujos(VInforme wnd) : base(wnd)
		{
		}

        /// <summary>
        /// Entry point, called on the UI thread, because it captures that thread's synchronization
        /// context for the later hand-back to FinFlujos.
        /// </summary>
        public void Iniciar()
        {
            // The dialog is owned by the report window and stays open across the worker task;
            // FinFlujos or the fault continuation closes it.
            vcalc = new VCalculando() { Owner = wnd };
            vcalc.Show();

            dts.Rows.Clear();

            // Stored in a field so that HIniciarFlujos, running on the worker, can schedule
            // FinFlujos back onto this UI thread.
            uiContext = TaskScheduler.FromCurrentSynchronizationContext();
            // The success path has no continuation here; HIniciarFlujos itself queues FinFlujos,
            // so the continuation below only handles a faulted task.
            Task.Factory.StartNew(() => { 
                HIniciarFlujos(); 
            }).ContinueWith(t => {
                vcalc.Close();
                wnd.IsEnabled = true;
                // GetBaseException unwraps the AggregateException from the task so that the user
                // sees the innermost error message.
                MsgBox.Ver(t.Exception.GetBaseException().Message, "Air.e", MessageBoxButton.OK, MessageBoxImage.Error);
            }, CancellationToken.None, TaskContinuationOptions.OnlyOnFaulted, uiContext);
            // The window stays disabled until FinFlujos, or the fault handler above, re-enables
            // it, which prevents new input while the calculation runs.
            wnd.IsEnabled = false;
        }

        /// <summary>
        /// Per-flow accumulator held in the dictionary: a display name, a localized type label, and
        /// a matrix of results by method and impact that every contribution to that flow is summed
        /// into.
        /// </summary>
        private class C_iCFlujo
        {
            public string nombre;
            public string ntipo;
            /// <summary>
            /// Created eagerly, so Sumar can be called on a new entry straight after it is added.
            /// </summary>
            public BaseElementos.Totales.CResultado res = new BaseElementos.Totales.CResultado();
        }

        /// <summary>
        /// Runs on the worker thread and does all the heavy calculation without touching WPF
        /// controls, apart from the dialog calls made by the handlers.
        /// </summary>
        private void HIniciarFlujos()
        {
            dts.Rows.Clear();

            // The key pairs a source id with its flow type, because ids from different sources
            // (compounds, user datasets, SytaLia, Ecoinvent, phantom flows) can overlap
            // numerically.
            Dictionary<(ulong, GEnums.TipoFlujo), C_iCFlujo> flujos = new Dictionary<(ulong, GEnums.TipoFlujo), C_iCFlujo>();
            // A factor of 1 means the top-level cycle counts at full weight; subentornos pass
            // smaller or larger factors down through recursion.
            CalcularElementosFlujos(wnd.ACV, ref flujos, 1d);

            // Runs FinFlujos on the UI scheduler because it updates the data grid and window
            // state; the captured local dictionary is passed along by reference.
            Task.Factory.StartNew(() => { FinFlujos(ref flujos); }, CancellationToken.None, TaskCreationOptions.None, uiContext);
        }

        /// <summary>
        /// Turns the accumulated flows into table rows. Rows come from the cross product of flows
        /// and the impact list rows marked sino, so 3 flows and 2 selected impacts give 6 rows.
        /// </summary>
        private void FinFlujos(ref Dictionary<(ulong, GEnums.TipoFlujo), C_iCFlujo> flujos)
        {
            // On cancel the partial results are discarded, so the grid is bound to an empty table
            // rather than to incomplete totals.
            if (vcalc.GetCancelado())
            {
                flujos.Clear();
            }

            vcalc.Close();

            foreach (KeyValuePair<(ulong, GEnums.TipoFlujo), C_iCFlujo> r in flujos)
            {
                foreach (DSListaImpactos.LISTARow y in wnd.Paso4.GetListaImpactos().Rows)
                {
                    if (y.sino)
                    {
                        // The shown unit is the base unit name followed by the indicator unit name
                        // for that method and impact pair.
                        string unidad = Globales.FlujosElementales.GCFactores.GetNombreUnidad((GEnums.Metodos)y.metodo, (GEnums.TipoImpacto)y.impacto) + Globales.FlujosElementales.GCFactores.GetNombreUnidadIndicador((GEnums.Metodos)y.metodo, (GEnums.TipoImpacto)y.impacto);
                        // The raw value is the flow's accumulated cell at [method, impact].
                        // Paso4.GetValorFinal converts it for display and may rewrite unidad
                        // through the ref argument, so the unit stored in the row is the one after
                        // that call.
                        dts.AddSELECCIONRow(false, true, r.Value.nombre, r.Value.ntipo, y.nmetodo + ", " + y.nimpacto, wnd.Paso4.GetValorFinal((GEnums.Metodos)y.metodo, (GEnums.TipoImpacto)y.impacto, r.Value.res.Get()[(int)y.metodo, (int)y.impacto], ref unidad), unidad, Globales.FlujosElementales.GCFactores.GetIdUnidad((GEnums.Metodos)y.metodo, (GEnums.TipoImpacto)y.impacto));
                    }
                }
            }
            // The dictionary is only needed to build the rows, so it is emptied once they exist.
            flujos.Clear();

            // Sorting the default view by flow name groups each flow's impact rows together in the
            // grid.
            dts.DefaultView.Sort = "nombre";
            wnd.dgSeleccion.DataContext = dts.DefaultView;
            AplicarPaso5();

            // Re-enables the window that Iniciar disabled, and only then draws the chart.
            wnd.IsEnabled = true;
            GenerarGrafico(true);
        }

        /// <summary>
        /// Accumulates every selected element of cv into flujos, with each contribution multiplied
        /// by factor. Direct elements are handled first, then subentornos in a second pass, and
        /// each subentorno recurses with its own combined factor.
        /// </summary>
        private void CalcularElementosFlujos(CicloVida.CCicloVida cv, ref Dictionary<(ulong, GEnums.TipoFlujo), C_iCFlujo> flujos, double factor)
        {
            // Resets the inherited progress counter; a recursive call for a subentorno resets it
            // again.
            HIniciarContadorFlujos();

            foreach (CElemento el in cv.GetElementos())
            {
                // Elements that are not selected contribute nothing, including to the subentorno
                // pass.
                if (GetElementoSeleccionado(el))
                {
                    vcalc.SetTexto(el.GetDatosBase().Nombre);

                    if (el.tieneMateriasPrimas)
                    {
                        // The same generic handler serves raw materials, land use, waste and
                        // services; only the section filter differs.
                        FlujoGeneral(el, GEnums.TipoSeccion.MateriaPrima, ref flujos, factor);

                        if (vcalc.GetCancelado())
                        {
                            // This break leaves the whole element loop, not only the current
                            // element, so a cancel stops all remaining work at once.
                            break;
                        }
                    }

                    if (el.tieneCombustibles)
                    {
                        FlujoCombustible(el, ref flujos, factor);

                        if (vcalc.GetCancelado())
                        {
                            break;
                        }
                    }

                    if (el.tieneAlmacenes)
                    {
                        FlujoAlmacen(el, ref flujos, factor);

                        if (vcalc.GetCancelado())
                        {
                            break;
                        }
                    }

                    if (el.tieneFlujosElementales)
                    {
                        FlujoFlujoElemental(el, ref flujos, factor);

                        if (vcalc.GetCancelado())
                        {
                            break;
                        }
                    }

                    if (el.tieneTerreno)
                    {
                        FlujoGeneral(el, GEnums.TipoSeccion.UsoTerreno, ref flujos, factor);

                        if (vcalc.GetCancelado())
                        {
                            break;
                        }
                    }

                    if (el.tieneVehiculos)
                    {
                        FlujoVehiculo(el, ref flujos, factor);

                        if (vcalc.GetCancelado())
                        {
                            break;
                        }
                    }

                    if (el.tieneResiduos)
                    {
                        FlujoGeneral(el, GEnums.TipoSeccion.Residuo, ref flujos, factor);

                        if (vcalc.GetCancelado())
                        {
                            break;
                        }
                    }

                    if (el.tieneEnergia)
                    {
                        FlujoEnergia(el, ref flujos, factor);

                        if (vcalc.GetCancelado())
                        {
                            break;
                        }
                    }

                    if (el.tieneProcesos)
                    {
                        FlujoGeneral(el, GEnums.TipoSeccion.Servicio, ref flujos, factor);

                        if (vcalc.GetCancelado())
                        {
                            break;
                        }
                    }

                    // Ecoinvent elements are detected by element type rather than by a has-section
                    // flag, and they read their own link list.
                    if (el.GetDatosBase().Tipo == GEnums.TipoElemento.Ecoinvent)
                    {
                        FlujoEcoinvent(el, ref flujos, factor);

                        if (vcalc.GetCancelado())
                        {
                            break;
                        }
                    }
                }
            }

            // Subentornos are expanded only when the direct pass finished uncancelled, so a cancel
            // never starts a nested cycle.
            if (!vcalc.GetCancelado())
            {
                //Subentornos
                foreach (CElemento el in cv.GetElementos())
                {
                    // The subentorno pass checks the element type and selection again because it
                    // runs over the full element list a second time.
                    if (el.GetDatosBase().Tipo == GEnums.TipoElemento.Subentorno && GetElementoSeleccionado(el))
                    {
                        FlujoSubentorno(el, ref flujos, factor);

                        if (vcalc.GetCancelado())
                        {
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds per-method impacts for one flow into res. sytalia null selects Ecoinvent factors,
        /// true selects SytaLia and false selects user datasets. The quantity is converted to SI
        /// and divided by the SI size of the factor's reference unit(s). For example, 2 in a unit
        /// worth 1000 in SI gives 2000. Against a factor unit also worth 1000 that becomes 2, and
        /// that is then multiplied by each factor value.
        /// </summary>
        private static void CargarFactor(ref BaseElementos.Totales.CResultado res, bool? sytalia, ulong id, double cantidad, short idu_cantidad, short idu_cantidad2, bool cantidad2)
        {
            // The quantity is turned into SI once; every method then starts from this same value.
            double cc = Globales.Unidades.GCUnidades.ConvertirSI(idu_cantidad, cantidad);
            // With a second unit the SI quantity is divided by the SI size of that unit; for
            // example 10 in a unit of SI size 1, over a second unit of SI size 1000, gives 0.01.
            if (cantidad2)
                cc = cc / Globales.Unidades.GCUnidades.ConvertirSI(idu_cantidad2, 1d);

            for (byte m = 0; m < (byte)GEnums.Metodos.MAXV; m++)
            {
                // Reset for each method because each method's factor can carry different reference
                // units, so the divisions below must not build up across methods.
                double cceco = cc;
                List<Globales.CDSFactor> fs = new List<Globales.CDSFactor>();

                if (sytalia == null)
                {
                    short? idu2 = null;
                    // The Ecoinvent lookup returns the main reference unit and may set idu2 when
                    // the factor is expressed per two units.
                    short idu = Ecoinvent.CFactor.Get(ref fs, id, ref idu2, (GEnums.Metodos)m);
                    cceco /= Globales.Unidades.GCUnidades.ConvertirSI(idu, 1d);
                    if (idu2 != null)
                        cceco /= Globales.Unidades.GCUnidades.ConvertirSI(idu2.Value, 1d);
                }
                else
                {
                    short idu = 0;
                    short? idu2 = null;
                    // Only when a factor is found is the quantity divided by its reference units;
                    // otherwise cceco stays at the plain SI quantity.
                    if (BaseFuentes.Factor.CFactor.Get(ref fs, (uint)id, sytalia.Value, ref idu, ref idu2, (GEnums.Metodos)m))
                    {
                        cceco /= Globales.Unidades.GCUnidades.ConvertirSI(idu, 1d);
                        if (idu2 != null)
                            cceco /= Globales.Unidades.GCUnidades.ConvertirSI(idu2.Value, 1d);
                    }
                }

                foreach (Globales.CDSFactor f in fs)
                {
                    // Adds into res rather than assigning, so repeated calls on the same result,
                    // one per flow, build up a sum.
                    res.Get()[(int)m, (int)f.Impacto] += cceco * f.Valor;
                }
                fs.Clear();
            }
        }

        /// <summary>
        /// Makes sure flujos has an entry for the row's flow, sets its name and type label, and
        /// fills res_fuente with the per-method impacts of one unit row. Exactly one of rowUPR (a
        /// dataset row) or erUPR (an Ecoinvent row) is expected to be non-null, and the entry it
        /// adds is the one callers look up afterwards with the same key.
        /// </summary>
        private static void FactorFlujoFuente(ref Dictionary<(ulong, GEnums.TipoFlujo), C_iCFlujo> flujos, UPR rowUPR, DataSetsBase.Ecoinvent.UPR erUPR, ref BaseElementos.Totales.CResultado res_fuente)
        {
            C_iCFlujo iflujo = null;
            // When rowUPR is given, the else branch is still evaluated on a hit, but erUPR is null
            // in that case, so iflujo keeps the found entry from TryGetValue.
            if (rowUPR != null && !flujos.TryGetValue((GetIdPorTipoFlujo(rowUPR), rowUPR.Tipo), out iflujo))
            {
                iflujo = new C_iCFlujo();
                flujos.Add((GetIdPorTipoFlujo(rowUPR), rowUPR.Tipo), iflujo);
            }
            else if (erUPR != null && !flujos.TryGetValue((GetIdPorTipoFlujo(erUPR), erUPR.Tipo), out iflujo))
            {
                iflujo = new C_iCFlujo();
                flujos.Add((GetIdPorTipoFlujo(erUPR), erUPR.Tipo), iflujo);
            }

            // Reached only when both inputs are null, since each non-null input either finds or
            // adds an entry.
            if (iflujo == null)
                return;

            if (rowUPR != null)
            {
                // Cleared so that only an EcoInvent-type dataset row, rebuilt below, can reach the
                // Ecoinvent block at the end.
                erUPR = null;
                if (rowUPR.Tipo == GEnums.TipoFlujo.Elemental)
                {
                    // Elemental rows without a compound id fall through with no name and a zero
                    // result, which still sums harmlessly.
                    if (rowUPR.IdCompuesto != null)
                    {
                        FlujosElementalesDS.Compuesto comp = Globales.FlujosElementales.GCFactores.Tabla[rowUPR.IdCompuesto.Value];
                        iflujo.nombre = comp.Nombre;
                        iflujo.ntipo = Traductor.UILocal.Cadena<VInforme>("sf81");

                        for (byte m = 0; m < (byte)GEnums.Metodos.MAXV; m++)
                        {
                            // This overload loads characterization factors for the compound and
                            // method directly, with no second unit.
                            CFactores.CargarFactor(ref res_fuente, comp.Id, rowUPR.IduCantidad, rowUPR.Cantidad, (GEnums.Metodos)m);
                            // Elemental flows copy the climate value into column 96 and zero
                            // column 97; dataset-backed flows below do the reverse.
                            res_fuente.Get()[(int)m, 96] = res_fuente.Get()[(int)m, (int)GEnums.TipoImpacto.clima];
                            res_fuente.Get()[(int)m, 97] = 0;
                        }
                        return;
                    }
                }
                else if (rowUPR.Tipo == GEnums.TipoFlujo.Fantasma || rowUPR.Tipo == GEnums.TipoFlujo.FantasmaSinCaracterizar)
                {
                    if (rowUPR.IdFantasma != null)
                    {
                        // Phantom flows are only named; res_fuente is left at zero, so they appear
                        // in the table with zero values.
                        BDFuentes.BDEnMemoria.ELCD.Modelo.Fantasma fantasma = Globales.Fuentes.GCFuentes.Fantasmas.GetTabla[rowUPR.IdFantasma.Value];
                        iflujo.nombre = fantasma.Nombre;
                        iflujo.ntipo = rowUPR.Tipo == GEnums.TipoFlujo.Fantasma ? ResC.CadenaV("sf326") : ResC.CadenaV("sf327");
                        return;
                    }
                }
                else if (rowUPR.Tipo == GEnums.TipoFlujo.EcoInvent)
                {
                    if (rowUPR.IdEcoinvent != null)
                    {
                        // The dataset row is rebuilt as an Ecoinvent row so the shared Ecoinvent
                        // block below names it and loads its factors. Its key, the Ecoinvent id
                        // with type EcoInvent, matches the one already added for rowUPR.
                        erUPR = new DataSetsBase.Ecoinvent.UPR
                        {
                            Calidad = rowUPR.Calidad,
                            Cantidad = (decimal)rowUPR.Cantidad,
                            IdFlujo = rowUPR.IdEcoinvent,
                            IdU_Cantidad = rowUPR.IduCantidad,
                            IdU_Cantidad2 = rowUPR.IduCantidad2,
                            Tipo = GEnums.TipoFlujo.EcoInvent
                        };
                    }
                }
                else if (rowUPR.Tipo == GEnums.TipoFlujo.SytaLia)
                {
                    if (rowUPR.IdSytaLia != null)
                    {
                        BDFuentes.BDEnMemoria.SytaLia.Modelo.Dataset fuente = Globales.Fuentes.GCFuentes.SytaLia.GetDS.Datasets[rowUPR.IdSytaLia.Value];
                        iflujo.nombre = fuente.Nombre;
                        // The label follows the dataset's own section, not the section of the
                        // element link it was reached through; unknown sections get an empty
                        // label.
                        switch (fuente.Seccion)
                        {
                            case GEnums.TipoSeccion.Almacen:
                                iflujo.ntipo = Traductor.UILocal.Cadena<VInforme>("sf82");
                                break;
                            case GEnums.TipoSeccion.Combustible:
                                iflujo.ntipo = Traductor.UILocal.Cadena<VInforme>("sf64");
                                break;
                            case GEnums.TipoSeccion.Energia:
                                iflujo.ntipo = Traductor.UILocal.Cadena<VInforme>("sf65");
                                break;
                            case GEnums.TipoSeccion.MateriaPrima:
                                iflujo.ntipo = Traductor.UILocal.Cadena<VInforme>("sf52");
                                break;
                            case GEnums.TipoSeccion.Residuo:
                                iflujo.ntipo = Traductor.UILocal.Cadena<VInforme>("sf66");
                                break;
                            case GEnums.TipoSeccion.Servicio:
                                iflujo.ntipo = Traductor.UILocal.Cadena<VInforme>("sf68");
                                break;
                            case GEnums.TipoSeccion.UsoTerreno:
                                iflujo.ntipo = Traductor.UILocal.Cadena<VInforme>("sf72");
                                break;
                            case GEnums.TipoSeccion.Vehiculo:
                                iflujo.ntipo = Traductor.UILocal.Cadena<VInforme>("sf74");
                                break;
                            default:
                                iflujo.ntipo = "";
                                break;
                        }

                        // The true argument selects SytaLia factors, and the second unit is
                        // divided out only when one is set.
                        if (rowUPR.IduCantidad2 == null)
                            CargarFactor(ref res_fuente, true, rowUPR.IdSytaLia.Value, rowUPR.Cantidad, rowUPR.IduCantidad, 0, false);
                        else
                            CargarFactor(ref res_fuente, true, rowUPR.IdSytaLia.Value, rowUPR.Cantidad, rowUPR.IduCantidad, rowUPR.IduCantidad2.Value, true);
                        // Column 96 is zeroed and column 97 takes the climate value, the reverse
                        // of the elemental case.
                        for (byte m = 0; m < (byte)GEnums.Metodos.MAXV; m++)
                        {
                            res_fuente.Get()[(int)m, 96] = 0d;
                            res_fuente.Get()[(int)m, 97] = res_fuente.Get()[(int)m, (int)GEnums.TipoImpacto.clima];
                        }
                    }
                }
                else if (rowUPR.Tipo == GEnums.TipoFlujo.DatasetUsuario)
                {
                    // The user dataset collection is fetched only for rows that name a dataset; a
                    // fetch error leaves the entry unnamed and its result at zero.
                    if (rowUPR.IdDataset != null && Globales.Fuentes.GCFuentes.Usuario.GetDatasetsUsuario(out DataSetsBase.DatasetsUsuario datasetsUsuario) != GEnums.ResultadoBDOnline.Error)
                    {
                        // The out value is null when the id is missing, and that case is skipped
                        // below.
                        datasetsUsuario.Datasets.TryCogerValor(rowUPR.IdDataset.Value, out DataSetsBase.Fuentes.Dataset f);

                        if (f != null)
                        {
                            iflujo.nombre = f.Nombre;
                            switch (f.Seccion)
                            {
                                case GEnums.TipoSeccion.Almacen:
                                    iflujo.ntipo = Traductor.UILocal.Cadena<VInforme>("sf82");
                                    break;
                                case GEnums.TipoSeccion.Combustible:
                                    iflujo.ntipo = Traductor.UILocal.Cadena<VInforme>("sf64");
                                    break;
                                case GEnums.TipoSeccion.Energia:
                                    iflujo.ntipo = Traductor.UILocal.Cadena<VInforme>("sf65");
                                    break;
                                case GEnums.TipoSeccion.MateriaPrima:
                                    iflujo.ntipo = Traductor.UILocal.Cadena<VInforme>("sf52");
                                    break;
                                case GEnums.TipoSeccion.Residuo:
                                    iflujo.ntipo = Traductor.UILocal.Cadena<VInforme>("sf66");
                                    break;
                                case GEnums.TipoSeccion.Servicio:
                                    iflujo.ntipo = Traductor.UILocal.Cadena<VInforme>("sf68");
                                    break;
                                case GEnums.TipoSeccion.UsoTerreno:
                                    iflujo.ntipo = Traductor.UILocal.Cadena<VInforme>("sf72");
                                    break;
                                case GEnums.TipoSeccion.Vehiculo:
                                    iflujo.ntipo = Traductor.UILocal.Cadena<VInforme>("sf74");
                                    break;
                                default:
                                    iflujo.ntipo = "";
                                    break;
                            }

                            // The false argument selects user dataset factors; otherwise this is
                            // the same loading as the SytaLia branch.
                            if (rowUPR.IduCantidad2 == null)
                                CargarFactor(ref res_fuente, false, rowUPR.IdDataset.Value, rowUPR.Cantidad, rowUPR.IduCantidad, 0, false);
                            else
                                CargarFactor(ref res_fuente, false, rowUPR.IdDataset.Value, rowUPR.Cantidad, rowUPR.IduCantidad, rowUPR.IduCantidad2.Value, true);
                            for (byte m = 0; m < (byte)GEnums.Metodos.MAXV; m++)
                            {
                                res_fuente.Get()[(int)m, 96] = 0d;
                                res_fuente.Get()[(int)m, 97] = res_fuente.Get()[(int)m, (int)GEnums.TipoImpacto.clima];
                            }
                        }
                    }
                }
            }

            if (erUPR != null)
            {
                // Ecoinvent rows passed in by FlujoEcoinvent can be elemental exchanges; those
                // load compound factors and return before the Ecoinvent naming below.
                if (erUPR.Tipo == GEnums.TipoFlujo.Elemental)
                {
                    FlujosElementalesDS.Compuesto comp = Globales.FlujosElementales.GCFactores.Tabla[erUPR.IdCompuesto.Value];
                    iflujo.nombre = comp.Nombre;
                    iflujo.ntipo = Traductor.UILocal.Cadena<VInforme>("sf81");

                    for (byte m = 0; m < (byte)GEnums.Metodos.MAXV; m++)
                    {
                        CFactores.CargarFactor(ref res_fuente, comp.Id, erUPR.IdU_Cantidad, (double)erUPR.Cantidad, (GEnums.Metodos)m);
                        res_fuente.Get()[(int)m, 96] = res_fuente.Get()[(int)m, (int)GEnums.TipoImpacto.clima];
                        res_fuente.Get()[(int)m, 97] = 0;
                    }
                    return;
                }

                // The name comes from the Ecoinvent catalogue for this flow id, and the type label
                // is the fixed source name.
                iflujo.nombre = Globales.Fuentes.GCFuentes.Ecoinvent.GetDatos(erUPR.IdFlujo.Value).Nombre;
                iflujo.ntipo = "Ecoinvent";
                // The null argument selects Ecoinvent factors in CargarFactor.
                if (erUPR.IdU_Cantidad2 == null)
                    CargarFactor(ref res_fuente, null, erUPR.IdFlujo.Value, (double)erUPR.Cantidad, erUPR.IdU_Cantidad, 0, false);
                else
                    CargarFactor(ref res_fuente, null, erUPR.IdFlujo.Value, (double)erUPR.Cantidad, erUPR.IdU_Cantidad, erUPR.IdU_Cantidad2.Value, true);
                for (byte m = 0; m < (byte)GEnums.Metodos.MAXV; m++)
                {
                    res_fuente.Get()[(int)m, 96] = 0d;
                    res_fuente.Get()[(int)m, 97] = res_fuente.Get()[(int)m, (int)GEnums.TipoImpacto.clima];
                }
            }
        }

        /// <summary>
        /// Collects the distinct Ecoinvent ids referenced by dt and checks the licence for each
        /// id's version before loading anything. The first unlicensed version shows a warning and
        /// returns false with nothing loaded. An empty list, or rows without Ecoinvent ids, still
        /// reaches Cargar with an empty list and returns true.
        /// </summary>
        private static bool CacheEcoinvent(List<UPR> dt)
        {
            var eco = new List<ulong>();
            foreach(UPR dr in dt)
            {
                ulong? k = dr.IdEcoinvent;
                if (k != null)
                {
                    // IndexOf keeps the list free of duplicates, so each id is checked and loaded
                    // once per call.
                    if (eco.IndexOf(k.Value) == -1)
                    {
                        // The version is taken from the id itself, so rows from different versions
                        // are checked separately.
                        if (!Globales.Fuentes.GCFuentes.Ecoinvent.TieneEcoinvent(GEnums.VersionEcoinvent.GetVersion(k.Value)))
                        {
                            MsgBox.Ver(Traductor.UILocal.Cadena<VInforme>("This life cycle requires an Ecoinvent license.") + " (v." + GEnums.VersionEcoinvent.GetTxtVersion(k.Value) + ")", "Air.e", MessageBoxButton.OK, MessageBoxImage.Warning);
                            return (false);
                        }
                        eco.Add(k.Value);
                    }
                }
            }
            // Loads only after every id passed the licence check.
            Globales.Fuentes.GCFuentes.Ecoinvent.Cargar(eco);

            return (true);
        }

        /// <summary>
        /// Picks the id that, together with rf.Tipo, forms the dictionary key. Each branch reads
        /// .Value, so the id matching the row's type must be set.
        /// </summary>
        private static ulong GetIdPorTipoFlujo(UPR rf)
        {
            switch (rf.Tipo)
            {
                case GEnums.TipoFlujo.Elemental:
                    return rf.IdCompuesto.Value;
                case GEnums.TipoFlujo.DatasetUsuario:
                    return rf.IdDataset.Value;
                case GEnums.TipoFlujo.SytaLia:
                    return rf.IdSytaLia.Value;
                case GEnums.TipoFlujo.EcoInvent:
                    return rf.IdEcoinvent.Value;
                // Both phantom types share the phantom id, but the type in the key keeps them
                // apart.
                case GEnums.TipoFlujo.Fantasma:
                    return rf.IdFantasma.Value;
                case GEnums.TipoFlujo.FantasmaSinCaracterizar:
                    return rf.IdFantasma.Value;
                default:
                    // Unrecognized types all map to this single value, so rows of one such type
                    // share one key.
                    return ulong.MaxValue;
            }
        }

        /// <summary>
        /// Same role for Ecoinvent rows, which only distinguish elemental compounds from Ecoinvent
        /// flows.
        /// </summary>
        private static ulong GetIdPorTipoFlujo(DataSetsBase.Ecoinvent.UPR ef)
        {
            switch (ef.Tipo)
            {
                case GEnums.TipoFlujo.Elemental:
                    return ef.IdCompuesto.Value;
                case GEnums.TipoFlujo.EcoInvent:
                    return ef.IdFlujo.Value;
                default:
                    return ulong.MaxValue;
            }
        }

        /// <summary>
        /// Handles every dataset link of the element whose section equals seccion. It loads that
        /// dataset's unit rows from user data or SytaLia, checks Ecoinvent licences, and adds each
        /// row's scaled impacts to its flow's entry. Combustible, Almacen, Vehiculo and Energia use
        /// the same pattern with their own CFactores scaling call.
        /// </summary>
        private void FlujoGeneral(CElemento el, GEnums.TipoSeccion seccion, ref Dictionary<(ulong, GEnums.TipoFlujo), C_iCFlujo> flujos, double factor)
        {
            List<DataSetsBase.Fuentes.DatasetUPR> upr = default;
            foreach (DataSetsBase.ACV.FlujoDataset r in el.GetDatosBase().FlujoDatasetFK)
            {
                if (r.Tipo == seccion)
                {
                    List<UPR> dt = new List<UPR>();
                    // A link names either a user dataset or a SytaLia dataset; when it names
                    // neither, dt stays empty and the link only advances progress.
                    if (r.IdDataset != null)
                    {
                        // The full user UPR set is fetched for each link and then filtered by
                        // parent id. A fetch error cancels the whole run through the dialog flag.
                        if (Globales.Fuentes.GCFuentes.Usuario.Flujos.GetUPR(out upr) == GEnums.ResultadoBDOnline.Error)
                        {
                            vcalc.Cancelar();
                            return;
                        }

                        dt = upr.Where(x => x.IdPadre == r.IdDataset.Value).ToList<UPR>();
                    }
                    else if (r.IdSytaLia != null)
                    {
                        dt = Globales.Fuentes.GCFuentes.SytaLia.GetDS.UPRs.Where(x => x.IdPadre == r.IdSytaLia).ToList<UPR>();
                    }

                    // A missing licence cancels the run rather than skipping rows, so the totals
                    // are never shown partly computed.
                    if (!CacheEcoinvent(dt))
                    {
                        vcalc.Cancelar();
                        return;
                    }

                    foreach (UPR row in dt)
                    {
                        // A fresh matrix for each row keeps one row's scaling from leaking into
                        // the next before the sum.
                        BaseElementos.Totales.CResultado res_fuente = new BaseElementos.Totales.CResultado();

                        FactorFlujoFuente(ref flujos, row, null, ref res_fuente);
                        // The inherited scaling applies the element's amount for this link to the
                        // unit-row result; it must run after FactorFlujoFuente has loaded the
                        // factors.
                        CFactores.FactorGeneral(el, ref res_fuente, r);

                        // Applies the subentorno weight passed down from CalcularElementosFlujos;
                        // it is 1 at the top level.
                        res_fuente.MultiplicarPor(factor);

                        // The entry always exists here, because FactorFlujoFuente adds it for any
                        // non-null row under this same key.
                        flujos.TryGetValue((GetIdPorTipoFlujo(row), row.Tipo), out C_iCFlujo iflujo);

                        iflujo.res.Sumar(res_fuente);

                        if (vcalc.GetCancelado())
                        {
                            break;
                        }
                    }
                    // One progress step per matching link, taken even when the row loop stopped on
                    // cancel.
                    vcalc.Añadir();
                }

                // Checked for every link, including non-matching ones, so a cancel raised
                // elsewhere stops the scan.
                if (vcalc.GetCancelado())
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Fuel links; same flow as FlujoGeneral, with the fixed Combustible section and
        /// FactorCombustible scaling.
        /// </summary>
        private void FlujoCombustible(CElemento el, ref Dictionary<(ulong, GEnums.TipoFlujo), C_iCFlujo> flujos, double factor)
        {
            List<DataSetsBase.Fuentes.DatasetUPR> upr = default;
            foreach (DataSetsBase.ACV.FlujoDataset r in el.GetDatosBase().FlujoDatasetFK)
            {
                if (r.Tipo == GEnums.TipoSeccion.Combustible)
                {
                    List<UPR> dt = new List<UPR>();
                    if (r.IdDataset != null)
                    {
                        if (Globales.Fuentes.GCFuentes.Usuario.Flujos.GetUPR(out upr) == GEnums.ResultadoBDOnline.Error)
                        {
                            vcalc.Cancelar();
                            return;
                        }

                        dt = upr.Where(x => x.IdPadre == r.IdDataset.Value).ToList<UPR>();
                    }
                    else if (r.IdSytaLia != null)
                    {
                        dt = Globales.Fuentes.GCFuentes.SytaLia.GetDS.UPRs.Where(x => x.IdPadre == r.IdSytaLia).ToList<UPR>();
                    }

                    if (!CacheEcoinvent(dt))
                    {
                        vcalc.Cancelar();
                        return;
                    }

                    foreach (UPR row in dt)
                    {
                        BaseElementos.Totales.CResultado res_fuente = new BaseElementos.Totales.CResultado();

                        FactorFlujoFuente(ref flujos, row, null, ref res_fuente);
                        // Fuel-specific scaling of the unit-row result by the element's data for
                        // this link.
                        CFactores.FactorCombustible(el, ref res_fuente, r);

                        res_fuente.MultiplicarPor(factor);

                        flujos.TryGetValue((GetIdPorTipoFlujo(row), row.Tipo), out C_iCFlujo iflujo);

                        iflujo.res.Sumar(res_fuente);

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
        /// Storage links; same flow as FlujoGeneral, plus a column copy before FactorAlmacen
        /// scaling.
        /// </summary>
        private void FlujoAlmacen(CElemento el, ref Dictionary<(ulong, GEnums.TipoFlujo), C_iCFlujo> flujos, double factor)
        {
            List<DataSetsBase.Fuentes.DatasetUPR> upr = default;
            foreach (DataSetsBase.ACV.FlujoDataset r in el.GetDatosBase().FlujoDatasetFK)
            {
                if (r.Tipo == GEnums.TipoSeccion.Almacen)
                {
                    List<UPR> dt = new List<UPR>();
                    if (r.IdDataset != null)
                    {
                        if (Globales.Fuentes.GCFuentes.Usuario.Flujos.GetUPR(out upr) == GEnums.ResultadoBDOnline.Error)
                        {
                            vcalc.Cancelar();
                            return;
                        }

                        dt = upr.Where(x => x.IdPadre == r.IdDataset.Value).ToList<UPR>();
                    }
                    else if (r.IdSytaLia != null)
                    {
                        dt = Globales.Fuentes.GCFuentes.SytaLia.GetDS.UPRs.Where(x => x.IdPadre == r.IdSytaLia).ToList<UPR>();
                    }

                    if (!CacheEcoinvent(dt))
                    {
                        vcalc.Cancelar();
                        return;
                    }

                    foreach (UPR row in dt)
                    {
                        BaseElementos.Totales.CResultado res_fuente = new BaseElementos.Totales.CResultado();

                        FactorFlujoFuente(ref flujos, row, null, ref res_fuente);
                        // For method rows 13 to 16 and 18 the climate value is copied into column
                        // 95 before FactorAlmacen receives res_fuente; other methods leave column
                        // 95 as loaded.
                        res_fuente.Get()[13, 95] = res_fuente.Get()[13, (int)GEnums.TipoImpacto.clima];
                        res_fuente.Get()[14, 95] = res_fuente.Get()[14, (int)GEnums.TipoImpacto.clima];
                        res_fuente.Get()[15, 95] = res_fuente.Get()[15, (int)GEnums.TipoImpacto.clima];
                        res_fuente.Get()[16, 95] = res_fuente.Get()[16, (int)GEnums.TipoImpacto.clima];
                        res_fuente.Get()[18, 95] = res_fuente.Get()[18, (int)GEnums.TipoImpacto.clima];

                        CFactores.FactorAlmacen(el, ref res_fuente, r);

                        res_fuente.MultiplicarPor(factor);

                        flujos.TryGetValue((GetIdPorTipoFlujo(row), row.Tipo), out C_iCFlujo iflujo);

                        iflujo.res.Sumar(res_fuente);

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
        /// Handles elemental flows attached directly to the element, without a dataset. The impacts
        /// are computed method by method from the element's own data, scaled by allocation and
        /// repetitions (or by aggregated-flow rules), and summed into the entry keyed by the
        /// compound id.
        /// </summary>
        private void FlujoFlujoElemental(CElemento el, ref Dictionary<(ulong, GEnums.TipoFlujo), C_iCFlujo> flujos, double factor)
        {
            // An element without elemental flows has a null list here, and it is skipped.
            if (el.GetDatosBase().FlujoElementalFK != null)
            {
                foreach (DataSetsBase.ACV.FlujoElemental r in el.GetDatosBase().FlujoElementalFK)
                {
                    // Uses the same key shape as elemental dataset rows, the compound id with type
                    // Elemental, so a compound reached both ways sums into one entry.
                    if (!flujos.TryGetValue(((ulong)r.IdFlujoElemental, GEnums.TipoFlujo.Elemental), out C_iCFlujo iflujo))
                    {
                        iflujo = new C_iCFlujo();
                        FlujosElementalesDS.Compuesto comp = Globales.FlujosElementales.GCFactores.Tabla[r.IdFlujoElemental];
                        iflujo.nombre = comp.Nombre;
                        iflujo.ntipo = Traductor.UILocal.Cadena<VInforme>("sf81");
                        flujos.Add(((ulong)r.IdFlujoElemental, GEnums.TipoFlujo.Elemental), iflujo);
                    }

                    // One calculator per elemental flow, reused for every method below.
                    var fe = new BaseElementos.Flujos_elementales.CFlujoElemental(el.GetDataset(), r, el);

                    for (byte m = 0; m < (byte)GEnums.Metodos.MAXV; m++)
                    {
                        // A new result for each method, because CalcularImpactos fills only the
                        // requested method and the scaling below targets that method.
                        BaseElementos.Totales.CResultado res = new BaseElementos.Totales.CResultado();
                        fe.CalcularImpactos(ref res, (GEnums.Metodos)m);

                        if (!el.EstaAgregado())
                        {
                            // Allocation is a percentage times the repetition count; for example
                            // Asignacion 50 and Repeticiones 4 give 0.5 × 4 = 2.
                            double asignacion = el.GetDataset().GetValor(el.GetDatosBase().Asignacion, el.GetDatosBase().IdtAsignacion) / 100d * el.GetDataset().GetValor(el.GetDatosBase().Repeticiones, el.GetDatosBase().IdtRepeticiones);

                            // Scales only the current method's row, matching the single method
                            // just calculated.
                            res.MultiplicarPor(asignacion, (GEnums.Metodos)m);
                        }
                        else
                        {
                            // Aggregated elements use the aggregated-flow rules instead of
                            // allocation and repetitions.
                            CFlujoAgregado.CalcularFlujoAgregado(ref res, el);
                        }

                        res.MultiplicarPor(factor);

                        iflujo.res.Sumar(res);

                        if (vcalc.GetCancelado())
                        {
                            break;
                        }
                    }
                    // One progress step per elemental flow.
                    vcalc.Añadir();

                    if (vcalc.GetCancelado())
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Vehicle links; same flow as FlujoGeneral, with the fixed Vehiculo section and
        /// FactorVehiculo scaling.
        /// </summary>
        private void FlujoVehiculo(CElemento el, ref Dictionary<(ulong, GEnums.TipoFlujo), C_iCFlujo> flujos, double factor)
        {
            List<DataSetsBase.Fuentes.DatasetUPR> upr = default;
            foreach (DataSetsBase.ACV.FlujoDataset r in el.GetDatosBase().FlujoDatasetFK)
            {
                if (r.Tipo == GEnums.TipoSeccion.Vehiculo)
                {
                    List<UPR> dt = new List<UPR>();
                    if (r.IdDataset != null)
                    {
                        if (Globales.Fuentes.GCFuentes.Usuario.Flujos.GetUPR(out upr) == GEnums.ResultadoBDOnline.Error)
                        {
                            vcalc.Cancelar();
                            return;
                        }

                        dt = upr.Where(x => x.IdPadre == r.IdDataset.Value).ToList<UPR>();
                    }
                    else if (r.IdSytaLia != null)
                    {
                        dt = Globales.Fuentes.GCFuentes.SytaLia.GetDS.UPRs.Where(x => x.IdPadre == r.IdSytaLia).ToList<UPR>();
                    }

                    if (!CacheEcoinvent(dt))
                    {
                        vcalc.Cancelar();
                        return;
                    }

                    foreach (UPR row in dt)
                    {
                        BaseElementos.Totales.CResultado res_fuente = new BaseElementos.Totales.CResultado();

                        FactorFlujoFuente(ref flujos, row, null, ref res_fuente);
                        // Vehicle-specific scaling by the element's data for this link.
                        CFactores.FactorVehiculo(el, ref res_fuente, r);

                        res_fuente.MultiplicarPor(factor);

                        flujos.TryGetValue((GetIdPorTipoFlujo(row), row.Tipo), out C_iCFlujo iflujo);

                        iflujo.res.Sumar(res_fuente);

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
        /// Energy links; same flow as FlujoGeneral, with the fixed Energia section and
        /// FactorEnergia scaling.
        /// </summary>
        private void FlujoEnergia(CElemento el, ref Dictionary<(ulong, GEnums.TipoFlujo), C_iCFlujo> flujos, double factor)
        {
            List<DataSetsBase.Fuentes.DatasetUPR> upr = default;
            foreach (DataSetsBase.ACV.FlujoDataset r in el.GetDatosBase().FlujoDatasetFK)
            {
                if (r.Tipo == GEnums.TipoSeccion.Energia)
                {
                    List<UPR> dt = new List<UPR>();
                    if (r.IdDataset != null)
                    {
                        if (Globales.Fuentes.GCFuentes.Usuario.Flujos.GetUPR(out upr) == GEnums.ResultadoBDOnline.Error)
                        {
                            vcalc.Cancelar();
                            return;
                        }

                        dt = upr.Where(x => x.IdPadre == r.IdDataset.Value).ToList<UPR>();
                    }
                    else if (r.IdSytaLia != null)
                    {
                        dt = Globales.Fuentes.GCFuentes.SytaLia.GetDS.UPRs.Where(x => x.IdPadre == r.IdSytaLia).ToList<UPR>();
                    }

                    if (!CacheEcoinvent(dt))
                    {
                        vcalc.Cancelar();
                        return;
                    }

                    foreach (UPR row in dt)
                    {
                        BaseElementos.Totales.CResultado res_fuente = new BaseElementos.Totales.CResultado();

                        FactorFlujoFuente(ref flujos, row, null, ref res_fuente);
                        // Energy-specific scaling by the element's data for this link.
                        CFactores.FactorEnergia(el, ref res_fuente, r);

                        res_fuente.MultiplicarPor(factor);

                        flujos.TryGetValue((GetIdPorTipoFlujo(row), row.Tipo), out C_iCFlujo iflujo);

                        iflujo.res.Sumar(res_fuente);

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
        /// Handles an Ecoinvent element's process links. Each link's exchange rows are loaded from
        /// the Ecoinvent source, licence-checked, and summed per flow using the Ecoinvent overloads
        /// of FactorFlujoFuente and GetIdPorTipoFlujo.
        /// </summary>
        private void FlujoEcoinvent(CElemento el, ref Dictionary<(ulong, GEnums.TipoFlujo), C_iCFlujo> flujos, double factor)
        {
            foreach (DataSetsBase.ACV.FlujoEcoinvent r in el.GetDatosBase().FlujoEcoinventFK)
            {
                var dt = new List<DataSetsBase.Ecoinvent.UPR>();
                // A failed load of the exchanges cancels the run.
                if (!Globales.Fuentes.GCFuentes.Ecoinvent.Flujos.GetUPRs(r.IdEcoinvent, ref dt))
                {
                    vcalc.Cancelar();
                    return;
                }

                // Wraps each exchange's flow id in a minimal dataset row so the shared licence
                // check and cache load can be reused. Exchanges without a flow id are ignored by
                // that check.
                var cache = new List<UPR>();
                foreach(DataSetsBase.Ecoinvent.UPR dtr in dt)
                {
                    cache.Add(new DataSetsBase.Fuentes.DatasetUPR { IdEcoinvent = dtr.IdFlujo });
                }

                if (!CacheEcoinvent(cache))
                {
                    vcalc.Cancelar();
                    return;
                }

                foreach (DataSetsBase.Ecoinvent.UPR row in dt)
                {
                    // For aggregated elements, elemental exchanges whose compound id lies in a
                    // fixed range are left out. A null compound id compares false here and is
                    // kept.
                    if (el.EstaAgregado() && row.Tipo == GEnums.TipoFlujo.Elemental)
                    {
                        if (row.IdCompuesto >= 1048580 && row.IdCompuesto <= 1048585)
                        {
                            continue;
                        }
                    }

                    BaseElementos.Totales.CResultado res_fuente = new BaseElementos.Totales.CResultado();

                    // The row goes in as the Ecoinvent argument, so FactorFlujoFuente takes its
                    // Ecoinvent path.
                    FactorFlujoFuente(ref flujos, null, row, ref res_fuente);
                    // Inherited scaling by the element's data for this Ecoinvent link.
                    FactorEcoinvent(el, ref res_fuente, r);

                    res_fuente.MultiplicarPor(factor);

                    // The key comes from the Ecoinvent overload, which matches the key that
                    // FactorFlujoFuente added.
                    flujos.TryGetValue((GetIdPorTipoFlujo(row), row.Tipo), out C_iCFlujo iflujo);

                    iflujo.res.Sumar(res_fuente);

                    if (vcalc.GetCancelado())
                    {
                        break;
                    }
                }
                // One progress step per Ecoinvent link.
                vcalc.Añadir();

                if (vcalc.GetCancelado())
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Expands a subentorno by loading the cycle it points to and recursing into
        /// CalcularElementosFlujos with a combined weight. Nested subentornos multiply their
        /// factors, so flows deep in the tree are scaled by every level above them.
        /// </summary>
        private void FlujoSubentorno(CElemento el, ref Dictionary<(ulong, GEnums.TipoFlujo), C_iCFlujo> flujos, double factor)
        {
            DataSetsBase.ACV.Subentorno sub = el.GetDatosBase().SubentornoFK;
            // A subentorno that points at no cycle contributes nothing.
            if (sub.IdEntornoApuntado == null)
            {
                return;
            }

            // The base weight is the ratio of the two functional units; under double arithmetic a
            // zero UFEntorno gives an infinite or NaN factor.
            double uf_factor = el.GetDataset().GetValor(sub.UFSubentorno, sub.IdtUFSubentorno);
            uf_factor /= el.GetDataset().GetValor(sub.UFEntorno, sub.IdtUFEntorno);

            // Repetitions and allocation apply only to non-aggregated elements, matching
            // FlujoFlujoElemental.
            if (!el.EstaAgregado())
            {
                uf_factor *= el.GetDataset().GetValor(el.GetDatosBase().Repeticiones, el.GetDatosBase().IdtRepeticiones);
                uf_factor *= el.GetDataset().GetValor(el.GetDatosBase().Asignacion, el.GetDatosBase().IdtAsignacion) / 100d;
            }

            // Example: UFSubentorno 2, UFEntorno 4, Repeticiones 3, Asignacion 50 and a parent
            // factor of 1 give 0.5 × 3 × 0.5 = 0.75.
            uf_factor *= factor;

            // The nested cycle is disposed once its flows are summed; results survive it because
            // they are stored in flujos, which belongs to the caller.
            using (var cv = new CicloVida.CCicloVida())
            {
                cv.AsignarCicloVida(sub.IdEntornoApuntado.Value);

                // The same dictionary is passed on, so flows from the nested cycle merge with
                // same-keyed flows from the parent.
                CalcularElementosFlujos(cv, ref flujos, uf_factor);
            }
        }
    }
}
