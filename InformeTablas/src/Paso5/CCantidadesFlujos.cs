/*
 * Builds the flow-quantity table of the report window. On a background task it walks the selected
 * elements of the window's life cycle and sums their flows into a dictionary keyed by flow id and
 * flow type, then turns the entries into rows for the selection grid on the UI thread. Iniciar
 * picks one of two paths from the chk1por1 check box: HIniciarFlujos sums over the whole life
 * cycle and hands one dictionary to FinFlujos, while HIniciarFlujos1a1 flushes the dictionary into
 * rows after each element and lets FinFlujos1a1 add an element-name column. Each section method
 * turns its source rows into a multiplier and passes them to CantidadFlujoFuente, which creates or
 * adds to dictionary entries, and sub-environment elements recurse into
 * CalcularElementosCantidades so multipliers compound down nested life cycles. The progress window
 * vcalc is shared state: the walking loops stop once GetCancelado is true, and read errors or
 * missing licences call Cancelar.
 */
#nullable disable

using BaseElementos;
using BaseElementos.Elementos;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Threading.Tasks;

using System.Threading;

using Globales;
using static Globales.Unidades;
using static Globales.Fuentes;
using GEnums;

using Traductor;
using GMsj;

namespace InformeTablas.Paso5
{
    /// <summary>
    /// Fills the inherited dts rows and adds flow-specific columns to the wnd grid; the walking
    /// code runs off the UI thread and all grid work is queued back through uiContext.
    /// </summary>
    internal class CCantidadesFlujos : CCantidades
    {
        public CCantidadesFlujos(VInforme wnd) : base(wnd)
        {
        }

        /// <summary>
        /// Must be called on the UI thread: it shows a progress window owned by wnd and captures
        /// the current synchronization context as uiContext, which every later completion step uses
        /// to return to the UI thread.
        /// </summary>
        public void Iniciar()
        {
            vcalc = new VCalculando() { Owner = wnd };
            vcalc.Show();

            LimpiarColumnas();

            uiContext = TaskScheduler.FromCurrentSynchronizationContext();

            // The check box picks per-element rows or totals across the life cycle. The
            // OnlyOnFaulted continuation runs ErrorFlujos on the UI thread only when the worker
            // throws; a normal finish is handled by the worker queuing FinFlujos or FinFlujos1a1
            // itself.
            if (wnd.chk1por1.IsChecked.GetValueOrDefault())
            {
                Task.Factory.StartNew(HIniciarFlujos1a1).ContinueWith(ErrorFlujos, CancellationToken.None, TaskContinuationOptions.OnlyOnFaulted, uiContext);
            }
            else
            {
                Task.Factory.StartNew(HIniciarFlujos).ContinueWith(ErrorFlujos, CancellationToken.None, TaskContinuationOptions.OnlyOnFaulted, uiContext);
            }

            // The window stays disabled until FinFlujos, FinFlujos1a1 or ErrorFlujos enables it again.
            wnd.IsEnabled = false;
        }

        /// <summary>
        /// Runs on a pool thread and starts with factor 1 at the top life cycle, so nested
        /// sub-environment quantities are scaled relative to it. The finished dictionary is handed
        /// to FinFlujos through a task on uiContext because FinFlujos touches WPF controls.
        /// </summary>
        private void HIniciarFlujos()
        {
            Dictionary<(ulong, TipoFlujo), CicCFlujo> flujos;

            flujos = [];

            HIniciarContadorFlujos();

            CalcularElementosCantidades(wnd.ACV, ref flujos, 1);

            Task.Factory.StartNew(delegate { FinFlujos(ref flujos); }, CancellationToken.None, TaskCreationOptions.None, uiContext);
        }

        /// <summary>
        /// Turns each accumulated entry into one grid row. On cancellation the dictionary is
        /// emptied first, so no partial totals are added to the grid.
        /// </summary>
        private void FinFlujos(ref Dictionary<(ulong, TipoFlujo), CicCFlujo> flujos)
        {
            if (vcalc.GetCancelado())
            {
                flujos.Clear();
            }

            vcalc.Close();
            vcalc = null;

            foreach (KeyValuePair<(ulong, TipoFlujo), CicCFlujo> pair in flujos)
            {
                Double valor;
                Int16 unidad;
                String txt;

                valor = pair.Value.cantidad;
                unidad = pair.Value.unidad1;
                // CantidadBase and IduCantidadBase keep the raw summed value and its SI unit id;
                // Cantidad and the unit text come from the copies that GetValorNormalizado adjusts
                // by reference.
                GCUnidades.GetValorNormalizado(ref valor, ref unidad);
                txt = GCUnidades.GetNombreUnidad(unidad);
                // A second unit, when present, is appended to the first unit's name with " * "
                // between them.
                if (pair.Value.unidad2.HasValue)
                {
                    txt += " * " + GCUnidades.GetNombreUnidad(pair.Value.unidad2.Value);
                }

                dts.Add(new Modelo
                {
                    Seleccionado = false,
                    Enabled = true,
                    Nombre = pair.Value.nombre,
                    Tipo = pair.Value.ntipo,
                    Metodologia = pair.Value.categoria,
                    CantidadBase = pair.Value.cantidad,
                    IduCantidadBase = pair.Value.unidad1,
                    Cantidad = valor,
                    Unidad = txt,
                    DQR = pair.Value.dqr
                });
            }

            flujos.Clear();

            // Rows are ordered by flow name with string.Compare; a null row or null name compares
            // lowest, so such rows come first.
            dts.Sort(delegate (IModelo_DSSeleccion a, IModelo_DSSeleccion b) { return string.Compare(a?.Nombre, b?.Nombre); });

            DataGridTextColumn col;

            col = new DataGridTextColumn();
            col.Binding = new System.Windows.Data.Binding("Tipo");
            col.Header = UILocal.Cadena<VInforme>("sf142" /*Tipo de flujo*/);
            // The flow-type column goes at grid index 2, bound to Modelo.Tipo.
            wnd.dgSeleccion.Columns.Insert(2, col);

            wnd.dgSeleccion.DataContext = dts;

            AplicarFormato();

            // Re-enables the window that Iniciar disabled.
            wnd.IsEnabled = true;
        }

        /// <summary>
        /// Same section walk as CalcularElementosCantidades with factor 1, but the dictionary is
        /// emptied into rows after every element, so a flow used by three elements yields three
        /// rows, each tagged with its element's name. Sub-environment elements are expanded inline
        /// here rather than in a second pass.
        /// </summary>
        private void HIniciarFlujos1a1()
        {
            Dictionary<(ulong, TipoFlujo), CicCFlujo> flujos;

            flujos = [];

            HIniciarContadorFlujos();

            if (GCFuentes.Usuario.GetDatasetsUsuario(out DataSetsBase.DatasetsUsuario dsu) == ResultadoBDOnline.Error)
            {
                // If the user's datasets cannot be read, FinFlujos1a1 is queued with no rows, so
                // the progress window closes and the window is enabled again.
                Task.Factory.StartNew(FinFlujos1a1, CancellationToken.None, TaskCreationOptions.None, uiContext);
                return;
            }

            // A break on cancellation leaves the loop before the current element's partial sums
            // are flushed; rows already added for earlier elements stay and are shown by
            // FinFlujos1a1, which does not check for cancellation.
            foreach (CElemento r in wnd.ACV.GetElementos())
            {
                if (GetElementoSeleccionado(r) == false)
                {
                    continue;
                }

                // Shows the element being processed in the progress window.
                vcalc.SetTexto(r.GetDatosBase().Nombre);

                if (r.tieneMateriasPrimas)
                {
                    CantidadFlujoGeneral(r, TipoSeccion.MateriaPrima, dsu, ref flujos, 1);
                    if (vcalc.GetCancelado()) break;
                }
                if (r.tieneCombustibles)
                {
                    CantidadFlujoGeneral(r, TipoSeccion.Combustible, dsu, ref flujos, 1);
                    if (vcalc.GetCancelado()) break;
                }
                if (r.tieneAlmacenes)
                {
                    CantidadFlujoAlmacen(r, dsu, ref flujos, 1);
                    if (vcalc.GetCancelado()) break;
                }
                if (r.tieneFlujosElementales)
                {
                    CantidadFlujoFlujoElemental(r, ref flujos, 1);
                    if (vcalc.GetCancelado()) break;
                }
                if (r.tieneTerreno)
                {
                    CantidadFlujoGeneral(r, TipoSeccion.UsoTerreno, dsu, ref flujos, 1);
                    if (vcalc.GetCancelado()) break;
                }
                if (r.tieneVehiculos)
                {
                    CantidadFlujoVehiculo(r, dsu, ref flujos, 1);
                    if (vcalc.GetCancelado()) break;
                }
                if (r.tieneResiduos)
                {
                    CantidadFlujoGeneral(r, TipoSeccion.Residuo, dsu, ref flujos, 1);
                    if (vcalc.GetCancelado()) break;
                }
                if (r.tieneEnergia)
                {
                    CantidadFlujoGeneral(r, TipoSeccion.Energia, dsu, ref flujos, 1);
                    if (vcalc.GetCancelado()) break;
                }
                if (r.tieneProcesos)
                {
                    CantidadFlujoGeneral(r, TipoSeccion.Servicio, dsu, ref flujos, 1);
                    if (vcalc.GetCancelado()) break;
                }
                // Ecoinvent and sub-environment elements are chosen by element type, not by a
                // section flag.
                if (r.GetDatosBase().Tipo == TipoElemento.Ecoinvent)
                {
                    CantidadFlujoEcoinvent(r, ref flujos, 1);
                    if (vcalc.GetCancelado()) break;
                }
                if (r.GetDatosBase().Tipo == TipoElemento.Subentorno)
                {
                    CantidadFlujoSubentorno(r, ref flujos, 1);
                    if (vcalc.GetCancelado()) break;
                }

                foreach (KeyValuePair<(ulong, TipoFlujo), CicCFlujo> pair in flujos)
                {
                    Double valor;
                    Int16 unidad;
                    String txt;

                    valor = pair.Value.cantidad;
                    unidad = pair.Value.unidad1;
                    GCUnidades.GetValorNormalizado(ref valor, ref unidad);
                    txt = GCUnidades.GetNombreUnidad(unidad);
                    if (pair.Value.unidad2.HasValue)
                    {
                        txt += " * " + GCUnidades.GetNombreUnidad(pair.Value.unidad2.Value);
                    }

                    dts.Add(new Modelo
                    {
                        Seleccionado = false,
                        Enabled = true,
                        Nombre = pair.Value.nombre,
                        Tipo = pair.Value.ntipo,
                        NombreElemento = r.GetDatosBase().Nombre,
                        Metodologia = pair.Value.categoria,
                        CantidadBase = pair.Value.cantidad,
                        IduCantidadBase = pair.Value.unidad1,
                        Cantidad = valor,
                        Unidad = txt,
                        DQR = pair.Value.dqr
                    });
                }

                // Clearing here is what keeps sums per element; without it the next element's
                // flows would add onto this one's and be reported again.
                flujos.Clear();
            }

            // Queued on uiContext because only the UI thread may touch the grid and the window.
            Task.Factory.StartNew(FinFlujos1a1, CancellationToken.None, TaskCreationOptions.None, uiContext);
        }

        /// <summary>
        /// Unlike FinFlujos, it inserts two columns: flow type at index 2 and element name at index
        /// 3, the latter bound to Modelo.NombreElemento.
        /// </summary>
        private void FinFlujos1a1()
        {
            vcalc.Close();
            vcalc = null;

            dts.Sort(delegate (IModelo_DSSeleccion a, IModelo_DSSeleccion b) { return string.Compare(a?.Nombre, b?.Nombre); });

            DataGridTextColumn col;

            col = new DataGridTextColumn();
            col.Binding = new System.Windows.Data.Binding("Tipo");
            col.Header = UILocal.Cadena<VInforme>("sf142" /*Tipo de flujo*/);
            wnd.dgSeleccion.Columns.Insert(2, col);

            col = new DataGridTextColumn();
            col.Binding = new System.Windows.Data.Binding("NombreElemento");
            col.Header = UILocal.Cadena<VInforme>("sf279");
            wnd.dgSeleccion.Columns.Insert(3, col);

            wnd.dgSeleccion.DataContext = dts;

            AplicarFormato();

            wnd.IsEnabled = true;
        }

        /// <summary>
        /// Adds the flows of every selected element of cv into flujos, each scaled by factor. If
        /// the user datasets cannot be read it returns with flujos unchanged. Elements are handled
        /// in two passes: direct sections first, then sub-environments, which call back into this
        /// method for the life cycle they point to.
        /// </summary>
        private void CalcularElementosCantidades(CicloVida.CCicloVida cv, ref Dictionary<(ulong, TipoFlujo), CicCFlujo> flujos, double factor)
        {
            if (GCFuentes.Usuario.GetDatasetsUsuario(out DataSetsBase.DatasetsUsuario dsu) == ResultadoBDOnline.Error)
            {
                return;
            }

            foreach (CElemento e in cv.GetElementos())
            {
                if (GetElementoSeleccionado(e) == false)
                {
                    continue;
                }

                vcalc.SetTexto(e.GetDatosBase().Nombre);

                // Each flag gates one section; the check after each call stops the walk as soon as
                // anything cancels, including the section methods themselves on a read error or a
                // missing licence.
                if (e.tieneMateriasPrimas)
                {
                    CantidadFlujoGeneral(e, TipoSeccion.MateriaPrima, dsu, ref flujos, factor);
                    if (vcalc.GetCancelado()) break;
                }
                if (e.tieneCombustibles)
                {
                    CantidadFlujoGeneral(e, TipoSeccion.Combustible, dsu, ref flujos, factor);
                    if (vcalc.GetCancelado()) break;
                }
                if (e.tieneAlmacenes)
                {
                    CantidadFlujoAlmacen(e, dsu, ref flujos, factor);
                    if (vcalc.GetCancelado()) break;
                }
                if (e.tieneFlujosElementales)
                {
                    CantidadFlujoFlujoElemental(e, ref flujos, factor);
                    if (vcalc.GetCancelado()) break;
                }
                if (e.tieneTerreno)
                {
                    CantidadFlujoGeneral(e, TipoSeccion.UsoTerreno, dsu, ref flujos, factor);
                    if (vcalc.GetCancelado()) break;
                }
                if (e.tieneVehiculos)
                {
                    CantidadFlujoVehiculo(e, dsu, ref flujos, factor);
                    if (vcalc.GetCancelado()) break;
                }
                if (e.tieneResiduos)
                {
                    CantidadFlujoGeneral(e, TipoSeccion.Residuo, dsu, ref flujos, factor);
                    if (vcalc.GetCancelado()) break;
                }
                if (e.tieneEnergia)
                {
                    CantidadFlujoGeneral(e, TipoSeccion.Energia, dsu, ref flujos, factor);
                    if (vcalc.GetCancelado()) break;
                }
                if (e.tieneProcesos)
                {
                    CantidadFlujoGeneral(e, TipoSeccion.Servicio, dsu, ref flujos, factor);
                    if (vcalc.GetCancelado()) break;
                }
                if (e.GetDatosBase().Tipo == TipoElemento.Ecoinvent)
                {
                    CantidadFlujoEcoinvent(e, ref flujos, factor);
                    if (vcalc.GetCancelado()) break;
                }
            }

            // The second pass is skipped entirely after a cancellation in the first.
            if (!vcalc.GetCancelado())
            {
                // Los incluidos en lugares fuera de la jerarquía del ciclo de vida son calculados desde el elemento que los incluye.
                foreach (CElemento e in cv.GetElementos())
                {
                    // Only selected sub-environment elements are expanded.
                    if (e.GetDatosBase().Tipo != TipoElemento.Subentorno || !GetElementoSeleccionado(e))
                    {
                        continue;
                    }

                    CantidadFlujoSubentorno(e, ref flujos, factor);
                    if (vcalc.GetCancelado()) return;
                }
            }
        }

        /// <summary>
        /// Busca el flujo elemental en el diccionario, si no existe lo crea
        /// </summary>
        /// <param name="flujos">Diccionario Flujo Elemental-Cantidad de flujo elemental</param>
        private static void CantidadFlujoFuente(ref Dictionary<(ulong, TipoFlujo), CicCFlujo> flujos, DataSetsBase.Fuentes_Comunes.UPR rowUPR, DataSetsBase.Ecoinvent.UPR erUPR, double factor)
        {
            // rowUPR is used when not null, otherwise erUPR. Name, type label, category, first
            // unit and quality are filled only when the entry is created, so the first row seen
            // for a key decides them; later rows only add to cantidad and may set unidad2.
            Boolean nuevo;
            CicCFlujo flujo;

            nuevo = false;
            flujo = null;

            if (rowUPR != null)
            {
                // The key pairs the id from GetIdPorTipoFlujo with the flow type, so one numeric
                // id under two types gives two separate entries.
                if (!flujos.TryGetValue((GetIdPorTipoFlujo(rowUPR), rowUPR.Tipo), out flujo))
                {
                    flujo = new CicCFlujo();
                    flujos.Add((GetIdPorTipoFlujo(rowUPR), rowUPR.Tipo), flujo);
                    nuevo = true;
                }
            }
            else if (erUPR != null)
            {
                if (!flujos.TryGetValue((GetIdPorTipoFlujo(erUPR), erUPR.Tipo), out flujo))
                {
                    flujo = new CicCFlujo();
                    flujos.Add((GetIdPorTipoFlujo(erUPR), erUPR.Tipo), flujo);
                    nuevo = true;
                }
            }

            if (nuevo)
            {
                if (rowUPR != null)
                {
                    // Each branch reads the name from the catalogue matching the flow type; when
                    // the id that branch needs is null, name and type label stay unset.
                    if (rowUPR.Tipo == TipoFlujo.Elemental)
                    {
                        if (rowUPR.IdCompuesto.HasValue)
                        {
                            var compuesto = Globales.FlujosElementales.GCFactores.Tabla[rowUPR.IdCompuesto.Value];
                            flujo.nombre = compuesto.Nombre;
                            flujo.ntipo = UILocal.Cadena<VInforme>("sf36" /*Flujo elemental*/);
                            if (compuesto.Categoria3 != null)
                            {
                                flujo.categoria = compuesto.Categoria3;
                            }
                        }
                    }
                    else if (rowUPR.Tipo == TipoFlujo.Fantasma || rowUPR.Tipo == TipoFlujo.FantasmaSinCaracterizar)
                    {
                        if (rowUPR.IdFantasma.HasValue)
                        {
                            BDFuentes.BDEnMemoria.ELCD.Modelo.Fantasma fantasma = GCFuentes.Fantasmas.GetTabla[rowUPR.IdFantasma.Value];
                            flujo.nombre = fantasma.Nombre;
                            flujo.ntipo = rowUPR.Tipo == TipoFlujo.Fantasma ? ResC.CadenaV("sf326") : ResC.CadenaV("sf327");
                        }
                    }
                    else if (rowUPR.Tipo == TipoFlujo.EcoInvent)
                    {
                        if (rowUPR.IdEcoinvent.HasValue)
                        {
                            flujo.nombre = GCFuentes.Ecoinvent.GetDatos(rowUPR.IdEcoinvent.Value).Nombre;
                            flujo.ntipo = "Ecoinvent v." + GEnums.VersionEcoinvent.GetTxtVersion(rowUPR.IdEcoinvent.Value);
                        }
                    }
                    else if (rowUPR.Tipo == TipoFlujo.DatasetUsuario)
                    {
                        // User datasets are read again here; on a read error or an id that is not
                        // found, name and type label stay unset.
                        if (rowUPR.IdDataset.HasValue && GCFuentes.Usuario.GetDatasetsUsuario(out DataSetsBase.DatasetsUsuario dsu) != ResultadoBDOnline.Error)
                        {
                            dsu.Datasets.TryCogerValor(rowUPR.IdDataset.Value, out DataSetsBase.Fuentes.Dataset row);
                            if (row != null)
                            {
                                flujo.nombre = row.Nombre;
                                // Sections map to the same label keys as the SytaLia branch below;
                                // any other section gives an empty label.
                                flujo.ntipo = row.Seccion switch
                                {
                                    TipoSeccion.Almacen => UILocal.Cadena<VInforme>("sf82" /*Propiedades generales*/),
                                    TipoSeccion.Combustible => UILocal.Cadena<VInforme>("sf64" /*Combustibles*/),
                                    TipoSeccion.Energia => UILocal.Cadena<VInforme>("sf65" /*Energía*/),
                                    TipoSeccion.MateriaPrima => UILocal.Cadena<VInforme>("sf52" /*Materias primas*/),
                                    TipoSeccion.Residuo => UILocal.Cadena<VInforme>("sf66" /*Residuos*/),
                                    TipoSeccion.Servicio => UILocal.Cadena<VInforme>("sf68" /*Procesos de referencia*/),
                                    TipoSeccion.UsoTerreno => UILocal.Cadena<VInforme>("sf72" /*Uso del terreno*/),
                                    TipoSeccion.Vehiculo => UILocal.Cadena<VInforme>("sf74" /*Vehículos y máquinas*/),
                                    _ => "",
                                };
                            }
                        }
                    }
                    else if (rowUPR.Tipo == TipoFlujo.SytaLia)
                    {
                        if (rowUPR.IdSytaLia.HasValue)
                        {
                            BDFuentes.BDEnMemoria.SytaLia.Modelo.Dataset row = GCFuentes.SytaLia.GetDS.Datasets[rowUPR.IdSytaLia.Value];
                            flujo.nombre = row.Nombre;
                            flujo.ntipo = row.Seccion switch
                            {
                                TipoSeccion.Almacen => UILocal.Cadena<VInforme>("sf82" /*Propiedades generales*/),
                                TipoSeccion.Combustible => UILocal.Cadena<VInforme>("sf64" /*Combustibles*/),
                                TipoSeccion.Energia => UILocal.Cadena<VInforme>("sf65" /*Energía*/),
                                TipoSeccion.MateriaPrima => UILocal.Cadena<VInforme>("sf52" /*Materias primas*/),
                                TipoSeccion.Residuo => UILocal.Cadena<VInforme>("sf66" /*Residuos*/),
                                TipoSeccion.Servicio => UILocal.Cadena<VInforme>("sf68" /*Procesos de referencia*/),
                                TipoSeccion.UsoTerreno => UILocal.Cadena<VInforme>("sf72" /*Uso del terreno*/),
                                TipoSeccion.Vehiculo => UILocal.Cadena<VInforme>("sf74" /*Vehículos y máquinas*/),
                                _ => "",
                            };
                        }
                    }
                    // unidad1 holds the SI unit id of the row's unit, matching the SI-converted
                    // value added below.
                    flujo.unidad1 = GCUnidades.GetIdUnidadSI(rowUPR.IduCantidad);
                }
                else if (erUPR != null)
                {
                    if (erUPR.Tipo == TipoFlujo.Elemental)
                    {
                        if (erUPR.IdCompuesto.HasValue)
                        {
                            var compuesto = Globales.FlujosElementales.GCFactores.Tabla[erUPR.IdCompuesto.Value];
                            flujo.nombre = compuesto.Nombre;
                            flujo.ntipo = UILocal.Cadena<VInforme>("sf36" /*Flujo elemental*/);
                            if (compuesto.Categoria3 != null)
                            {
                                flujo.categoria = compuesto.Categoria3;
                            }
                        }
                    }
                    else if (erUPR.IdFlujo.HasValue)
                    {
                        flujo.nombre = GCFuentes.Ecoinvent.GetDatos(erUPR.IdFlujo.Value).Nombre;
                        flujo.ntipo = "Ecoinvent v." + GEnums.VersionEcoinvent.GetTxtVersion(erUPR.IdFlujo.Value);
                    }
                    flujo.unidad1 = GCUnidades.GetIdUnidadSI(erUPR.IdU_Cantidad);
                }

                UInt16 qty;
                // Quality is read as four 3-bit fields at bit offsets 12, 6, 3 and 0, and dqr is
                // their mean. Example: fields 2, 3, 1 and 4 give qty = 2<<12 | 3<<6 | 1<<3 | 4 =
                // 8396, so dqr = (2+3+1+4)/4 = 2.5.
                qty = rowUPR?.Calidad ?? 0;
                if (erUPR != null) qty = erUPR.Calidad;
                flujo.dqr = ((qty >> 12) & 0x7) + ((qty >> 6) & 0x7) + ((qty >> 3) & 0x7) + (qty & 0x7);
                flujo.dqr /= 4.0;
            }

            // The added value is factor times the row quantity passed through ConvertirSI; with a
            // second unit other than -2 it is then divided by ConvertirSI of 1 in that unit.
            // Example: factor 2, converted quantity 5 and a second unit converting 1 to 1000 give
            // 2 * 5 / 1000 = 0.01. A second unit of -2 is recorded but not divided by.
            double valor;
            valor = factor;
            if (rowUPR != null)
            {
                valor *= GCUnidades.ConvertirSI(rowUPR.IduCantidad, rowUPR.Cantidad);
                if (rowUPR.IduCantidad2.HasValue)
                {
                    if (rowUPR.IduCantidad2.Value != -2)
                    {
                        valor /= (GCUnidades.ConvertirSI(rowUPR.IduCantidad2.Value, 1));
                        flujo.unidad2 = rowUPR.IduCantidad2.Value;
                    }
                    else
                    {
                        flujo.unidad2 = -2;
                    }
                }
            }
            else if (erUPR != null)
            {
                valor *= GCUnidades.ConvertirSI(erUPR.IdU_Cantidad, (double)erUPR.Cantidad);
                if (erUPR.IdU_Cantidad2.HasValue)
                {
                    if (erUPR.IdU_Cantidad2.Value != -2)
                    {
                        valor /= (GCUnidades.ConvertirSI(erUPR.IdU_Cantidad2.Value, 1));
                        flujo.unidad2 = erUPR.IdU_Cantidad2.Value;
                    }
                    else
                    {
                        flujo.unidad2 = -2;
                    }
                }
            }

            // Sums across calls, so repeated rows and repeated elements accumulate into one entry.
            flujo.cantidad += valor;
        }

        /// <summary>
        /// Collects each distinct IdEcoinvent in dt, checking the licence for its version the first
        /// time it is seen. At the first unlicensed version it shows a warning and returns false
        /// without loading anything, and callers then cancel the calculation. Otherwise all
        /// collected ids go to one Cargar call before the rows reach CantidadFlujoFuente; a list
        /// without Ecoinvent ids still returns true.
        /// </summary>
        private static bool CacheEcoinvent(List<DataSetsBase.Fuentes_Comunes.UPR> dt)
        {
            List<ulong> list;
            list = [];
            foreach (DataSetsBase.Fuentes_Comunes.UPR rowU in dt)
            {
                if (rowU.IdEcoinvent.HasValue && list.IndexOf(rowU.IdEcoinvent.Value) == -1)
                {
                    if (!GCFuentes.Ecoinvent.TieneEcoinvent(GEnums.VersionEcoinvent.GetVersion(rowU.IdEcoinvent.Value)))
                    {
                        MsgBox.Ver(UILocal.Cadena<VInforme>("This life cycle requires an Ecoinvent license.") + " (v." + GEnums.VersionEcoinvent.GetTxtVersion(rowU.IdEcoinvent.Value) + ")",
                                   "Air.e", MessageBoxButton.OK, MessageBoxImage.Warning);

                        return false;
                    }
                    list.Add(rowU.IdEcoinvent.Value);
                }
            }

            GCFuentes.Ecoinvent.Cargar(list);
            return true;
        }

        /// <summary>
        /// Picks the id field matching the flow type; .Value throws InvalidOperationException if
        /// that field is null. Any other type maps to UInt64.MaxValue, so all rows of such a type
        /// fall into a single dictionary entry.
        /// </summary>
        private static ulong GetIdPorTipoFlujo(DataSetsBase.Fuentes_Comunes.UPR rf)
        {
            return rf.Tipo switch
            {
                TipoFlujo.Elemental => rf.IdCompuesto.Value,
                TipoFlujo.DatasetUsuario => rf.IdDataset.Value,
                TipoFlujo.SytaLia => rf.IdSytaLia.Value,
                TipoFlujo.EcoInvent => rf.IdEcoinvent.Value,
                TipoFlujo.Fantasma => rf.IdFantasma.Value,
                TipoFlujo.FantasmaSinCaracterizar => rf.IdFantasma.Value,
                _ => UInt64.MaxValue,
            };
        }

        /// <summary>
        /// Ecoinvent rows carry only a compound id or a flow id; any other type shares
        /// UInt64.MaxValue as in the overload above.
        /// </summary>
        private static ulong GetIdPorTipoFlujo(DataSetsBase.Ecoinvent.UPR ef)
        {
            return ef.Tipo switch
            {
                TipoFlujo.Elemental => ef.IdCompuesto.Value,
                TipoFlujo.EcoInvent => ef.IdFlujo.Value,
                _ => UInt64.MaxValue,
            };
        }

        /// <summary>
        /// Adds the two properties bound by the extra grid columns; NombreElemento stays null in
        /// whole-life-cycle mode.
        /// </summary>
        private class Modelo : Modelo_DSSeleccion
        {
            public String Tipo { get; set; }
            public String NombreElemento { get; set; }
        }

        #region Calcular flujos

        /// <summary>
        /// For each dataset link of the element in the requested section, computes a multiplier
        /// from FactorCFlujoGeneral times factor and adds every child row of the linked dataset
        /// through CantidadFlujoFuente. Child rows come from the user flow table filtered by
        /// IdPadre when the link has IdDataset, else from the SytaLia rows; a link with neither id
        /// adds nothing but still advances the progress.
        /// </summary>
        private void CantidadFlujoGeneral(CElemento el, TipoSeccion seccion,
                                          DataSetsBase.DatasetsUsuario dsu,
                                          ref Dictionary<(ulong, TipoFlujo), CicCFlujo> flujos, double factor)
        {
            List<DataSetsBase.Fuentes.DatasetUPR> dt = null;

            foreach (DataSetsBase.ACV.FlujoDataset r in el.GetDatosBase().FlujoDatasetFK)
            {
                if (r.Tipo == seccion)
                {
                    double cantidad;
                    List<DataSetsBase.Fuentes_Comunes.UPR> dr;

                    cantidad = FactorCFlujoGeneral(el, dsu, r);
                    cantidad *= factor;

                    dr = [];

                    if (r.IdDataset.HasValue)
                    {
                        // A read error is reported by cancelling through vcalc, which every caller
                        // checks, rather than by a return value.
                        if (GCFuentes.Usuario.Flujos.GetUPR(out dt) == ResultadoBDOnline.Error)
                        {
                            vcalc.Cancelar();
                            return;
                        }
                        dr = [.. dt.Where(delegate (DataSetsBase.Fuentes.DatasetUPR x) { return x.IdPadre == r.IdDataset.Value; })];
                    }
                    else if (r.IdSytaLia.HasValue)
                    {
                        dr = [.. GCFuentes.SytaLia.GetDS.UPRs.Where(delegate (BDFuentes.BDEnMemoria.SytaLia.Modelo.DatasetUPR x) { return x.IdPadre == r.IdSytaLia; })];
                    }

                    // Every Ecoinvent id referenced by these rows must be licensed and loaded
                    // before they are added; otherwise the calculation is cancelled.
                    if(!CacheEcoinvent(dr))
                    {
                        vcalc.Cancelar();
                        return;
                    }

                    foreach (DataSetsBase.Fuentes_Comunes.UPR rowUPR in dr)
                    {
                        CantidadFlujoFuente(ref flujos, rowUPR, null, cantidad);

                        if (vcalc.GetCancelado()) break;
                    }
                    // Counts one processed link, even when the row loop stopped on cancellation.
                    vcalc.Añadir();
                }
                if (vcalc.GetCancelado()) return;
            }
        }

        /// <summary>
        /// Same steps as CantidadFlujoGeneral for store links, except the multiplier is negated
        /// when passed on: a link with multiplier 3 and a child row of 2 SI units subtracts 6 from
        /// that flow's total.
        /// </summary>
        private void CantidadFlujoAlmacen(CElemento el,
                                          DataSetsBase.DatasetsUsuario dsu,
                                          ref Dictionary<(ulong, TipoFlujo), CicCFlujo> flujos,
                                          double factor)
        {
            List<DataSetsBase.Fuentes.DatasetUPR> dt = null;

            foreach (DataSetsBase.ACV.FlujoDataset r in el.GetDatosBase().FlujoDatasetFK)
            {
                if (r.Tipo == TipoSeccion.Almacen)
                {
                    double cantidad;
                    List<DataSetsBase.Fuentes_Comunes.UPR> dr;

                    cantidad = FactorCFlujoGeneral(el, dsu, r);
                    cantidad *= factor;                    

                    dr = [];

                    if (r.IdDataset.HasValue)
                    {
                        if (GCFuentes.Usuario.Flujos.GetUPR(out dt) == ResultadoBDOnline.Error)
                        {
                            vcalc.Cancelar();
                            return;
                        }
                        dr = [.. dt.Where(delegate (DataSetsBase.Fuentes.DatasetUPR x) { return x.IdPadre == r.IdDataset.Value; })];
                    }
                    else if (r.IdSytaLia.HasValue)
                    {
                        dr = [.. GCFuentes.SytaLia.GetDS.UPRs.Where(delegate (BDFuentes.BDEnMemoria.SytaLia.Modelo.DatasetUPR x) { return x.IdPadre == r.IdSytaLia; })];
                    }

                    if (!CacheEcoinvent(dr))
                    {
                        vcalc.Cancelar();
                        return;
                    }

                    foreach (DataSetsBase.Fuentes_Comunes.UPR rowUPR in dr)
                    {
                        CantidadFlujoFuente(ref flujos, rowUPR, null, -cantidad);

                        if (vcalc.GetCancelado()) break;
                    }
                    vcalc.Añadir();
                }
                if (vcalc.GetCancelado()) return;
            }
        }

        /// <summary>
        /// Adds the element's own elemental flows directly, without dataset child rows. Entries use
        /// the same (id, Elemental) key as CantidadFlujoFuente, so both sources sum into one row,
        /// and whichever creates the entry first sets its label.
        /// </summary>
        private void CantidadFlujoFlujoElemental(CElemento el,
                                                 ref Dictionary<(ulong, TipoFlujo), CicCFlujo> flujos,
                                                 double factor)
        {
            if (el.GetDatosBase().FlujoElementalFK != null)
            {
                foreach (DataSetsBase.ACV.FlujoElemental r in el.GetDatosBase().FlujoElementalFK)
                {
                    CicCFlujo flujo;
                    if (!flujos.TryGetValue((r.IdFlujoElemental, TipoFlujo.Elemental), out flujo))
                    {
                        flujo = new CicCFlujo();
                        var compuesto = Globales.FlujosElementales.GCFactores.Tabla[r.IdFlujoElemental];
                        flujo.nombre = compuesto.Nombre;
                        flujo.ntipo = UILocal.Cadena<VInforme>("sf81" /*Flujo Elemental*/);
                        if (compuesto.Categoria3 != null)
                        {
                            flujo.categoria = compuesto.Categoria3;
                        }
                        flujos.Add((r.IdFlujoElemental, TipoFlujo.Elemental), flujo);
                    }

                    // The value from GetValor is multiplied by the unit's SI conversion of 1 and
                    // by factor. For an element that is not aggregated it is then scaled by the
                    // row allocation percent, FactorUAaUF, and the element's allocation percent
                    // times repetitions. Example: value 10, conversion 1, factor 1, row allocation
                    // 50, FactorUAaUF 1, element allocation 100 and 3 repetitions give 10 * 0.5 *
                    // 1 * 1 * 3 = 15.
                    double cant;
                    cant = el.GetDataset().GetValor(r.Cantidad, r.IdtCantidad);
                    cant *= GCUnidades.ConvertirSI(r.IduCantidad, 1);
                    cant *= factor;
                    
                    if (!el.EstaAgregado())
                    {
                        cant *= el.GetDataset().GetValor(r.Asignacion, r.IdtAsignacion) / 100.0;
                        cant *= GCUnidades.FactorUAaUF(el.GetDataset(), r);
                    }

                    if (!el.EstaAgregado())
                    {
                        cant *= el.GetDataset().GetValor(el.GetDatosBase().Asignacion, el.GetDatosBase().IdtAsignacion) / 100.0 * el.GetDataset().GetValor(el.GetDatosBase().Repeticiones, el.GetDatosBase().IdtRepeticiones);
                    }
                    else
                    {
                        // Aggregated elements instead pass the value through CFlujoAgregado in
                        // cell [0,0] of a CResultado and read it back from the same cell.
                        BaseElementos.Totales.CResultado res = new BaseElementos.Totales.CResultado();
                        res.Get()[0, 0] = cant;
                        CFlujoAgregado.CalcularFlujoAgregado(ref res, el);
                        cant = res.Get()[0, 0];
                    }

                    flujo.cantidad += cant;

                    // Unlike CantidadFlujoFuente, the unit is reset on every row, so the last
                    // row's unit is the one kept.
                    flujo.unidad1 = GCUnidades.GetIdUnidadSI(r.IduCantidad);

                    // Cancellation is checked both before and after Añadir, so a cancelled run
                    // does not count this row.
                    if (vcalc.GetCancelado()) return;
                    vcalc.Añadir();
                    if (vcalc.GetCancelado()) return;
                }
            }
        }

        /// <summary>
        /// Same steps as CantidadFlujoGeneral for vehicle links, with the multiplier taken from
        /// FactorCVehiculo.
        /// </summary>
        private void CantidadFlujoVehiculo(
            CElemento el, DataSetsBase.DatasetsUsuario dsu,
            ref Dictionary<(ulong, TipoFlujo), CicCFlujo> flujos, double factor)
        {
            List<DataSetsBase.Fuentes.DatasetUPR> dt = null;

            foreach (DataSetsBase.ACV.FlujoDataset r in el.GetDatosBase().FlujoDatasetFK)
            {
                if (r.Tipo == TipoSeccion.Vehiculo)
                {
                    double cantidad;
                    List<DataSetsBase.Fuentes_Comunes.UPR> dr;

                    cantidad = FactorCVehiculo(el, dsu, r);
                    cantidad *= factor;

                    dr = [];

                    if (r.IdDataset.HasValue)
                    {
                        if (GCFuentes.Usuario.Flujos.GetUPR(out dt) == ResultadoBDOnline.Error)
                        {
                            vcalc.Cancelar();
                            return;
                        }
                        dr = [.. dt.Where(delegate (DataSetsBase.Fuentes.DatasetUPR x) { return x.IdPadre == r.IdDataset.Value; })];
                    }
                    else if (r.IdSytaLia.HasValue)
                    {
                        dr = [.. GCFuentes.SytaLia.GetDS.UPRs.Where(delegate (BDFuentes.BDEnMemoria.SytaLia.Modelo.DatasetUPR x) { return x.IdPadre == r.IdSytaLia; })];
                    }

                    if (!CacheEcoinvent(dr))
                    {
                        vcalc.Cancelar();
                        return;
                    }

                    foreach (DataSetsBase.Fuentes_Comunes.UPR rowUPR in dr)
                    {
                        CantidadFlujoFuente(ref flujos, rowUPR, null, cantidad);

                        if (vcalc.GetCancelado()) break;
                    }
                    vcalc.Añadir();
                }
                if (vcalc.GetCancelado()) return;
            }
        }

        /// <summary>
        /// For each Ecoinvent link of the element, reads the linked rows, checks and loads their
        /// Ecoinvent ids, then adds every row scaled by FactorCEcoinvent times factor; a failed
        /// read cancels the calculation.
        /// </summary>
        private void CantidadFlujoEcoinvent(CElemento el, ref Dictionary<(ulong, TipoFlujo), CicCFlujo> flujos, double factor)
        {
            foreach (DataSetsBase.ACV.FlujoEcoinvent r in el.GetDatosBase().FlujoEcoinventFK)
            {
                double cantidad = FactorCEcoinvent(el, r);
                cantidad *= factor;

                List<DataSetsBase.Ecoinvent.UPR> ei = [];
                if (!GCFuentes.Ecoinvent.Flujos.GetUPRs(r.IdEcoinvent, ref ei))
                {
                    vcalc.Cancelar();
                    return;
                }
                
                // Each row's IdFlujo is wrapped in a DatasetUPR to feed CacheEcoinvent; these
                // wrappers are not added to flujos.
                List<DataSetsBase.Fuentes_Comunes.UPR> upr = [];
                foreach (DataSetsBase.Ecoinvent.UPR rowUPR in ei)
                {
                    upr.Add(new DataSetsBase.Fuentes.DatasetUPR { IdEcoinvent = rowUPR.IdFlujo });
                }
                if (!CacheEcoinvent(upr))
                {
                    vcalc.Cancelar();
                    return;
                }

                foreach (DataSetsBase.Ecoinvent.UPR rowUPR in ei)
                {                    
                    if (el.EstaAgregado())
                    {
                        if (rowUPR.Tipo == TipoFlujo.Elemental && rowUPR.IdCompuesto >= 0x100004 && rowUPR.IdCompuesto <= 0x100009) // Recursos agua (100004 - 100009) no se incluyen cuando está agregado.
                        {
                            continue;
                        }
                    }

                    // Passed as erUPR, so the Ecoinvent branches of CantidadFlujoFuente key and
                    // name the entry.
                    CantidadFlujoFuente(ref flujos, null, rowUPR, cantidad);

                    if (vcalc.GetCancelado()) break;
                }
                vcalc.Añadir();
                if (vcalc.GetCancelado()) return;
            }
        }

        /// <summary>
        /// Expands a sub-environment element by recursing into the life cycle it points to. The
        /// multiplier is UFSubentorno / UFEntorno, times repetitions and allocation percent when
        /// not aggregated, times factor. Example: 2 / 4 = 0.5, then 2 repetitions and 50 percent
        /// keep it at 0.5, so with factor 1 every flow of the nested life cycle is halved; deeper
        /// sub-environments multiply again at each level.
        /// </summary>
        private void CantidadFlujoSubentorno(CElemento el, ref Dictionary<(ulong, TipoFlujo), CicCFlujo> flujos, double factor)
        {
            DataSetsBase.ACV.Subentorno sub = el.GetDatosBase().SubentornoFK;

            // A sub-environment that points to no life cycle adds nothing.
            if (!sub.IdEntornoApuntado.HasValue) return;

            double cantidad;

            cantidad = el.GetDataset().GetValor(sub.UFSubentorno, sub.IdtUFSubentorno);
            cantidad /= el.GetDataset().GetValor(sub.UFEntorno, sub.IdtUFEntorno);
            if (!el.EstaAgregado())
            {
                cantidad *= el.GetDataset().GetValor(el.GetDatosBase().Repeticiones, el.GetDatosBase().IdtRepeticiones);
                cantidad *= el.GetDataset().GetValor(el.GetDatosBase().Asignacion, el.GetDatosBase().IdtAsignacion) / 100.0;               
            }
            cantidad *= factor;
            
            // The nested life cycle is loaded into its own CCicloVida and disposed once its flows
            // have been added.
            using (CicloVida.CCicloVida cv = new CicloVida.CCicloVida())
            {
                cv.AsignarCicloVida(sub.IdEntornoApuntado.Value);
                CalcularElementosCantidades(cv, ref flujos, cantidad);
            }
        }

        #endregion
    }
}
