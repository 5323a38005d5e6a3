/*
 * Builds the flow table for a report step. For the selected elements of the window's life cycle,
 * it sums impact results per source flow, keyed by flow id and flow type, and fills the selection
 * grid with one row per flow and ticked impact category. Iniciar shows a progress window and
 * starts the work on a background task. That task then posts FinFlujos or FinFlujos1a1 to the UI
 * thread, which closes the progress window, adds the rows and columns and enables the window
 * again. Each element is walked section by section: its dataset rows become impact matrices
 * through FactorFlujoFuente and CargarFactor, are scaled, and are added to the flow's C_iCFlujo
 * entry, while subenvironments recurse into their own life cycle.
 */
using BaseElementos.Elementos;
using BaseElementos.Flujos_elementales;
using BaseElementos.Totales;
using CicloVida;
using DataSetsBase;
using DataSetsBase.Fuentes_Comunes;
using Ecoinvent;
using Globales;
using GEnums;
using static Globales.FlujosElementales;
using static Globales.Unidades;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using DataSetsBase.ACV;

namespace InformeTablas.Paso5
{
    /// <summary>
    /// vcalc, dts and uiContext are shared between the background calculation and the UI-thread
    /// finishers, so only one run at a time should use an instance.
    /// </summary>
    class CFlujos : CFactores
    {
        public CFlujos(VInforme wnd) : base(wnd) { }

        #region INICIAR
        /// <summary>
        /// Starts a run. The progress window and column reset happen before the task starts because
        /// the worker writes progress text into vcalc at once. On success the worker itself
        /// schedules its finisher; ErrorFlujos is attached only for a faulted task.
        /// </summary>
        public void Iniciar()
        {
            vcalc = new VCalculando
            {
                Owner = wnd
            };
            vcalc.Show();
            LimpiarColumnas();

            // Captured here, on the UI thread, because the worker methods reuse uiContext to post
            // their finisher back to this thread.
            uiContext = TaskScheduler.FromCurrentSynchronizationContext();
            // The checkbox selects per-element mode, which gives separate rows for each element,
            // or combined mode, which merges equal flows across all elements.
            if (wnd.chk1por1.IsChecked.GetValueOrDefault())
                Task.Factory.StartNew(() => HIniciarFlujos1a1()).ContinueWith(ErrorFlujos,
                    System.Threading.CancellationToken.None, TaskContinuationOptions.OnlyOnFaulted, uiContext);
            else
                Task.Factory.StartNew(() => HIniciarFlujos()).ContinueWith(ErrorFlujos,
                    System.Threading.CancellationToken.None, TaskContinuationOptions.OnlyOnFaulted, uiContext);

            // The window stays disabled until FinFlujos, FinFlujos1a1 or ErrorFlujos enables it again.
            wnd.IsEnabled = false;
        }
        /// <summary>
        /// Combined mode: one dictionary collects every selected element, nested subenvironments
        /// included, so a flow used in several places ends as a single entry.
        /// </summary>
        void HIniciarFlujos()
        {
            Dictionary<(ulong, TipoFlujo), C_iCFlujo> flujos = new Dictionary<(ulong, TipoFlujo), C_iCFlujo>();
            HIniciarContadorFlujos();
            // The top level uses factor 1; only FlujoSubentorno passes another factor when it
            // recurses.
            CalcularElementosFlujos(wnd.ACV, ref flujos,1);

            // FinFlujos touches the progress window and the grid, so it is queued on the UI
            // scheduler and not run on this worker thread.
            Task.Factory.StartNew(
                () => FinFlujos(flujos),
                System.Threading.CancellationToken.None,
                TaskCreationOptions.None,
                uiContext);
        }
        /// <summary>
        /// Runs on the UI thread. It turns the dictionary into grid rows, then shows them.
        /// </summary>
        void FinFlujos(Dictionary<(ulong, TipoFlujo), C_iCFlujo> flujos)
        {
            // On cancel the partial totals are thrown away, but the rest still runs, so the grid
            // gets its columns and the window is enabled again with no rows.
            if (vcalc.GetCancelado())
                flujos.Clear();

            vcalc.Close();
            vcalc = null;

            // Produces flows × ticked impact rows; for example, 3 flows and 2 ticked rows (sino
            // true) give 6 grid rows.
            foreach (KeyValuePair<(ulong, TipoFlujo), C_iCFlujo> fl in flujos)
                foreach (DSListaImpactos.LISTARow r in wnd.Paso4.GetListaImpactos().Rows)
                    if (r.sino)
                    {
                        // The unit text is built first and passed by ref, so GetValorFinal can
                        // replace it; the Unidad column shows the text as it comes back.
                        string unidad = GCFactores.GetNombreUnidad((Metodos)r.metodo, (TipoImpacto)r.impacto) +
                            GCFactores.GetNombreUnidadIndicador((Metodos)r.metodo, (TipoImpacto)r.impacto);

                        // CantidadBase reads the accumulated matrix at [metodo, impacto]. Because
                        // object initializers assign in order, Unidad is set after GetValorFinal
                        // has updated unidad.
                        dts.Add(new Modelo
                        {
                            Seleccionado = false,
                            Enabled = true,
                            Nombre = fl.Value.nombre,
                            Tipo = fl.Value.ntipo,
                            Metodologia = r.nmetodo + ", " + r.nimpacto,
                            CantidadBase = wnd.Paso4.GetValorFinal((Metodos)r.metodo, (TipoImpacto)r.impacto,
                            fl.Value.res.Get()[r.metodo, r.impacto], ref unidad),
                            IduCantidadBase = GCFactores.GetIdUnidad((Metodos)r.metodo, (TipoImpacto)r.impacto),
                            Unidad = unidad,
                            DQR = fl.Value.dqr
                        });
                    }
            // The totals are no longer needed once copied into dts.
            flujos.Clear();

            // Sorted by flow name; the ?. and String.Compare accept null rows and null names,
            // which sort first.
            dts.Sort((a, b) => String.Compare(a?.Nombre, b?.Nombre));
            DataGridTextColumn columnaTipo = new DataGridTextColumn
            {
                Binding = new Binding("Tipo"),
                Header = Traductor.UILocal.Cadena<VInforme>("sf142")
            };
            // The Tipo column is inserted at position 2 on each run, after LimpiarColumnas in
            // Iniciar.
            wnd.dgSeleccion.Columns.Insert(2, columnaTipo);
            wnd.dgSeleccion.DataContext = dts;
            AplicarFormato();
            wnd.IsEnabled = true;
        }
        /// <summary>
        /// Per-element mode: each selected top-level element gets its own dictionary pass, so its
        /// rows carry NombreElemento and are not merged with other elements.
        /// </summary>
        void HIniciarFlujos1a1()
        {
            Dictionary<(ulong, TipoFlujo), C_iCFlujo> flujos = new Dictionary<(ulong, TipoFlujo), C_iCFlujo>();
            HIniciarContadorFlujos();
            foreach (CElemento el in wnd.ACV.GetElementos())
                if (GetElementoSeleccionado(el))
                {
                    vcalc.SetTexto(el.GetDatosBase().Nombre);
                    // The dictionary is empty here on every pass because it is cleared at the end
                    // of the previous element.
                    CalcularElementosFlujos1a1(el, ref flujos, 1);
                    // Checked before rows are added, so a cancelled element adds no rows, while
                    // rows from elements already done stay in dts.
                    if (vcalc.GetCancelado())
                        break;

                    foreach (KeyValuePair<(ulong,TipoFlujo), C_iCFlujo> fl in flujos)
                        foreach (DSListaImpactos.LISTARow r in wnd.Paso4.GetListaImpactos().Rows)
                            if (r.sino)
                            {
                                string unidad = GCFactores.GetNombreUnidad((Metodos)r.metodo, (TipoImpacto)r.impacto) +
                                    GCFactores.GetNombreUnidadIndicador((Metodos)r.metodo, (TipoImpacto)r.impacto);

                                dts.Add(new Modelo
                                {
                                    Seleccionado = false,
                                    Enabled = true,
                                    Nombre = fl.Value.nombre,
                                    Tipo = fl.Value.ntipo,
                                    NombreElemento = el.GetDatosBase().Nombre,
                                    Metodologia = r.nmetodo + ", " + r.nimpacto,
                                    CantidadBase = wnd.Dispatcher.Invoke(() =>
                                    {
                                        return wnd.Paso4.GetValorFinal((Metodos)r.metodo, (TipoImpacto)r.impacto,
                                            fl.Value.res.Get()[r.metodo, r.impacto], ref unidad);
                                    }),
                                    IduCantidadBase = GCFactores.GetIdUnidad((Metodos)r.metodo, (TipoImpacto)r.impacto),
                                    Unidad = unidad,
                                    DQR = fl.Value.dqr
                                });
                            }
                    // Cleared so the next element starts from zero; a flow used by two elements
                    // therefore yields two sets of rows.
                    flujos.Clear();
                }
            // Unlike the combined path, the rows are already in dts, so the UI finisher only has
            // to set up the grid.
            Task.Factory.StartNew(
                () => FinFlujos1a1(),
                System.Threading.CancellationToken.None,
                TaskCreationOptions.None,
                uiContext);
        }
        /// <summary>
        /// Same section order as CalcularElementosFlujos, but for one element and returning at the
        /// first cancellation. A subenvironment is expanded in the same call, so its nested flows
        /// are credited to this element.
        /// </summary>
        void CalcularElementosFlujos1a1(CElemento el, ref Dictionary<(ulong, TipoFlujo), C_iCFlujo> flujos, double factor)
        {
            vcalc.SetTexto(el.GetDatosBase().Nombre);
            if (el.tieneMateriasPrimas)
            {
                FlujoGeneral(el, TipoSeccion.MateriaPrima, ref flujos, factor);
                if (vcalc.GetCancelado()) return;
            }
            if (el.tieneCombustibles)
            {
                FlujoCombustible(el, ref flujos, factor);
                if (vcalc.GetCancelado()) return;
            }
            if (el.tieneAlmacenes)
            {
                FlujoAlmacen(el, ref flujos, factor);
                if (vcalc.GetCancelado()) return;
            }
            if (el.tieneFlujosElementales)
            {
                FlujoFlujoElemental(el, ref flujos, factor);
                if (vcalc.GetCancelado()) return;
            }
            if (el.tieneTerreno)
            {
                FlujoGeneral(el, TipoSeccion.UsoTerreno, ref flujos, factor);
                if (vcalc.GetCancelado()) return;
            }
            if (el.tieneVehiculos)
            {
                FlujoVehiculo(el, ref flujos, factor);
                if (vcalc.GetCancelado()) return;
            }
            if (el.tieneResiduos)
            {
                FlujoGeneral(el, TipoSeccion.Residuo, ref flujos, factor);
                if (vcalc.GetCancelado()) return;
            }
            if (el.tieneEnergia)
            {
                FlujoEnergia(el, ref flujos, factor);
                if (vcalc.GetCancelado()) return;
            }
            if (el.tieneProcesos)
            {
                FlujoGeneral(el, TipoSeccion.Servicio, ref flujos, factor);
                if (vcalc.GetCancelado()) return;
            }
            if (el.GetDatosBase().Tipo == TipoElemento.Ecoinvent)
            {
                FlujoEcoinvent(el, ref flujos, factor);
                if (vcalc.GetCancelado()) return;
            }
            // Runs after the section flags above, so a subenvironment element that also has its
            // own sections adds both.
            if (el.GetDatosBase().Tipo == TipoElemento.Subentorno)
                FlujoSubentorno(el, ref flujos, factor);
        }
        /// <summary>
        /// Does not check for cancellation, so rows gathered before a cancel are shown. It adds
        /// both the Tipo column and an element-name column.
        /// </summary>
        void FinFlujos1a1()
        {
            vcalc.Close();
            vcalc = null;

            dts.Sort((a, b) => String.Compare(a?.Nombre, b?.Nombre));
            DataGridTextColumn columnaTipo = new DataGridTextColumn
            {
                Binding = new Binding("Tipo"),
                Header = Traductor.UILocal.Cadena<VInforme>("sf142")
            };
            wnd.dgSeleccion.Columns.Insert(2, columnaTipo);
            DataGridTextColumn columnaElemento = new DataGridTextColumn
            {
                Binding = new Binding("NombreElemento"),
                Header = Traductor.UILocal.Cadena<VInforme>("sf279")
            };
            // Index 3 follows the Tipo column inserted at index 2 just above.
            wnd.dgSeleccion.Columns.Insert(3, columnaElemento);
            wnd.dgSeleccion.DataContext = dts;
            AplicarFormato();
            wnd.IsEnabled = true;
        }
        /// <summary>
        /// Running total for one (id, type) flow: display name, type label, impact matrix and
        /// data-quality score.
        /// </summary>
        class C_iCFlujo
        {
            public string nombre, ntipo;
            /// <summary>
            /// Summed across every row, section and element that maps to the same key.
            /// </summary>
            public CResultado res = new CResultado();
            /// <summary>
            /// Overwritten by each FactorFlujoFuente call for the key, so it holds the score of the
            /// last row processed. Entries made only by FlujoFlujoElemental keep the default 0.
            /// </summary>
            public double dqr;
        }
        /// <summary>
        /// Grid row type: adds the flow type label and, in per-element mode, the element's name to
        /// the base selection row.
        /// </summary>
        class Modelo : Modelo_DSSeleccion
        {
            public string Tipo { get; set; }
            public string NombreElemento { get; set; }
        }
        /// <summary>
        /// Walks one life cycle in two passes. Selected ordinary elements are processed first, then
        /// subenvironments, which recurse with a scaled factor into the same dictionary.
        /// </summary>
        void CalcularElementosFlujos(CCicloVida cv, ref Dictionary<(ulong, TipoFlujo), C_iCFlujo> flujos, double factor)
        {
            foreach (CElemento el in cv.GetElementos())
            {
                // The selection test also applies to elements of nested life cycles reached
                // through FlujoSubentorno.
                if (GetElementoSeleccionado(el))
                {
                    vcalc.SetTexto(el.GetDatosBase().Nombre);
                    if (el.tieneMateriasPrimas)
                    {
                        FlujoGeneral(el, TipoSeccion.MateriaPrima, ref flujos, factor);
                        // A break here leaves the element loop; the check after the loop then
                        // stops before the subenvironment pass.
                        if (vcalc.GetCancelado()) break;
                    }
                    if (el.tieneCombustibles)
                    {
                        FlujoCombustible(el, ref flujos, factor);
                        if (vcalc.GetCancelado()) break;
                    }
                    if (el.tieneAlmacenes)
                    {
                        FlujoAlmacen(el, ref flujos, factor);
                        if (vcalc.GetCancelado()) break;
                    }
                    if (el.tieneFlujosElementales)
                    {
                        FlujoFlujoElemental(el, ref flujos, factor);
                        if (vcalc.GetCancelado()) break;
                    }
                    if (el.tieneTerreno)
                    {
                        FlujoGeneral(el, TipoSeccion.UsoTerreno, ref flujos, factor);
                        if (vcalc.GetCancelado()) break;
                    }
                    if (el.tieneVehiculos)
                    {
                        FlujoVehiculo(el, ref flujos, factor);
                        if (vcalc.GetCancelado()) break;
                    }
                    if (el.tieneResiduos)
                    {
                        FlujoGeneral(el, TipoSeccion.Residuo, ref flujos, factor);
                        if (vcalc.GetCancelado()) break;
                    }
                    if (el.tieneEnergia)
                    {
                        FlujoEnergia(el, ref flujos, factor);
                        if (vcalc.GetCancelado()) break;
                    }
                    if (el.tieneProcesos)
                    {
                        FlujoGeneral(el, TipoSeccion.Servicio, ref flujos, factor);
                        if (vcalc.GetCancelado()) break;
                    }
                    if (el.GetDatosBase().Tipo == TipoElemento.Ecoinvent)
                    {
                        FlujoEcoinvent(el, ref flujos, factor);
                        if (vcalc.GetCancelado()) break;
                    }
                }
            }
            if (vcalc.GetCancelado())
                return;
            // Second pass, so nested life cycles are expanded only after all direct elements of
            // this cycle.
            foreach (CElemento el in cv.GetElementos())
                if (el.GetDatosBase().Tipo == TipoElemento.Subentorno && GetElementoSeleccionado(el))
                {
                    // Recursion: nested totals merge into the caller's dictionary under the same
                    // keys, scaled by FlujoSubentorno's factor.
                    FlujoSubentorno(el, ref flujos, factor);
                    if (vcalc.GetCancelado()) return;
                }
        }
        /// <summary>
        /// Adds the impacts of one flow to res for all 24 methods. The quantity is first converted
        /// to SI. For per-unit quantities it is then divided by the SI size of the second unit. For
        /// each method it is divided again by the SI size of the factor's unit, and of the factor's
        /// second unit if present. For example, 2 units that convert to 2000 in SI, against a
        /// factor unit worth 1000 in SI, give 2 × factor value. A null sytalia looks up Ecoinvent
        /// factors. true or false selects the other factor source.
        /// </summary>
        static void CargarFactor(ref CResultado res, bool? sytalia, ulong id, double cantidad, short idu_cantidad, short idu_cantidad2, bool cantidad2)
        {
            // Example for the per-unit case: cantidad 5 with a second unit of SI size 1000 gives
            // cant = SI(5) / 1000.
            double cant = GCUnidades.ConvertirSI(idu_cantidad, cantidad);
            if (cantidad2)
                cant /= GCUnidades.ConvertirSI(idu_cantidad2, 1);

            for (byte i = 0; i < PasoCalculo.NumMetodos; i++)
            {
                // Reset for each method because each method's factor may come in a different unit.
                double cantfinal = cant;
                List<CDSFactor> factores = new List<CDSFactor>();
                // For the non-Ecoinvent source the unit divisions happen only when its Get returns
                // true; otherwise cant is used as it is.
                if (!sytalia.HasValue)
                {
                    short? iduUnidadFactor = null;
                    short iduU = CFactor.Get(ref factores, id, ref iduUnidadFactor, (Metodos)i);
                    cantfinal /= GCUnidades.ConvertirSI(iduU, 1);
                    if (iduUnidadFactor.HasValue)
                        cantfinal /= GCUnidades.ConvertirSI(iduUnidadFactor.Value, 1);
                }
                else
                {
                    short iduU = 0;
                    short? iduUF = null;
                    if (BaseFuentes.Factor.CFactor.Get(ref factores, (uint)id, sytalia.Value, ref iduU, ref iduUF, (Metodos)i))
                    {
                        cantfinal /= GCUnidades.ConvertirSI(iduU, 1);
                        if (iduUF.HasValue)
                            cantfinal /= GCUnidades.ConvertirSI(iduUF.Value, 1);
                    }
                }

                // Each factor adds to one impact column of method row i, so several factors for
                // one flow add up into different columns.
                foreach (CDSFactor d in factores)
                    res.Get()[i, (byte)d.Impacto] += cantfinal * d.Valor;

                factores.Clear();
            }
        }
        /// <summary>
        /// Finds or creates the dictionary entry for one source row, sets its name, type label and
        /// quality score, and writes the row's impacts into res_fuente. It takes either a dataset
        /// row (rowUPR) or an Ecoinvent row (erUPR); a dataset row wins when both are given. v
        /// stays null only when both are null.
        /// </summary>
        static void FactorFlujoFuente(ref Dictionary<(ulong, TipoFlujo), C_iCFlujo> flujos,
            UPR rowUPR, DataSetsBase.Ecoinvent.UPR erUPR, ref CResultado res_fuente)
        {
            C_iCFlujo v = null;
            if (rowUPR != null && !flujos.TryGetValue((GetIdPorTipoFlujo(rowUPR), rowUPR.Tipo), out v))
            {
                v = new C_iCFlujo();
                flujos.Add((GetIdPorTipoFlujo(rowUPR), rowUPR.Tipo), v);
            }
            else if (erUPR != null && !flujos.TryGetValue((GetIdPorTipoFlujo(erUPR), erUPR.Tipo), out v))
            {
                v = new C_iCFlujo();
                flujos.Add((GetIdPorTipoFlujo(erUPR), erUPR.Tipo), v);
            }
            if (v == null)
                return;

            if (rowUPR != null)
            {
                // An Ecoinvent-type dataset row is rebuilt as an Ecoinvent row below, so the erUPR
                // passed in is ignored whenever rowUPR is present.
                erUPR = null;
                switch (rowUPR.Tipo)
                {
                    case TipoFlujo.Elemental:
                        if (rowUPR.IdCompuesto.HasValue)
                        {
                            FlujosElementalesDS.Compuesto row = Globales.FlujosElementales.GCFactores.Tabla[rowUPR.IdCompuesto.Value];
                            v.nombre = row.Nombre;
                            v.ntipo = Traductor.UILocal.Cadena<VInforme>("sf81");
                            for (byte i = 0; i < PasoCalculo.NumMetodos; i++)
                            {
                                // Compound flows use the CargarFactor overload that takes the
                                // compound id and one method at a time.
                                CargarFactor(ref res_fuente, row.Id, rowUPR.IduCantidad, rowUPR.Cantidad, (Metodos)i);

                                // Compound flows copy impact column 1 into column 96 and zero
                                // column 97. Dataset, SytaLia and Ecoinvent sources do the
                                // opposite. These two columns keep the contributions of the two
                                // kinds of source apart.
                                res_fuente.Get()[i, 96] = res_fuente.Get()[i, (int)TipoImpacto.clima];
                                res_fuente.Get()[i, 97] = 0;
                            }
                        }
                        break;
                    // Only name and label are set; no CargarFactor call is made, so these flows
                    // get a grid entry without any factor-based impacts from this step.
                    case TipoFlujo.Fantasma:
                    case TipoFlujo.FantasmaSinCaracterizar:
                        if (rowUPR.IdFantasma.HasValue)
                        {
                            BDFuentes.BDEnMemoria.ELCD.Modelo.Fantasma f = Globales.Fuentes.GCFuentes.Fantasmas.GetTabla[rowUPR.IdFantasma.Value];
                            v.nombre = f.Nombre;
                            v.ntipo = rowUPR.Tipo == TipoFlujo.Fantasma ? Traductor.UILocal.Cadena<VInforme>("sf326") : Traductor.UILocal.Cadena<VInforme>("sf327");
                        }
                        break;
                    // No name or impacts are set here: the row is converted to an Ecoinvent row
                    // with the same id, type and quality and handled by the erUPR branch below, so
                    // its key still matches.
                    case TipoFlujo.EcoInvent:
                        if (rowUPR.IdEcoinvent.HasValue)
                            erUPR = new DataSetsBase.Ecoinvent.UPR
                            {
                                Calidad = rowUPR.Calidad,
                                Cantidad = (decimal)rowUPR.Cantidad,
                                IdFlujo = rowUPR.IdEcoinvent,
                                IdU_Cantidad = rowUPR.IduCantidad,
                                IdU_Cantidad2 = rowUPR.IduCantidad2,
                                Tipo = TipoFlujo.EcoInvent
                            };
                        break;
                    case TipoFlujo.SytaLia:
                        if (rowUPR.IdSytaLia.HasValue)
                        {
                            // The section of the referenced dataset picks the type label; a
                            // section not listed gets an empty label.
                            BDFuentes.BDEnMemoria.SytaLia.Modelo.Dataset f = Globales.Fuentes.GCFuentes.SytaLia.GetDS.Datasets[rowUPR.IdSytaLia.Value];
                            v.nombre = f.Nombre;
                            switch (f.Seccion)
                            {
                                default:
                                    v.ntipo = ""; break;
                                case TipoSeccion.Almacen:
                                    v.ntipo = Traductor.UILocal.Cadena<VInforme>("sf82"); break;
                                case TipoSeccion.Combustible:
                                    v.ntipo = Traductor.UILocal.Cadena<VInforme>("sf64"); break;
                                case TipoSeccion.Energia:
                                    v.ntipo = Traductor.UILocal.Cadena<VInforme>("sf65"); break;
                                case TipoSeccion.MateriaPrima:
                                    v.ntipo = Traductor.UILocal.Cadena<VInforme>("sf52"); break;
                                case TipoSeccion.Residuo:
                                    v.ntipo = Traductor.UILocal.Cadena<VInforme>("sf66"); break;
                                case TipoSeccion.Servicio:
                                    v.ntipo = Traductor.UILocal.Cadena<VInforme>("sf68"); break;
                                case TipoSeccion.UsoTerreno:
                                    v.ntipo = Traductor.UILocal.Cadena<VInforme>("sf72"); break;
                                case TipoSeccion.Vehiculo:
                                    v.ntipo = Traductor.UILocal.Cadena<VInforme>("sf74"); break;
                            }
                            // Without a second unit, 0 and false are passed, so CargarFactor
                            // divides only by the first unit.
                            if (!rowUPR.IduCantidad2.HasValue)
                                CargarFactor(ref res_fuente, true, rowUPR.IdSytaLia.Value, rowUPR.Cantidad, rowUPR.IduCantidad, 0, false);
                            else
                                CargarFactor(ref res_fuente, true, rowUPR.IdSytaLia.Value, rowUPR.Cantidad, rowUPR.IduCantidad, rowUPR.IduCantidad2.Value, true);

                            for (byte i = 0; i < PasoCalculo.NumMetodos; i++)
                            {
                                res_fuente.Get()[i, 96] = 0;
                                res_fuente.Get()[i, 97] = res_fuente.Get()[i, (int)TipoImpacto.clima];
                            }
                        }
                        break;
                    case TipoFlujo.DatasetUsuario:
                        // A database error while reading the user's datasets leaves the entry with
                        // no name and no impacts.
                        if (rowUPR.IdDataset.HasValue && Globales.Fuentes.GCFuentes.Usuario.GetDatasetsUsuario(out DataSetsBase.DatasetsUsuario ds) != GEnums.ResultadoBDOnline.Error)
                        {
                            // A missing dataset id leaves f null, so the entry keeps no name or
                            // impacts.
                            ds.Datasets.TryCogerValor(rowUPR.IdDataset.Value, out DataSetsBase.Fuentes.Dataset f);
                            if(f != null)
                            {
                                v.nombre = f.Nombre;
                                switch (f.Seccion)
                                {
                                    default:
                                        v.ntipo = ""; break;
                                    case TipoSeccion.Almacen:
                                        v.ntipo = Traductor.UILocal.Cadena<VInforme>("sf82"); break;
                                    case TipoSeccion.Combustible:
                                        v.ntipo = Traductor.UILocal.Cadena<VInforme>("sf64"); break;
                                    case TipoSeccion.Energia:
                                        v.ntipo = Traductor.UILocal.Cadena<VInforme>("sf65"); break;
                                    case TipoSeccion.MateriaPrima:
                                        v.ntipo = Traductor.UILocal.Cadena<VInforme>("sf52"); break;
                                    case TipoSeccion.Residuo:
                                        v.ntipo = Traductor.UILocal.Cadena<VInforme>("sf66"); break;
                                    case TipoSeccion.Servicio:
                                        v.ntipo = Traductor.UILocal.Cadena<VInforme>("sf68"); break;
                                    case TipoSeccion.UsoTerreno:
                                        v.ntipo = Traductor.UILocal.Cadena<VInforme>("sf72"); break;
                                    case TipoSeccion.Vehiculo:
                                        v.ntipo = Traductor.UILocal.Cadena<VInforme>("sf74"); break;
                                }
                                if (!rowUPR.IduCantidad2.HasValue)
                                    CargarFactor(ref res_fuente, false, rowUPR.IdDataset.Value, rowUPR.Cantidad, rowUPR.IduCantidad, 0, false);
                                else
                                    CargarFactor(ref res_fuente, false, rowUPR.IdDataset.Value, rowUPR.Cantidad, rowUPR.IduCantidad, rowUPR.IduCantidad2.Value, true);

                                for (byte i = 0; i < PasoCalculo.NumMetodos; i++)
                                {
                                    res_fuente.Get()[i, 96] = 0;
                                    res_fuente.Get()[i, 97] = res_fuente.Get()[i, (int)TipoImpacto.clima];
                                }
                            }
                        }
                        break;
                    default:
                        // Unknown types share the key (ulong.MaxValue, type). The entry is removed
                        // here, so the caller's TryGetValue misses and the row's result is
                        // dropped.
                        flujos.Remove((GetIdPorTipoFlujo(rowUPR), rowUPR.Tipo));
                        break;
                }
            }
            // Reached for Ecoinvent rows from FlujoEcoinvent and for Ecoinvent-type dataset rows
            // converted above.
            if (erUPR != null)
            {
                if (erUPR.Tipo == TipoFlujo.Elemental)
                {
                    FlujosElementalesDS.Compuesto row = Globales.FlujosElementales.GCFactores.Tabla[erUPR.IdCompuesto.Value];
                    v.nombre = row.Nombre;
                    v.ntipo = Traductor.UILocal.Cadena<VInforme>("sf81");
                    for (byte i = 0; i < PasoCalculo.NumMetodos; i++)
                    {
                        CargarFactor(ref res_fuente, row.Id, erUPR.IdU_Cantidad, (double)erUPR.Cantidad, (Metodos)i);
                        res_fuente.Get()[i, 96] = res_fuente.Get()[i, (int)TipoImpacto.clima];
                        res_fuente.Get()[i, 97] = 0;
                    }
                }
                else
                {
                    // Any non-elemental Ecoinvent row is treated as an Ecoinvent flow; its label
                    // carries the version text derived from the flow id.
                    v.nombre = Globales.Fuentes.GCFuentes.Ecoinvent.GetDatos(erUPR.IdFlujo.Value).Nombre;
                    v.ntipo = "Ecoinvent v." + GEnums.VersionEcoinvent.GetTxtVersion(erUPR.IdFlujo.Value);
                    if (!erUPR.IdU_Cantidad2.HasValue)
                        CargarFactor(ref res_fuente, null, erUPR.IdFlujo.Value, (double)erUPR.Cantidad, erUPR.IdU_Cantidad, 0, false);
                    else
                        CargarFactor(ref res_fuente, null, erUPR.IdFlujo.Value, (double)erUPR.Cantidad, erUPR.IdU_Cantidad, erUPR.IdU_Cantidad2.Value, true);

                    for (byte i = 0; i < PasoCalculo.NumMetodos; i++)
                    {
                        res_fuente.Get()[i, 96] = 0;
                        res_fuente.Get()[i, 97] = res_fuente.Get()[i, (int)TipoImpacto.clima];
                    }
                }
            }
            // The quality comes from the Ecoinvent row when one is in use, which for converted
            // rows is the copied dataset quality.
            ushort cal = rowUPR != null ? rowUPR.Calidad : (ushort)0;
            if (erUPR != null)
                cal = erUPR.Calidad;

            // Averages four 3-bit fields, at bits 12–14, 6–8, 3–5 and 0–2; bits 9–11 are not read.
            // For example (2<<12)|(3<<6)|(1<<3)|4 = 8396 gives (2+3+1+4)/4 = 2.5.
            v.dqr = (cal >> 12 & 0b111) + (cal >> 6 & 0b111) + (cal >> 3 & 0b111) + (cal & 0b111);
            v.dqr /= 4;
        }
        /// <summary>
        /// Checks that every Ecoinvent version referenced by the rows is available, then loads
        /// those flows in one call. Returns false after a warning at the first missing version, and
        /// callers cancel the run. An empty list passes and loads nothing.
        /// </summary>
        static bool CacheEcoinvent(List<UPR> dt)
        {
            List<ulong> le = new List<ulong>();
            foreach (UPR a in dt)
            {
                // le keeps each id once, so each version is checked and loaded only once per list.
                if (a.IdEcoinvent.HasValue && le.IndexOf(a.IdEcoinvent.Value) == -1)
                {
                    if (!Globales.Fuentes.GCFuentes.Ecoinvent.TieneEcoinvent(GEnums.VersionEcoinvent.GetVersion(a.IdEcoinvent.Value)))
                    {
                        GMsj.MsgBox.Ver(Traductor.UILocal.Cadena<VInforme>("This life cycle requires an Ecoinvent license.") + " (v." + GEnums.VersionEcoinvent.GetTxtVersion(a.IdEcoinvent.Value) + ")",
                            "Air.e", MessageBoxButton.OK, MessageBoxImage.Warning);
                        return false;
                    }
                    le.Add(a.IdEcoinvent.Value);
                }
            }
            // Reached only when every version passed, so a missing version causes no partial load.
            Globales.Fuentes.GCFuentes.Ecoinvent.Cargar(le);
            return true;
        }
        /// <summary>
        /// Gives the dictionary id for a dataset row based on its type. Each case expects the
        /// matching id to be set, since Nullable.Value throws InvalidOperationException when it is
        /// null.
        /// </summary>
        static ulong GetIdPorTipoFlujo(UPR rf)
        {
            switch (rf.Tipo)
            {
                default:
                    // All rows of an unlisted type share this id, and FactorFlujoFuente removes
                    // their entry.
                    return ulong.MaxValue;
                case TipoFlujo.Elemental:
                    return rf.IdCompuesto.Value;
                case TipoFlujo.DatasetUsuario:
                    return rf.IdDataset.Value;
                case TipoFlujo.SytaLia:
                    return rf.IdSytaLia.Value;
                case TipoFlujo.EcoInvent:
                    return rf.IdEcoinvent.Value;
                case TipoFlujo.Fantasma:
                    return rf.IdFantasma.Value;
                case TipoFlujo.FantasmaSinCaracterizar:
                    return rf.IdFantasma.Value;
            }
        }
        /// <summary>
        /// Ecoinvent rows know only compound and Ecoinvent flow ids; these match the keys used for
        /// dataset rows of the same kind, so both merge into one entry.
        /// </summary>
        static ulong GetIdPorTipoFlujo(DataSetsBase.Ecoinvent.UPR rf)
        {
            switch (rf.Tipo)
            {
                default:
                    return ulong.MaxValue;
                case TipoFlujo.Elemental:
                    return rf.IdCompuesto.Value;
                case TipoFlujo.EcoInvent:
                    return rf.IdFlujo.Value;
            }
        }

        /// <summary>
        /// Handles the raw material, land use, waste and service sections. Each dataset link of the
        /// given section is expanded into its unit process rows, and each row is scored, scaled by
        /// FactorGeneral and the factor, then added to its flow's entry.
        /// </summary>
        void FlujoGeneral(CElemento el, TipoSeccion seccion,
            ref Dictionary<(ulong, TipoFlujo), C_iCFlujo> flujos, double factor)
        {
            foreach (FlujoDataset r in el.GetDatosBase().FlujoDatasetFK)
            {
                if (r.Tipo == seccion)
                {   
                    List<UPR> row = new List<UPR>();
                    // User datasets and SytaLia datasets are the only link kinds with rows; a link
                    // with neither gives an empty row list.
                    if (r.IdDataset != null)
                    {// SOLO HAY UPR PARA DATASET Y SYTALIA
                        List<DataSetsBase.Fuentes.DatasetUPR> lr = null;
                        // The whole list of user rows is fetched once per link and filtered by
                        // parent id; a read error is turned into a cancellation.
                        if (Globales.Fuentes.GCFuentes.Usuario.Flujos.GetUPR(out lr) == GEnums.ResultadoBDOnline.Error)
                        {
                            vcalc.Cancelar();
                            return;
                        }
                        row = lr.Where(x => x.IdPadre == r.IdDataset.Value).ToList<UPR>();
                    }
                    else if (r.IdSytaLia != null)
                        row = Globales.Fuentes.GCFuentes.SytaLia.GetDS.UPRs.Where(x => x.IdPadre == r.IdSytaLia).ToList<UPR>();

                    // Ecoinvent flows among the rows must be loaded before FactorFlujoFuente looks
                    // up their names and factors.
                    if(!CacheEcoinvent(row))
                    {
                        vcalc.Cancelar();
                        return;
                    }

                    foreach (UPR rowUPR in row)
                    {
                        // A fresh matrix per row, so FactorGeneral scales only this row's impacts
                        // before they are added.
                        CResultado r_p = new CResultado();
                        FactorFlujoFuente(ref flujos, rowUPR, null, ref r_p);
                        FactorGeneral(el, ref r_p, r);
                        r_p.MultiplicarPor(factor);
                        // Uses ?. because FactorFlujoFuente removes entries of unknown type, and
                        // such rows are then skipped.
                        flujos.TryGetValue((GetIdPorTipoFlujo(rowUPR), rowUPR.Tipo), out C_iCFlujo v);
                        v?.res.Sumar(r_p);
                        if (vcalc.GetCancelado()) break;
                    }
                    // One progress step per processed dataset link, also after an inner break,
                    // before the cancel check returns.
                    vcalc.Añadir();
                }
                if (vcalc.GetCancelado()) return;
            }
        }
        /// <summary>
        /// Same flow as FlujoGeneral for fuel links, with FactorCombustible as the element-specific
        /// scaling.
        /// </summary>
        void FlujoCombustible(CElemento el, ref Dictionary<(ulong, TipoFlujo), C_iCFlujo> flujos, double factor)
        {
            foreach (FlujoDataset r in el.GetDatosBase().FlujoDatasetFK)
            {
                if (r.Tipo == TipoSeccion.Combustible)
                {
                    List<UPR> row = new List<UPR>();
                    if (r.IdDataset != null)
                    {// SOLO HAY UPR PARA DATASET Y SYTALIA
                        List<DataSetsBase.Fuentes.DatasetUPR> lr = null;
                        if (Globales.Fuentes.GCFuentes.Usuario.Flujos.GetUPR(out lr) == GEnums.ResultadoBDOnline.Error)
                        {
                            vcalc.Cancelar();
                            return;
                        }
                        row = lr.Where(x => x.IdPadre == r.IdDataset.Value).ToList<UPR>();
                    }
                    else if (r.IdSytaLia != null)
                        row = Globales.Fuentes.GCFuentes.SytaLia.GetDS.UPRs.Where(x => x.IdPadre == r.IdSytaLia).ToList<UPR>();

                    if (!CacheEcoinvent(row))
                    {
                        vcalc.Cancelar();
                        return;
                    }

                    foreach (UPR rowUPR in row)
                    {
                        CResultado r_p = new CResultado();
                        FactorFlujoFuente(ref flujos, rowUPR, null, ref r_p);
                        FactorCombustible(el, ref r_p, r);
                        r_p.MultiplicarPor(factor);
                        flujos.TryGetValue((GetIdPorTipoFlujo(rowUPR), rowUPR.Tipo), out C_iCFlujo v);
                        v?.res.Sumar(r_p);
                        if (vcalc.GetCancelado()) break;
                    }
                    vcalc.Añadir();
                }
                if (vcalc.GetCancelado()) return;
            }
        }
        /// <summary>
        /// Same flow as FlujoGeneral for storage links, with FactorAlmacen as the scaling step.
        /// </summary>
        void FlujoAlmacen(CElemento el, ref Dictionary<(ulong, TipoFlujo), C_iCFlujo> flujos, double factor)
        {
            foreach (FlujoDataset r in el.GetDatosBase().FlujoDatasetFK)
            {
                if (r.Tipo == TipoSeccion.Almacen)
                {
                    List<UPR> row = new List<UPR>();
                    if (r.IdDataset != null)
                    {// SOLO HAY UPR PARA DATASET Y SYTALIA
                        List<DataSetsBase.Fuentes.DatasetUPR> lr = null;
                        if (Globales.Fuentes.GCFuentes.Usuario.Flujos.GetUPR(out lr) == GEnums.ResultadoBDOnline.Error)
                        {
                            vcalc.Cancelar();
                            return;
                        }
                        row = lr.Where(x => x.IdPadre == r.IdDataset.Value).ToList<UPR>();
                    }
                    else if (r.IdSytaLia != null)
                        row = Globales.Fuentes.GCFuentes.SytaLia.GetDS.UPRs.Where(x => x.IdPadre == r.IdSytaLia).ToList<UPR>();

                    if (!CacheEcoinvent(row))
                    {
                        vcalc.Cancelar();
                        return;
                    }

                    foreach (UPR rowUPR in row)
                    {
                        CResultado r_p = new CResultado();
                        FactorFlujoFuente(ref flujos, rowUPR, null, ref r_p);
                        // Before FactorAlmacen is applied, column 95 of methods 13, 14, 15, 16 and
                        // 18 gets the climate value as FactorFlujoFuente produced it.
                        r_p.Get()[13, 95] = r_p.Get()[13, (int)TipoImpacto.clima];
                        r_p.Get()[14, 95] = r_p.Get()[14, (int)TipoImpacto.clima];
                        r_p.Get()[15, 95] = r_p.Get()[15, (int)TipoImpacto.clima];
                        r_p.Get()[16, 95] = r_p.Get()[16, (int)TipoImpacto.clima];
                        r_p.Get()[18, 95] = r_p.Get()[18, (int)TipoImpacto.clima];
                        FactorAlmacen(el, ref r_p, r);
                        r_p.MultiplicarPor(factor);
                        flujos.TryGetValue((GetIdPorTipoFlujo(rowUPR), rowUPR.Tipo), out C_iCFlujo v);
                        v?.res.Sumar(r_p);
                        if (vcalc.GetCancelado()) break;
                    }
                    vcalc.Añadir();
                }
                if (vcalc.GetCancelado()) return;
            }
        }

        /// <summary>
        /// Handles the element's own elemental flows, which have no unit process rows. They are
        /// keyed as (compound id, Elemental), so they merge with compound rows coming from
        /// datasets.
        /// </summary>
        void FlujoFlujoElemental(CElemento el, ref Dictionary<(ulong, TipoFlujo), C_iCFlujo> flujos, double factor)
        {
            if (el.GetDatosBase().FlujoElementalFK == null) return;

            foreach (FlujoElemental r in el.GetDatosBase().FlujoElementalFK)
            {
                // Entries created here get a name and label but no quality score.
                if (!flujos.TryGetValue((r.IdFlujoElemental, TipoFlujo.Elemental), out C_iCFlujo v))
                {
                    v = new C_iCFlujo();
                    FlujosElementalesDS.Compuesto row = Globales.FlujosElementales.GCFactores.Tabla[r.IdFlujoElemental];
                    v.nombre = row.Nombre;
                    v.ntipo = Traductor.UILocal.Cadena<VInforme>("sf81");
                    flujos.Add((r.IdFlujoElemental, TipoFlujo.Elemental), v);
                }
                // Impacts are computed one method at a time, each into its own matrix.
                CFlujoElemental flujo = new CFlujoElemental(el.GetDataset(), r, el);
                for (byte i = 0; i < PasoCalculo.NumMetodos; i++)
                {
                    CResultado r_p = new CResultado();
                    flujo.CalcularImpactos(ref r_p, (Metodos)i);
                    if (!el.EstaAgregado())
                    {
                        // Example: allocation 50 and 3 repetitions give 0.5 × 3 = 1.5, applied
                        // only to method i.
                        double asignacion = el.GetDataset().GetValor(el.GetDatosBase().Asignacion, el.GetDatosBase().IdtAsignacion) / 100;
                        asignacion *= el.GetDataset().GetValor(el.GetDatosBase().Repeticiones, el.GetDatosBase().IdtRepeticiones);
                        r_p.MultiplicarPor(asignacion, (Metodos)i);
                    }
                    else
                    {// SI ES AGREGADO (Región, País, etc.)
                        // Aggregated elements skip allocation and repetitions and use the
                        // aggregate calculation instead.
                        CFlujoAgregado.CalcularFlujoAgregado(ref r_p, el);
                    }
                    r_p.MultiplicarPor(factor);
                    v.res.Sumar(r_p);
                    if (vcalc.GetCancelado()) break;
                }
                // One progress step per elemental flow, not per method.
                vcalc.Añadir();
                if (vcalc.GetCancelado()) return;
            }
        }
        /// <summary>
        /// Same flow as FlujoGeneral for vehicle links, with FactorVehiculo as the scaling step.
        /// </summary>
        void FlujoVehiculo(CElemento el, ref Dictionary<(ulong, TipoFlujo), C_iCFlujo> flujos, double factor)
        {
            foreach (FlujoDataset r in el.GetDatosBase().FlujoDatasetFK)
            {
                if (r.Tipo == TipoSeccion.Vehiculo)
                {
                    List<UPR> row = new List<UPR>();
                    if (r.IdDataset != null)
                    {// SOLO HAY UPR PARA DATASET Y SYTALIA
                        List<DataSetsBase.Fuentes.DatasetUPR> lr = null;
                        if (Globales.Fuentes.GCFuentes.Usuario.Flujos.GetUPR(out lr) == GEnums.ResultadoBDOnline.Error)
                        {
                            vcalc.Cancelar();
                            return;
                        }
                        row = lr.Where(x => x.IdPadre == r.IdDataset.Value).ToList<UPR>();
                    }
                    else if (r.IdSytaLia != null)
                        row = Globales.Fuentes.GCFuentes.SytaLia.GetDS.UPRs.Where(x => x.IdPadre == r.IdSytaLia).ToList<UPR>();

                    if (!CacheEcoinvent(row))
                    {
                        vcalc.Cancelar();
                        return;
                    }

                    foreach (UPR rowUPR in row)
                    {
                        CResultado r_p = new CResultado();
                        FactorFlujoFuente(ref flujos, rowUPR, null, ref r_p);
                        FactorVehiculo(el, ref r_p, r);
                        r_p.MultiplicarPor(factor);
                        flujos.TryGetValue((GetIdPorTipoFlujo(rowUPR), rowUPR.Tipo), out C_iCFlujo v);
                        v?.res.Sumar(r_p);
                        if (vcalc.GetCancelado()) break;
                    }
                    vcalc.Añadir();
                }
                if (vcalc.GetCancelado()) return;
            }
        }
        /// <summary>
        /// Same flow as FlujoGeneral for energy links, with FactorEnergia as the scaling step.
        /// </summary>
        void FlujoEnergia(CElemento el, ref Dictionary<(ulong, TipoFlujo), C_iCFlujo> flujos, double factor)
        {
            foreach (FlujoDataset r in el.GetDatosBase().FlujoDatasetFK)
            {
                if (r.Tipo == TipoSeccion.Energia)
                {
                    List<UPR> row = new List<UPR>();
                    if (r.IdDataset != null)
                    {// SOLO HAY UPR PARA DATASET Y SYTALIA
                        List<DataSetsBase.Fuentes.DatasetUPR> lr = null;
                        if (Globales.Fuentes.GCFuentes.Usuario.Flujos.GetUPR(out lr) == GEnums.ResultadoBDOnline.Error)
                        {
                            vcalc.Cancelar();
                            return;
                        }
                        row = lr.Where(x => x.IdPadre == r.IdDataset.Value).ToList<UPR>();
                    }
                    else if (r.IdSytaLia != null)
                        row = Globales.Fuentes.GCFuentes.SytaLia.GetDS.UPRs.Where(x => x.IdPadre == r.IdSytaLia).ToList<UPR>();

                    if (!CacheEcoinvent(row))
                    {
                        vcalc.Cancelar();
                        return;
                    }

                    foreach (UPR rowUPR in row)
                    {
                        CResultado r_p = new CResultado();
                        FactorFlujoFuente(ref flujos, rowUPR, null, ref r_p);
                        FactorEnergia(el, ref r_p, r);
                        r_p.MultiplicarPor(factor);
                        flujos.TryGetValue((GetIdPorTipoFlujo(rowUPR), rowUPR.Tipo), out C_iCFlujo v);
                        v?.res.Sumar(r_p);
                        if (vcalc.GetCancelado()) break;
                    }
                    vcalc.Añadir();
                }
                if (vcalc.GetCancelado()) return;
            }
        }
        /// <summary>
        /// Expands each Ecoinvent link of the element into its Ecoinvent rows and adds their scaled
        /// impacts. A row lookup failure or a missing license cancels the run.
        /// </summary>
        void FlujoEcoinvent(CElemento el, ref Dictionary<(ulong, TipoFlujo), C_iCFlujo> flujos, double factor)
        {
            foreach (FlujoEcoinvent r in el.GetDatosBase().FlujoEcoinventFK)
            {
                List<DataSetsBase.Ecoinvent.UPR> upr = new List<DataSetsBase.Ecoinvent.UPR>();
                if(!Globales.Fuentes.GCFuentes.Ecoinvent.Flujos.GetUPRs(r.IdEcoinvent, ref upr))
                {
                    vcalc.Cancelar();
                    return;
                }
                // The Ecoinvent ids are wrapped as dataset rows only so CacheEcoinvent can check
                // and load them; elemental rows have no IdFlujo and are skipped there.
                List<UPR> uprf = new List<UPR>();
                foreach (DataSetsBase.Ecoinvent.UPR a in upr)
                {
                    uprf.Add(new DataSetsBase.Fuentes.DatasetUPR { IdEcoinvent = a.IdFlujo });
                }
                if (!CacheEcoinvent(uprf))
                {
                    vcalc.Cancelar();
                    return;
                }

                foreach (DataSetsBase.Ecoinvent.UPR rowUPR in upr)
                {
                    // For aggregated elements, elemental rows whose compound id falls in this
                    // fixed range are left out.
                    if (el.EstaAgregado() && 
                        rowUPR.Tipo == TipoFlujo.Elemental &&
                        rowUPR.IdCompuesto >= 1048580 && rowUPR.IdCompuesto <= 1048585)
                        continue;

                    CResultado r_p = new CResultado();
                    // Passed as an Ecoinvent row, so FactorFlujoFuente uses its erUPR branch.
                    FactorFlujoFuente(ref flujos, null, rowUPR, ref r_p);
                    FactorEcoinvent(el, ref r_p, r);
                    r_p.MultiplicarPor(factor);
                    flujos.TryGetValue((GetIdPorTipoFlujo(rowUPR), rowUPR.Tipo), out C_iCFlujo v);
                    // No null check is needed: the erUPR branch never removes the entry it has
                    // just found or added.
                    v.res.Sumar(r_p);
                    if (vcalc.GetCancelado()) break;
                }
                vcalc.Añadir();
                if (vcalc.GetCancelado()) return;
            }
        }
        /// <summary>
        /// Expands a subenvironment into its referenced life cycle, scaled by the ratio of
        /// functional units. Nothing happens when no life cycle is referenced.
        /// </summary>
        void FlujoSubentorno(CElemento el, ref Dictionary<(ulong, TipoFlujo), C_iCFlujo> flujos, double factor)
        {
            DataSetsBase.ACV.Subentorno sub = el.GetDatosBase().SubentornoFK;
            if (sub.IdEntornoApuntado == null)
                return;

            // Example: subenvironment unit 2 over environment unit 4 gives 0.5; 3 repetitions and
            // 50% allocation give 0.75; a parent factor of 2 gives 1.5.
            double uf_factor = el.GetDataset().GetValor(sub.UFSubentorno, sub.IdtUFSubentorno);
            uf_factor /= el.GetDataset().GetValor(sub.UFEntorno, sub.IdtUFEntorno);
            if (!el.EstaAgregado())
            {
                uf_factor *= el.GetDataset().GetValor(el.GetDatosBase().Repeticiones, el.GetDatosBase().IdtRepeticiones);
                uf_factor *= el.GetDataset().GetValor(el.GetDatosBase().Asignacion, el.GetDatosBase().IdtAsignacion) / 100;
            }

            // Multiplying by the incoming factor lets nested subenvironments compound their scales
            // down the levels.
            uf_factor *= factor;
            // The nested life cycle lives only for this expansion and is disposed once its flows
            // are added.
            using (CCicloVida cv = new CCicloVida())
            {
                cv.AsignarCicloVida(sub.IdEntornoApuntado.Value);
                // Results go into the caller's dictionary, so in per-element mode they count
                // toward the subenvironment element that started the expansion.
                CalcularElementosFlujos(cv, ref flujos, uf_factor);
            }
        }
        #endregion
    }
}
