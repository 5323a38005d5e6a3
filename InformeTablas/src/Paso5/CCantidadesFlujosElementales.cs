/*
 * Builds the table of elemental-flow quantities for the report window. Iniciar shows a progress
 * window, clears the grid columns and starts the calculation on a background task. A finishing
 * method, run on the UI context, then fills the shared dts list, adds columns and re-enables the
 * window. In the summed mode, every selected element's sections become compound quantities summed
 * into one dictionary keyed by id. In the one-by-one mode, that dictionary is turned into rows and
 * emptied after each element, so every row also carries its element's name. Sub-environments
 * recurse into their referenced life cycle with a scaling factor, and every step polls vcalc for
 * cancellation.
 */
using BaseElementos.Elementos;
using BaseElementos.Totales;
using CicloVida;
using DataSetsBase;
using DataSetsBase.ACV;
using DataSetsBase.Fuentes_Comunes;
using static Globales.Unidades;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Controls;
using Traductor;

namespace InformeTablas.Paso5
{
    /// <summary>
    /// Shares wnd, vcalc, uiContext and dts with CCantidades. The worker methods read and update
    /// vcalc from the background task, while the finishing methods write to the window on the UI
    /// context.
    /// </summary>
    internal class CCantidadesFlujosElementales : CCantidades
    {
        //========================================================================================
        public CCantidadesFlujosElementales(VInforme wnd)
        : base(wnd)
        {
        }

        //========================================================================================
        public void Iniciar()
        {
            // Created before the worker starts, because every calculation step calls SetTexto,
            // Añadir or GetCancelado on it.
            vcalc = new VCalculando
            {
                Owner = wnd,
            };
            vcalc.Show();

            LimpiarColumnas();

            // Captured here, on the calling UI thread, so ErrorFlujos and both finishing methods
            // can be scheduled back onto it when they change window controls.
            uiContext = TaskScheduler.FromCurrentSynchronizationContext();

            // GetValueOrDefault treats an indeterminate checkbox (null) as unchecked, which
            // selects the summed mode.
            if (wnd.chk1por1.IsChecked.GetValueOrDefault())
            {
                // The continuation fires only when the worker faults; on success the worker
                // schedules its own finishing method instead.
                Task.Factory.StartNew(HIniciarFlujosElementales1a1).ContinueWith(ErrorFlujos, CancellationToken.None, TaskContinuationOptions.OnlyOnFaulted, uiContext);
            }
            else
            {
                Task.Factory.StartNew(HIniciarFlujosElementales).ContinueWith(ErrorFlujos, CancellationToken.None, TaskContinuationOptions.OnlyOnFaulted, uiContext);
            }

            // The window stays disabled until the matching finishing method, or ErrorFlujos when
            // the worker throws, turns it back on.
            wnd.IsEnabled = false;
        }

        //========================================================================================
        private void HIniciarFlujosElementales()
        {
            // Maps a compound or elemental-flow id to its running total; every section of every
            // selected element adds into this one dictionary.
            Dictionary<ulong, CicCFlujo> flujos = [];
            HIniciarContadorFlujos();
            // The top-level factor is 1, so quantities stay unscaled until a sub-environment
            // multiplies them.
            CalcularElementosCantidades(wnd.ACV, ref flujos, 1);

            // Runs on uiContext because FinFlujosElementales changes the grid and the window; the
            // lambda captures the local dictionary and passes it on.
            Task.Factory.StartNew(() => FinFlujosElementales(ref flujos), CancellationToken.None, TaskCreationOptions.None, uiContext);
        }

        //========================================================================================
        private void FinFlujosElementales(ref Dictionary<ulong, CicCFlujo> flujos)
        {
            // On cancellation the partial totals are discarded, so the grid shows no rows, but the
            // progress window is still closed and the window re-enabled.
            if (vcalc.GetCancelado())
            {
                flujos.Clear();
            }
            vcalc.Close();
            vcalc = null;
            foreach (KeyValuePair<ulong, CicCFlujo> item in flujos)
            {
                double cantidad = item.Value.cantidad;
                short unidad = item.Value.unidad1;
                // Normalizes value and unit together for display only; the raw SI total and its
                // unit id are kept in CantidadBase and IduCantidadBase.
                GCUnidades.GetValorNormalizado(ref cantidad, ref unidad);
                string unidadTotal = GCUnidades.GetNombreUnidad(unidad);
                // A flow with a second unit gets a composite unit label made of both names joined
                // by " * ".
                if (item.Value.unidad2 != null)
                {
                    unidadTotal += " * " + GCUnidades.GetNombreUnidad(item.Value.unidad2.Value);
                }
                dts.Add(new Modelo
                {
                    Seleccionado = false,
                    Enabled = true,
                    Nombre = item.Value.nombre,
                    Tipo = item.Value.ntipo,
                    Metodologia = item.Value.categoria,
                    CantidadBase = item.Value.cantidad,
                    IduCantidadBase = item.Value.unidad1,
                    Cantidad = cantidad,
                    Unidad = unidadTotal
                });
            }
            // The totals are already copied into dts, so the dictionary is no longer needed.
            flujos.Clear();
            // Sorts rows by flow name; the null-conditional access lets a null row compare as a
            // null name instead of throwing.
            dts.Sort((a, b) => string.Compare(a?.Nombre, b?.Nombre));


            DataGridTextColumn col = new()
            {
                Binding = new System.Windows.Data.Binding("Tipo"),
                Header = UILocal.Cadena<VInforme>("sf142")
            };

            // Adds the flow-type column at position 2, bound to Modelo.Tipo.
            wnd.dgSeleccion.Columns.Insert(2, col);

            wnd.dgSeleccion.DataContext = dts;
            AplicarFormato();
            wnd.IsEnabled = true;
        }

        //========================================================================================
        private void HIniciarFlujosElementales1a1()
        {
            HIniciarContadorFlujos();
            // Fills dts directly, element by element, so no dictionary has to be passed to the
            // finishing method.
            CalcularElementosCantidades1a1(wnd.ACV);
            _ = Task.Factory.StartNew(FinFlujosElementales1a1, CancellationToken.None, TaskCreationOptions.None, uiContext);
        }

        //========================================================================================
        private void CalcularElementosCantidades1a1(CCicloVida cv)
        {

            // Reused for each element: filled by that element's sections, turned into rows, then
            // cleared.
            Dictionary<ulong, CicCFlujo> flujos = [];
            // If the user datasets cannot be loaded, no element is processed, but
            // HIniciarFlujosElementales1a1 still schedules the finishing method.
            if (Globales.Fuentes.GCFuentes.Usuario.GetDatasetsUsuario(out DatasetsUsuario dsu) == GEnums.ResultadoBDOnline.Error) return;

            foreach (CElemento el in cv.GetElementos())
            {
                if (GetElementoSeleccionado(el))
                {
                    // Shows the element currently being processed in the progress window.
                    vcalc.SetTexto(el.GetDatosBase().Nombre);
                    if (el.tieneMateriasPrimas)
                    {
                        CantidadFlujoElementalGeneral(el, GEnums.TipoSeccion.MateriaPrima, dsu, ref flujos, 1);
                        // Returning on cancellation skips the remaining elements. Rows already
                        // added for earlier elements stay in dts, and FinFlujosElementales1a1
                        // keeps them.
                        if (vcalc.GetCancelado()) return;
                    }
                    if (el.tieneCombustibles)
                    {
                        CantidadFlujoElementalGeneral(el, GEnums.TipoSeccion.Combustible, dsu, ref flujos, 1);
                        if (vcalc.GetCancelado()) return;
                    }
                    if (el.tieneAlmacenes)
                    {
                        CantidadFlujoElementalAlmacen(el, dsu, ref flujos, 1);
                        if (vcalc.GetCancelado()) return;
                    }
                    if (el.tieneFlujosElementales)
                    {
                        CantidadFlujoElementalFlujoElemental(el, ref flujos, 1);
                        if (vcalc.GetCancelado()) return;
                    }
                    if (el.tieneTerreno)
                    {
                        CantidadFlujoElementalGeneral(el, GEnums.TipoSeccion.UsoTerreno, dsu, ref flujos, 1);
                        if (vcalc.GetCancelado()) return;
                    }
                    if (el.tieneVehiculos)
                    {
                        CantidadFlujoElementalVehiculo(el, dsu, ref flujos, 1);
                        if (vcalc.GetCancelado()) return;
                    }
                    if (el.tieneResiduos)
                    {
                        CantidadFlujoElementalGeneral(el, GEnums.TipoSeccion.Residuo, dsu, ref flujos, 1);
                        if (vcalc.GetCancelado()) return;
                    }
                    if (el.tieneEnergia)
                    {
                        CantidadFlujoElementalGeneral(el, GEnums.TipoSeccion.Energia, dsu, ref flujos, 1);
                        if (vcalc.GetCancelado()) return;
                    }
                    if (el.tieneProcesos)
                    {
                        CantidadFlujoElementalGeneral(el, GEnums.TipoSeccion.Servicio, dsu, ref flujos, 1);
                        if (vcalc.GetCancelado()) return;
                    }
                    if (el.GetDatosBase().Tipo == GEnums.TipoElemento.Ecoinvent)
                    {
                        CantidadFlujoElementalEcoinvent(el, ref flujos, 1);
                        if (vcalc.GetCancelado()) return;
                    }
                    // In this mode a sub-environment is handled inline with its own element, so
                    // the flows of its referenced life cycle end up in that element's rows.
                    if (el.GetDatosBase().Tipo == GEnums.TipoElemento.Subentorno)
                    {
                        CantidadFlujoElementalSubentorno(el, ref flujos, 1);
                        if (vcalc.GetCancelado()) return;
                    }
                    foreach (KeyValuePair<ulong, CicCFlujo> item in flujos)
                    {
                        double cantidad = item.Value.cantidad;
                        short unidad = item.Value.unidad1;
                        GCUnidades.GetValorNormalizado(ref cantidad, ref unidad);
                        string unidadTotal = GCUnidades.GetNombreUnidad(unidad);
                        if (item.Value.unidad2 != null)
                        {
                            unidadTotal += " * " + GCUnidades.GetNombreUnidad(item.Value.unidad2.Value);
                        }
                        dts.Add(new Modelo
                        {
                            Seleccionado = false,
                            Enabled = true,
                            Nombre = item.Value.nombre,
                            Tipo = item.Value.ntipo,
                            NombreElemento = el.GetDatosBase().Nombre,
                            Metodologia = item.Value.categoria,
                            CantidadBase = item.Value.cantidad,
                            IduCantidadBase = item.Value.unidad1,
                            Cantidad = cantidad,
                            Unidad = unidadTotal
                        });
                    }
                    // Emptied so the next element's totals start from zero.
                    flujos.Clear();
                }
            }
        }

        //========================================================================================
        private void FinFlujosElementales1a1()
        {
            // Unlike FinFlujosElementales, there is no cancellation check here; whatever rows
            // reached dts are shown.
            vcalc.Close();
            vcalc = null;

            dts.Sort((a, b) => string.Compare(a?.Nombre, b?.Nombre));

            DataGridTextColumn col = new()
            {
                Binding = new System.Windows.Data.Binding("Tipo"),
                Header = UILocal.Cadena<VInforme>("sf142")
            };

            wnd.dgSeleccion.Columns.Insert(2, col);

            col = new()
            {
                Binding = new System.Windows.Data.Binding("NombreElemento"),
                Header = UILocal.Cadena<VInforme>("sf279")
            };

            // Inserted after the type column, so the element name appears at position 3.
            wnd.dgSeleccion.Columns.Insert(3, col);

            wnd.dgSeleccion.DataContext = dts;

            AplicarFormato();

            wnd.IsEnabled = true;
        }

        //========================================================================================
        private void CalcularElementosCantidades(CCicloVida cv, ref Dictionary<ulong, CicCFlujo> flujos, double factor)
        {
            // Without the user datasets, the method returns before adding anything, and the caller
            // continues with whatever the dictionary already holds.
            if (Globales.Fuentes.GCFuentes.Usuario.GetDatasetsUsuario(out DatasetsUsuario dsu) == GEnums.ResultadoBDOnline.Error) return;

            foreach (CElemento el in cv.GetElementos())
            {
                if (GetElementoSeleccionado(el))
                {
                    vcalc.SetTexto(el.GetDatosBase().Nombre);
                    if (el.tieneMateriasPrimas)
                    {
                        CantidadFlujoElementalGeneral(el, GEnums.TipoSeccion.MateriaPrima, dsu, ref flujos, factor);
                        // A break here leaves the whole element loop, not just the current
                        // element, and the check below then skips the sub-environment pass.
                        if (vcalc.GetCancelado()) break;
                    }
                    if (el.tieneCombustibles)
                    {
                        CantidadFlujoElementalGeneral(el, GEnums.TipoSeccion.Combustible, dsu, ref flujos, factor);
                        if (vcalc.GetCancelado()) break;
                    }
                    if (el.tieneAlmacenes)
                    {
                        CantidadFlujoElementalAlmacen(el, dsu, ref flujos, factor);
                        if (vcalc.GetCancelado()) break;
                    }
                    if (el.tieneFlujosElementales)
                    {
                        CantidadFlujoElementalFlujoElemental(el, ref flujos, factor);
                        if (vcalc.GetCancelado()) break;
                    }
                    if (el.tieneTerreno)
                    {
                        CantidadFlujoElementalGeneral(el, GEnums.TipoSeccion.UsoTerreno, dsu, ref flujos, factor);
                        if (vcalc.GetCancelado()) break;
                    }
                    if (el.tieneVehiculos)
                    {
                        CantidadFlujoElementalVehiculo(el, dsu, ref flujos, factor);
                        if (vcalc.GetCancelado()) break;
                    }
                    if (el.tieneResiduos)
                    {
                        CantidadFlujoElementalGeneral(el, GEnums.TipoSeccion.Residuo, dsu, ref flujos, factor);
                        if (vcalc.GetCancelado()) break;
                    }
                    if (el.tieneEnergia)
                    {
                        CantidadFlujoElementalGeneral(el, GEnums.TipoSeccion.Energia, dsu, ref flujos, factor);
                        if (vcalc.GetCancelado()) break;
                    }
                    if (el.tieneProcesos)
                    {
                        CantidadFlujoElementalGeneral(el, GEnums.TipoSeccion.Servicio, dsu, ref flujos, factor);
                        if (vcalc.GetCancelado()) break;
                    }
                    if (el.GetDatosBase().Tipo == GEnums.TipoElemento.Ecoinvent)
                    {
                        CantidadFlujoElementalEcoinvent(el, ref flujos, factor);
                        if (vcalc.GetCancelado()) break;
                    }
                }
            }
            // Sub-environments are handled in a second pass, after all other selected elements.
            // Each one recurses into this method for its own life cycle, which may run both passes
            // again with a smaller factor.
            if (!vcalc.GetCancelado())
            {
                foreach (CElemento el in cv.GetElementos())
                {
                    if (el.GetDatosBase().Tipo == GEnums.TipoElemento.Subentorno && GetElementoSeleccionado(el))
                    {
                        CantidadFlujoElementalSubentorno(el, ref flujos, factor);
                        if (vcalc.GetCancelado()) return;
                    }
                }
            }
        }

        //========================================================================================
        private static void CantidadFlujoElementalFuente(ref Dictionary<ulong, CicCFlujo> flujos, DatasetCompuesto rowfe, double factor)
        {
            // Adds one dataset compound, scaled by factor, to the running total for its compound
            // id; every dataset-based section goes through here.
            bool nuevo = false;
            if (!flujos.TryGetValue(rowfe.IdCompuesto, out CicCFlujo fe))
            {
                fe = new CicCFlujo();
                flujos.Add(rowfe.IdCompuesto, fe);
                nuevo = true;
            }

            if (nuevo)
            {
                // Name, category and unit are filled only when the entry is first created; later
                // additions for the same id only increase cantidad.
                FlujosElementalesDS.Compuesto row = Globales.FlujosElementales.GCFactores.Tabla[rowfe.IdCompuesto];
                fe.nombre = row.Nombre;
                if (row.Categoria3 != null) fe.categoria = row.Categoria3;
                fe.ntipo = UILocal.Cadena<VInforme>("sf81");
                // The entry keeps the SI unit of the first compound row seen for this id, and
                // every later amount is also converted to SI before it is added.
                fe.unidad1 = Globales.Unidades.GCUnidades.GetIdUnidadSI(rowfe.IduCantidad);
            }
            double cantidad = factor;
            // Example: if ConvertirSI returns 0.5 for this row and factor is 4, the entry's total
            // grows by 2.
            cantidad *= GCUnidades.ConvertirSI(rowfe.IduCantidad, rowfe.Cantidad);
            fe.cantidad += cantidad;
        }

        //========================================================================================
        private void CantidadFlujoElementalGeneral(CElemento el, GEnums.TipoSeccion seccion, DataSetsBase.DatasetsUsuario dsu, ref Dictionary<ulong, CicCFlujo> flujos, double factor)
        {
            // Handles every dataset-linked flow of the element whose section type equals seccion;
            // other sections are skipped here.
            foreach (FlujoDataset flu in el.GetDatosBase().FlujoDatasetFK)
            {
                if (flu.Tipo == seccion)
                {
                    // The flow's multiplier comes from FactorCFlujoGeneral in the base class, then
                    // the inherited factor scales it.
                    double cantidad = FactorCFlujoGeneral(el, dsu, flu);
                    cantidad *= factor;
                    List<DatasetCompuesto> lf = [];
                    // User datasets and SytaLia datasets are looked up by different id fields. If
                    // the flow has neither id, the list stays empty and nothing is added, but
                    // progress still advances.
                    if (flu.IdDataset.HasValue)
                    {
                        // The whole user compound list is fetched for each matching flow and then
                        // filtered by dataset id.
                        if (Globales.Fuentes.GCFuentes.Usuario.Flujos.GetCompuestos(out List<DatasetCompuesto> lfs) == GEnums.ResultadoBDOnline.Error)
                        {
                            // Cancelar marks the run as cancelled, so every caller's GetCancelado
                            // check stops the whole calculation, not just this flow.
                            vcalc.Cancelar();
                            return;
                        }
                        // IdDataset takes precedence over IdSytaLia when both are set.
                        lf = [.. lfs.Where(x => x.IdDataset == flu.IdDataset.Value)];
                    }
                    else if (flu.IdSytaLia.HasValue)
                    {
                        lf = [.. Globales.Fuentes.GCFuentes.SytaLia.GetDS.Compuestos.Where(x => x.IdDataset == flu.IdSytaLia)];
                    }
                    foreach (DatasetCompuesto rowfe in lf)
                    {
                        CantidadFlujoElementalFuente(ref flujos, rowfe, cantidad);
                        if (vcalc.GetCancelado()) break;
                    }
                    // Progress advances once for each matching flow, even when it produced no
                    // compounds.
                    vcalc.Añadir();
                }
                // Checked for every flow, matching or not, so a cancellation from a compound loop
                // ends the method.
                if (vcalc.GetCancelado()) return;
            }
        }

        //========================================================================================
        private void CantidadFlujoElementalAlmacen(CElemento el, DataSetsBase.DatasetsUsuario dsu, ref Dictionary<ulong, CicCFlujo> flujos, double factor)
        {
            // The same path as CantidadFlujoElementalGeneral, restricted to storage flows and with
            // the sign of each amount reversed.
            foreach (FlujoDataset flu in el.GetDatosBase().FlujoDatasetFK)
            {
                if (flu.Tipo == GEnums.TipoSeccion.Almacen)
                {
                    double cantidad = FactorCFlujoGeneral(el, dsu, flu);
                    cantidad *= factor;
                    List<DatasetCompuesto> lf = [];
                    if (flu.IdDataset.HasValue)
                    {
                        if (Globales.Fuentes.GCFuentes.Usuario.Flujos.GetCompuestos(out List<DatasetCompuesto> lfs) == GEnums.ResultadoBDOnline.Error)
                        {
                            vcalc.Cancelar();
                            return;
                        }
                        lf = [.. lfs.Where(x => x.IdDataset == flu.IdDataset.Value)];
                    }
                    else if (flu.IdSytaLia.HasValue)
                    {
                        lf = [.. Globales.Fuentes.GCFuentes.SytaLia.GetDS.Compuestos.Where(x => x.IdDataset == flu.IdSytaLia)];
                    }
                    foreach (DatasetCompuesto rowfe in lf)
                    {
                        // The amount is passed negated, so storage lowers totals. Example: a
                        // multiplier of 5 on a compound that converts to 2 in SI adds -10.
                        CantidadFlujoElementalFuente(ref flujos, rowfe, -cantidad);
                        if (vcalc.GetCancelado()) break;
                    }
                    vcalc.Añadir();
                }
                if (vcalc.GetCancelado()) return;
            }
        }

        //========================================================================================
        private void CantidadFlujoElementalFlujoElemental(CElemento el, ref Dictionary<ulong, CicCFlujo> flujos, double factor)
        {
            // With no direct elemental flows there is nothing to add, and progress does not
            // advance.
            if (el.GetDatosBase().FlujoElementalFK == null)
            {
                return;
            }
            foreach (FlujoElemental fe in el.GetDatosBase().FlujoElementalFK)
            {
                // Keyed by the elemental-flow id in the same dictionary as compound ids; both are
                // looked up in GCFactores.Tabla, so equal ids share one total.
                if (!flujos.TryGetValue((ulong)fe.IdFlujoElemental, out CicCFlujo flu))
                {
                    flu = new CicCFlujo();
                    FlujosElementalesDS.Compuesto? compuesto = Globales.FlujosElementales.GCFactores.Tabla[fe.IdFlujoElemental];
                    flu.nombre = compuesto.Nombre;
                    flu.ntipo = UILocal.Cadena<VInforme>("sf81");
                    if (compuesto.Categoria3 != null)
                    {
                        flu.categoria = compuesto.Categoria3;
                    }
                    flujos.Add((ulong)fe.IdFlujoElemental, flu);
                }
                // Example for a non-aggregated element: value 10, SI factor 0.001, factor 2, flow
                // allocation 50, FactorUAaUF 1, element allocation 100, repetitions 3 gives
                // 10×0.001×2×0.5×1×1×3 = 0.03.
                double cantidad = el.GetDataset().GetValor(fe.Cantidad, fe.IdtCantidad);
                // ConvertirSI with a value of 1 yields the unit's SI conversion factor, which then
                // multiplies the dataset value.
                cantidad *= Globales.Unidades.GCUnidades.ConvertirSI(fe.IduCantidad, 1);
                cantidad *= factor;
                if (!el.EstaAgregado())
                {
                    // Flow allocation is a percentage, hence the division by 100.
                    cantidad *= el.GetDataset().GetValor(fe.Asignacion, fe.IdtAsignacion) / 100;
                    cantidad *= Globales.Unidades.GCUnidades.FactorUAaUF(el.GetDataset(), fe);
                }
                if (!el.EstaAgregado())
                {
                    cantidad *= el.GetDataset().GetValor(el.GetDatosBase().Asignacion, el.GetDatosBase().IdtAsignacion) / 100 * el.GetDataset().GetValor(el.GetDatosBase().Repeticiones, el.GetDatosBase().IdtRepeticiones);
                }
                else
                {
                    // For an aggregated element, the amount is placed in cell [0,0] of a
                    // CResultado, passed through CalcularFlujoAgregado, and read back from the
                    // same cell.
                    CResultado r = new();
                    r.Get()[0, 0] = cantidad;
                    CFlujoAgregado.CalcularFlujoAgregado(ref r, el);
                    cantidad = r.Get()[0, 0];
                }
                flu.cantidad += cantidad;
                // Set on every pass, so the entry holds the SI unit of the last flow added for
                // this id.
                flu.unidad1 = Globales.Unidades.GCUnidades.GetIdUnidadSI(fe.IduCantidad);
                if (vcalc.GetCancelado()) return;
                vcalc.Añadir();
                if (vcalc.GetCancelado()) return;
            }
        }

        //========================================================================================
        private void CantidadFlujoElementalVehiculo(CElemento el, DataSetsBase.DatasetsUsuario dsu, ref Dictionary<ulong, CicCFlujo> flujos, double factor)
        {
            foreach (FlujoDataset flu in el.GetDatosBase().FlujoDatasetFK)
            {
                if (flu.Tipo == GEnums.TipoSeccion.Vehiculo)
                {
                    double cantidad = FactorCVehiculo(el, dsu, flu);
                    cantidad *= factor;
                    List<DatasetCompuesto> lf = [];
                    if (flu.IdDataset.HasValue)
                    {
                        if (Globales.Fuentes.GCFuentes.Usuario.Flujos.GetCompuestos(out List<DatasetCompuesto> lfs) == GEnums.ResultadoBDOnline.Error)
                        {
                            vcalc.Cancelar();
                            return;
                        }
                        lf = [.. lfs.Where(x => x.IdDataset == flu.IdDataset.Value)];
                    }
                    else if (flu.IdSytaLia.HasValue)
                    {
                        lf = [.. Globales.Fuentes.GCFuentes.SytaLia.GetDS.Compuestos.Where(x => x.IdDataset == flu.IdSytaLia)];
                    }
                    foreach (DatasetCompuesto rowfe in lf)
                    {
                        CantidadFlujoElementalFuente(ref flujos, rowfe, cantidad);
                        if (vcalc.GetCancelado()) break;
                    }
                    vcalc.Añadir();
                }
                if (vcalc.GetCancelado()) return;
            }
        }

        //========================================================================================
        private void CantidadFlujoElementalEcoinvent(CElemento el, ref Dictionary<ulong, CicCFlujo> flujos, double factor)
        {
            // Each Ecoinvent flow is scaled by FactorCEcoinvent and then spread over the compounds
            // that the Ecoinvent source returns for it.
            foreach (FlujoEcoinvent fe in el.GetDatosBase().FlujoEcoinventFK)
            {
                double cantidad = FactorCEcoinvent(el, fe);
                cantidad *= factor;
                List<DataSetsBase.Ecoinvent.Compuesto> lf = [];
                // A failed lookup cancels the whole run through vcalc, as in the dataset sections.
                if (!Globales.Fuentes.GCFuentes.Ecoinvent.Flujos.GetCompuestos(fe.IdEcoinvent, ref lf))
                {
                    vcalc.Cancelar();
                    return;
                }
                foreach (DataSetsBase.Ecoinvent.Compuesto rowfe in lf)
                {
                    // For aggregated elements, compound ids 1048580 to 1048585 inclusive are
                    // skipped; non-aggregated elements keep every compound.
                    if (!el.EstaAgregado() || (rowfe.IdCompuesto < 1048580 || rowfe.IdCompuesto > 1048585))
                    {
                        // Copies the Ecoinvent compound into a DatasetCompuesto so the shared
                        // CantidadFlujoElementalFuente can accumulate it.
                        DatasetCompuesto dscom = new() { IdCompuesto = rowfe.IdCompuesto, Cantidad = (double)rowfe.Cantidad, IduCantidad = rowfe.IdU_Cantidad };
                        CantidadFlujoElementalFuente(ref flujos, dscom, cantidad);
                        if (vcalc.GetCancelado()) break;
                    }
                }
                vcalc.Añadir();
                if (vcalc.GetCancelado()) return;
            }
        }

        //========================================================================================
        private void CantidadFlujoElementalSubentorno(CElemento el, ref Dictionary<ulong, CicCFlujo> flujos, double factor)
        {
            DataSetsBase.ACV.Subentorno sub = el.GetDatosBase().SubentornoFK;
            // A sub-environment that points to no life cycle adds nothing.
            if (sub.IdEntornoApuntado == null) return;

            // The scale is the sub-environment's functional unit divided by the outer
            // environment's functional unit.
            double cantidad = el.GetDataset().GetValor(sub.UFSubentorno, sub.IdtUFSubentorno);
            cantidad /= el.GetDataset().GetValor(sub.UFEntorno, sub.IdtUFEntorno);

            if (!el.EstaAgregado())
            {
                // Example: UF ratio 2/4 = 0.5, repetitions 3, allocation 50 gives 0.5×3×0.5 =
                // 0.75, and with factor 2 the nested flows are scaled by 1.5.
                cantidad *= el.GetDataset().GetValor(el.GetDatosBase().Repeticiones, el.GetDatosBase().IdtRepeticiones);
                cantidad *= el.GetDataset().GetValor(el.GetDatosBase().Asignacion, el.GetDatosBase().IdtAsignacion) / 100;
            }
            cantidad *= factor;
            using CCicloVida cv = new();
            // Loads the referenced life cycle into a temporary CCicloVida, which the using
            // declaration disposes when this method returns.
            cv.AsignarCicloVida(sub.IdEntornoApuntado.Value);
            // Recurses with the computed scale into the same dictionary, so nested flows merge
            // with the outer totals; nested sub-environments multiply their own scale in turn.
            CalcularElementosCantidades(cv, ref flujos, cantidad);
        }

        //========================================================================================
        private class Modelo : Modelo_DSSeleccion
        {
            /// <summary>
            /// Bound by the flow-type column that both finishing methods insert.
            /// </summary>
            public string Tipo { get; set; }
            /// <summary>
            /// Filled only in the one-by-one mode and shown only by the column that
            /// FinFlujosElementales1a1 inserts.
            /// </summary>
            public string NombreElemento { get; set; }

            public Modelo() : base()
            {
            }
        }
    }
}
