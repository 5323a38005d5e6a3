/*
 * Controls the vehicle section editor. Radio buttons choose between vehicle mode, where a distance
 * is applied to a vehicle dataset, and fuel mode, where a fuel amount is divided by a distance or
 * time unit. Seleccionar copies the selected row into the sheet's controls.
 * GuardarCamposInterfazEnFlujo reads the controls back into a new row, which Recalcular uses for
 * the preview and CogerDatosInterfazParaGuardar uses for saving. RecalcularTotal adds up the
 * impacts of every row and averages their DQR. The base flags mutexFiltro and mutexCalculos are
 * raised during loads and list rebuilds so that change handlers and previews do not act on
 * half-filled controls.
 */
using BaseElementos.Elementos;
using BaseElementos.Totales;
using System.Windows.Controls;
using BDFuentes.BDEnMemoria.SytaLia.Modelo;
using ComplementosInterfaz;
using ComplementosInterfaz.Combos;
using DataSetsBase;
using DataSetsBase.ACV;
using DataSetsBase.Fuentes_Comunes;
using GEnums;
using Globales;
using static Globales.Fuentes;
using InternalUnidades;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using Traductor;

namespace BaseElementos.Vehículos
{
    /// <summary>
    /// Specialises the common section controller for vehicle rows, with CtlVehiculoDS as the row
    /// type held in the list and in tablaDatos.
    /// </summary>
    class CMetodosCtlVehiculo : CtlMetodosComunes<CtlVehiculoDS>
    {
        /// <summary>
        /// The concrete vehicle sheet, kept to reach the controls the base was never given:
        /// distances, duration, fuel, passengers, trips, the mode radio buttons and the sheet's own
        /// filter panel.
        /// </summary>
        readonly CtlVehiculo vctl;

        /// <summary>
        /// The vehicle sheet keeps its quantities (distances, fuel, duration) in its own controls,
        /// so the base gets no quantity, duration or "per" controls.
        /// </summary>
        public CMetodosCtlVehiculo(CElemento elPadre, CtlVehiculo ctl, DataGrid lista,
            ComboBox cbFFuente, ComboBox cbFCategoria, ComboBox cbFUbicacion, Calendar dpFFecha,
            ComboBox cbCalidadFlTe, ComboBox cbCalidadFlG, ComboBox cbCalidadFlT, ComboBox cbCalidadFlI,
            ComboFuenteDataset cbFuente, CtlTotales ctlTotales, CtlTotales ctlTotalesSel,
            TextBox txtNombre, TextBox txtDescripcion, TextBox txtFDescripcion,
            TextBoxNumerico txtPara, TextBoxNumerico txtProporcion, TextBoxNumerico txtCoste,
            ComboUnidad cbUnidadPara, ComboUnidad cbUnidadCoste, CheckBox chkFObsoleto, CheckBox chkInterno,
            Button btGuardar, TextBlock lblPara, GroupBox panSoloLectura, StackPanel spAsignacion)
            : base(elPadre, new ListaObservable<CtlVehiculoDS>(), TipoSeccion.Vehiculo, ctl, lista, cbFFuente, cbFCategoria, cbFUbicacion, dpFFecha,
                cbCalidadFlTe, cbCalidadFlG, cbCalidadFlT, cbCalidadFlI, cbFuente, ctlTotales, ctlTotalesSel,
                txtNombre, txtDescripcion, txtFDescripcion, null, null, txtPara, txtProporcion, txtCoste,
                null, null, null, cbUnidadPara, cbUnidadCoste, chkFObsoleto, new CheckBox(), chkInterno, btGuardar,
                lblPara, panSoloLectura, null, spAsignacion)
        {
            vctl = ctl;
        }

        /// <summary>
        /// Releases the base resources first and then the vehicle-specific numeric boxes. This
        /// happens only on an explicit dispose and only while disposed is still false; the
        /// finalizer path does nothing here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    base.Dispose(true);
                    vctl.txtCantidad.Dispose();
                    vctl.txtDuracion.Dispose();
                    vctl.txtDistanciaIda.Dispose();
                    vctl.txtDistanciaVuelta.Dispose();
                    vctl.txtPasajeros.Dispose();
                    vctl.txtViajes.Dispose();
                }
            }
        }

        #region Seleccion en lista
        /// <summary>
        /// Outside fuel mode the base builds the filter lists. In fuel mode the source, category
        /// and location combos are rebuilt from combustion-section datasets only. Carbon-footprint
        /// datasets are skipped unless the environment enables carbon footprint.
        /// </summary>
        protected override void IniciarFiltros(bool iniciando)
        {
            bool filtroCorregido;

            if (vctl.rbCombustible.IsChecked != true)
            {
                base.IniciarFiltros(iniciando);
                return;
            }
            filtroCorregido = false;
            // Raising mutexFiltro keeps the combos' selection handlers from filtering while their
            // items are cleared and refilled.
            mutexFiltro = true;
            // Se guartdan los elementos que están seleccionados, para poder volverlos a marcar al recargar
            // la listas con las nuevas opciones pertinentes al filtrado aplicado
            string? flFuenteActual = (string?)vctl.ctlFiltrar.cbFFuente.SelectedItem, flCategoriaActual = (string?)vctl.ctlFiltrar.cbFCategoria.SelectedItem, flUbicacionActual = (string?)vctl.ctlFiltrar.cbFUbicacion.SelectedItem;
            // Se limpian las lisas que contienen la información del contenido de las filas que se verán con el filtro aplicado
            vctl.ctlFiltrar.cbFFuente.Items.Clear();
            vctl.ctlFiltrar.cbFUbicacion.Items.Clear();
            vctl.ctlFiltrar.cbFCategoria.Items.Clear();

            // Se recorren todas las filas que con el valor actual de los filtros
            if (GCFuentes.Usuario.GetDatasetsUsuario(out DatasetsUsuario datasets) != ResultadoBDOnline.Error)
            {
                List<ushort> catsUsadas = [];
                foreach (var item in datasets.Datasets)
                {
                    // User datasets that have a second per-unit (IdUnidadPara2 set) are left out
                    // of the fuel filter lists.
                    if (item.Value.IdUnidadPara2 == null && (dsa.Entorno.HuellaDeCarbono || item.Value.Tipo != TipoFuente.HuellaCarbono) && item.Value.Seccion == TipoSeccion.Combustible)
                    {
                        // Category ids are gathered for the category-name lookup after the loop;
                        // the Contains check skips ids already recorded.
                        catsUsadas.AddRange(item.Value.DatasetCategorias_FK.Where(x => !catsUsadas.Contains(x.IdCategoria)).Select(x => x.IdCategoria));
                        if (item.Value.Fuente != null && vctl.ctlFiltrar.cbFFuente.Items.IndexOf(item.Value.Fuente) == -1)
                        {
                            vctl.ctlFiltrar.cbFFuente.Items.Add(item.Value.Fuente);
                        }
                        if (item.Value.Ubicacion != null && vctl.ctlFiltrar.cbFUbicacion.Items.IndexOf(item.Value.Ubicacion) == -1)
                        {
                            vctl.ctlFiltrar.cbFUbicacion.Items.Add(item.Value.Ubicacion);
                        }
                    }
                }
                // Only categories used by at least one matching dataset are offered as filter
                // choices.
                foreach (var item in datasets.Categorias.Where(x => catsUsadas.Contains(x.Key)))
                {
                    vctl.ctlFiltrar.cbFCategoria.Items.Add(item.Value.Nombre);
                }
            }
            {
                List<ushort> catsUsadas = [];
                foreach (var item in GCFuentes.SytaLia.GetDS.Datasets)
                {
                    // Unlike the user loop, this test does not look at IdUnidadPara2, so every
                    // SytaLia fuel dataset contributes sources, locations and categories.
                    if ((dsa.Entorno.HuellaDeCarbono || item.Value.Tipo != TipoFuente.HuellaCarbono) && item.Value.Seccion == TipoSeccion.Combustible)
                    {
                        catsUsadas.AddRange(item.Value.DatasetCategorias_FK.Where(x => !catsUsadas.Contains(x.IdCategoria)).Select(x => x.IdCategoria));
                        if (item.Value.Fuente != null && vctl.ctlFiltrar.cbFFuente.Items.IndexOf(item.Value.Fuente) == -1)
                        {
                            vctl.ctlFiltrar.cbFFuente.Items.Add(item.Value.Fuente);
                        }
                        if (item.Value.Ubicacion != null && vctl.ctlFiltrar.cbFUbicacion.Items.IndexOf(item.Value.Ubicacion) == -1)
                        {
                            vctl.ctlFiltrar.cbFUbicacion.Items.Add(item.Value.Ubicacion);
                        }
                    }
                }
                foreach (var item in GCFuentes.SytaLia.GetDS.Categorias.Where(x => catsUsadas.Contains(x.Key)))
                {
                    // Names already listed by the user pass are not added a second time.
                    if (vctl.ctlFiltrar.cbFCategoria.Items.IndexOf(item.Value.Nombre) == -1)
                    {
                        vctl.ctlFiltrar.cbFCategoria.Items.Add(item.Value.Nombre);
                    }
                }
            }
            // "(All)" is added before sorting, so it is ordered along with the other items, and it
            // serves as the fallback selection below.
            vctl.ctlFiltrar.cbFCategoria.Items.Add(ResC.Cadena("(All)"));
            vctl.ctlFiltrar.cbFFuente.Items.Add(ResC.Cadena("(All)"));
            vctl.ctlFiltrar.cbFUbicacion.Items.Add(ResC.Cadena("(All)"));
            vctl.ctlFiltrar.cbFFuente.Items.SortDescriptions.Clear();
            vctl.ctlFiltrar.cbFCategoria.Items.SortDescriptions.Clear();
            vctl.ctlFiltrar.cbFUbicacion.Items.SortDescriptions.Clear();
            // A sort description with an empty property name orders the items by their own value,
            // here the strings themselves.
            vctl.ctlFiltrar.cbFFuente.Items.SortDescriptions.Add(new("", ListSortDirection.Ascending));
            vctl.ctlFiltrar.cbFUbicacion.Items.SortDescriptions.Add(new("", ListSortDirection.Ascending));
            vctl.ctlFiltrar.cbFCategoria.Items.SortDescriptions.Add(new("", ListSortDirection.Ascending));
            // Earlier selections are restored when they still exist. A source that has gone falls
            // back to "(All)", another value that has gone is still assigned, and filtroCorregido is set so
            // the filter is run again once the lists are rebuilt. During initialisation the filter
            // is not run again.
            if (flFuenteActual != null && vctl.ctlFiltrar.cbFFuente.Items.Contains(flFuenteActual))
            {
                vctl.ctlFiltrar.cbFFuente.SelectedItem = flFuenteActual;
            }
            else
            {
                vctl.ctlFiltrar.cbFFuente.SelectedItem = ResC.Cadena("(All)");
                filtroCorregido = true;
            }
            if (flUbicacionActual != null && vctl.ctlFiltrar.cbFUbicacion.Items.Contains(flUbicacionActual))
            {
                vctl.ctlFiltrar.cbFUbicacion.SelectedItem = flUbicacionActual;
            }
            else
            {
                vctl.ctlFiltrar.cbFUbicacion.SelectedItem = flUbicacionActual ?? ResC.Cadena("(All)");
                filtroCorregido = true;
            }
            if (flCategoriaActual != null && vctl.ctlFiltrar.cbFCategoria.Items.Contains(flCategoriaActual))
            {
                vctl.ctlFiltrar.cbFCategoria.SelectedItem = flCategoriaActual;
            }
            else
            {
                vctl.ctlFiltrar.cbFCategoria.SelectedItem = flCategoriaActual ?? ResC.Cadena("(All)");
                filtroCorregido = true;
            }
            mutexFiltro = false;
            if (filtroCorregido && !iniciando)
            {
                Filtrar(false);
            }
        }

        /// <summary>
        /// Loads the single selected row into the sheet. It clears the filter panel, points the
        /// source combo at the fuel or vehicle section, reloads the stored dataset by id and then
        /// fills the quantity controls for the chosen mode. Because the method is async void, the
        /// awaited load yields to the UI thread before the remaining steps run.
        /// </summary>
        public override async void Seleccionar()
        {
            // Selection changes are ignored while a filter rebuild or load holds mutexFiltro.
            if (!mutexFiltro)
            {
                if (lista.SelectedItems.Count == 1)
                {
                    panSoloLectura.IsEnabled = true;
                    // A row whose VehiculoFK has a CantidadCombustible value is a fuel row; one
                    // without it is a vehicle row.
                    FlujoDataset rds = (FlujoDataset)lista.SelectedItem;

                    mutexFiltro = true;
                    vctl.ctlFiltrar.txtFDescripcion.Text = "";
                    vctl.ctlFiltrar.cbFFuente.SelectedItem = ResC.Cadena("(All)");
                    vctl.ctlFiltrar.cbFUbicacion.SelectedItem = ResC.Cadena("(All)");
                    vctl.ctlFiltrar.cbFCategoria.SelectedItem = ResC.Cadena("(All)");
                    vctl.ctlFiltrar.dpFFecha.SelectedDate = null;
                    chkFObsoleto.IsChecked = false;
                    cbFuente.ResetFiltros();
                    // Cerrar el dropdown si está abierto
                    cbFuente.IsDropDownOpen = false;
                    // When the row points to a SytaLia dataset, that dataset's obsolete flag
                    // decides whether the source list must also include obsolete entries, so an
                    // obsolete stored source can still be reloaded.
                    if (rds.IdSytaLia.HasValue)
                    {
                        chkFObsoleto.IsChecked = GCFuentes.SytaLia.GetDS.Datasets[rds.IdSytaLia.Value].Obsoleto;
                    }

                    // Fuel rows get the combustion section and only datasets without a second
                    // per-unit. The non-obsolete condition is dropped when the stored source is
                    // obsolete.
                    if (rds.VehiculoFK.CantidadCombustible != null)
                    {
                        cbFuente.CambiarSeccion(TipoSeccion.Combustible);
                        if (chkFObsoleto.IsChecked == true)
                        {
                            cbFuente.SetFiltroAdicional(x => x.IdUnidadPara2 == null, "$f6$", null, false);
                        }
                        else
                        {
                            cbFuente.SetFiltroAdicional(x => !x.Obsoleto && x.IdUnidadPara2 == null, "$f5-false$$f6$", null, false);
                        }
                    }
                    else
                    {
                        // For a vehicle row whose stored source is obsolete, no extra filter is
                        // set at all.
                        cbFuente.CambiarSeccion(TipoSeccion.Vehiculo);
                        if (chkFObsoleto.IsChecked != true)
                        {
                            cbFuente.SetFiltroAdicional(x => !x.Obsoleto, "$f5-false$", null, false);
                        }
                    }
                    mutexFiltro = false;

                    // mutexCalculos stays raised until every control is filled, so Recalcular
                    // returns at once on half-loaded values and runs only once at the end.
                    mutexCalculos = true;

                    // CBFuenteSeleccionada then sets the enabled state of the quantity controls to
                    // match the combo's current source.
                    cbFuente.ResetSeleccion();
                    CBFuenteSeleccionada();
                    // Filtro por Id porque por nombre de fuente hay varias que pueden coincidir en nombre y no queremos calcular el indice sino coger directamente el que queremos que es el guardado pues es el que nos da el resultado que queremos
                    if (rds.IdDataset != null || rds.IdSytaLia != null)
                    {
                        mutexFiltro = true;
                        // IdDataset, the user store, takes precedence over IdSytaLia. The type
                        // argument tells the combo which store the id belongs to.
                        if (rds.IdDataset != null)
                        {
                            await cbFuente.CargarAsync(rds.IdDataset.Value, typeof(DataSetsBase.Fuentes.Dataset));
                        }
                        else
                        {
                            await cbFuente.CargarAsync(rds.IdSytaLia!.Value, typeof(Dataset));
                        }
                        mutexFiltro = false;
                    }
                    else
                    {
                        // A row with no source id leaves the combo text empty.
                        cbFuente.Text = null;
                    }

                    // All quantity boxes are zeroed first, so that values from a previously shown
                    // row do not remain in boxes the current mode does not fill.
                    vctl.txtCantidad.Cargar(0);
                    vctl.txtDuracion.Cargar(0);
                    vctl.txtDistanciaIda.Cargar(0);
                    vctl.txtDistanciaVuelta.Cargar(0);

                    // In vehicle mode the row's single quantity is the outbound distance. The
                    // per-passenger flag is taken from the loaded source's vehicle data, not from
                    // the row.
                    if (rds.VehiculoFK.CantidadCombustible == null)
                    {
                        mutexFiltro = true;
                        // The radio is set with mutexFiltro raised, so any handler that checks the
                        // flag, such as CambiarFuente, returns at once instead of clearing the
                        // source just loaded.
                        vctl.rbVehiculo.IsChecked = true;
                        vctl.chkPasajero.Visibility = Visibility.Collapsed;
                        mutexFiltro = false;
                        vctl.txtDistanciaIda.Cargar(rds.Cantidad, rds.IdtCantidad);
                        vctl.cbDistanciaIda.Cargar(rds.IduCantidad);
                        vctl.chkPasajero.IsChecked = cbFuente.GetIdActual() != null && cbFuente.GetValorActual()!.Vehiculo_FK.PorPasajero;
                        SeleccionarDistancia();
                    }
                    else
                    {
                        mutexFiltro = true;
                        vctl.rbCombustible.IsChecked = true;
                        vctl.chkPasajero.Visibility = Visibility.Visible;
                        mutexFiltro = false;
                        // In fuel mode, CantidadCombustible with IduCombustible is the fuel amount
                        // and Idu2Cantidad is the divisor unit. The row's Cantidad is then either
                        // a duration or an outbound distance, depending on the divisor's unit
                        // type.
                        vctl.txtCantidad.Cargar(rds.VehiculoFK.CantidadCombustible.Value, rds.VehiculoFK.IdtCantidadCombustible);
                        vctl.cbConsumoDividendo.Cargar(rds.VehiculoFK.IduCombustible!.Value);
                        if (rds.Idu2Cantidad.HasValue)
                        {
                            vctl.cbConsumoDivisor.Cargar(rds.Idu2Cantidad.Value);
                        }
                        else
                        {
                            rds.Idu2Cantidad = (short)GEnums.UnidadIndex.km; // 40 = unidad de distancia por defecto - km (en la tabla maestra
                        }
                        // Example: with the divisor in hours, Cantidad goes to the duration box
                        // and passengers are cleared. With the divisor in km, Cantidad goes to the
                        // outbound distance and PorPasajero is read from the row.
                        if (Globales.Unidades.GCUnidades.GetTipoUnidad(rds.Idu2Cantidad.Value) == TipoUnidad.Tiempo)
                        {
                            vctl.txtDuracion.Cargar(rds.Cantidad, rds.IdtCantidad);
                            vctl.cbDuracion.Cargar(rds.IduCantidad);
                            vctl.chkPasajero.IsChecked = false; // Por tiempo no tiene pasajero ni cargas
                        }
                        else
                        {
                            vctl.txtDuracion.Cargar(0);
                            vctl.txtDistanciaIda.Cargar(rds.Cantidad, rds.IdtCantidad);
                            vctl.cbDistanciaIda.Cargar(rds.IduCantidad);
                            vctl.chkPasajero.IsChecked = rds.VehiculoFK.PorPasajero!.Value;
                        }
                        // CambiarDivisor then shows either the duration box or the distance boxes,
                        // to match the divisor unit.
                        CambiarDivisor();
                    }
                    // The return distance is optional in both modes; a null value loads 0.
                    if (rds.Cantidad2 != null)
                    {
                        vctl.txtDistanciaVuelta.Cargar(rds.Cantidad2!.Value, rds.IdtCantidad2);
                        vctl.cbDitanciaVuelta.Cargar(rds.IduCantidad2!.Value);
                    }
                    else
                    {
                        vctl.txtDistanciaVuelta.Cargar(0);
                    }
                    vctl.txtViajes.Cargar(rds.VehiculoFK.Viajes, rds.VehiculoFK.IdtViajes);

                    txtPara.Cargar(rds.CantidadUA, rds.IdtCantidadUA);
                    cbUnidadPara.Cargar(rds.IduCantidadUA);
                    // The checkbox shows the opposite of Interno, and GuardarCamposInterfazEnFlujo
                    // inverts it back, so both sides must change together.
                    chkInterno.IsChecked = !rds.Interno;
                    // Asignacion holds a passenger count when the per-passenger box is checked and
                    // a percentage otherwise. The box that is not used gets its neutral value: 100
                    // % or 0 passengers.
                    if (vctl.chkPasajero.IsChecked == true)
                    {
                        vctl.txtPasajeros.Cargar(rds.Asignacion, rds.IdtAsignacion);
                        txtProporcion.Cargar(100);
                    }
                    else
                    {
                        txtProporcion.Cargar(rds.Asignacion, rds.IdtAsignacion);
                        vctl.txtPasajeros.Cargar(0);
                    }

                    cbCalidadFlI.SelectedIndex = (((int)rds.Calidad >> 12) & 0b111) - 1;
                    cbCalidadFlT.SelectedIndex = (((int)rds.Calidad >> 6) & 0b111) - 1;
                    cbCalidadFlG.SelectedIndex = (((int)rds.Calidad >> 3) & 0b111) - 1;
                    cbCalidadFlTe.SelectedIndex = ((int)rds.Calidad & 0b111) - 1;

                    txtCoste.Cargar(rds.Coste, rds.IdtCoste);
                    cbUnidadCoste.Cargar(rds.IduCoste);

                    mutexCalculos = false;

                    btGuardar.IsEnabled = true;
                    // Recalcular runs only after mutexCalculos is cleared, so the preview reflects
                    // the fully loaded row.
                    Recalcular();
                }
                else
                {
                    // With no row or several rows selected, the read-only panel is disabled and
                    // the boxes get defaults: 1 for the per-unit amount, 100 % allocation, one
                    // trip and zero elsewhere.
                    panSoloLectura.IsEnabled = false;
                    txtPara.Cargar(1);
                    txtProporcion.Cargar(100);
                    txtCoste.Cargar(0);
                    vctl.txtCantidad.Cargar(0);
                    vctl.txtDistanciaIda.Cargar(0);
                    vctl.txtDistanciaVuelta.Cargar(0);
                    vctl.txtViajes.Cargar(1);
                    vctl.txtPasajeros.Cargar(0);
                }
            }
        }
        #endregion

        #region Actualizar Totales
        /// <summary>
        /// Enables the unit combos, quantity boxes and save button only while the combo has a
        /// source. In vehicle mode, outside a load guarded by mutexFiltro, picking a source also
        /// copies its PorPasajero flag to the checkbox.
        /// </summary>
        protected override void CBFuenteSeleccionada()
        {
            if (cbFuente.GetIdActual() == null)
            {
                vctl.cbConsumoDividendo.IsEnabled = false;
                vctl.cbConsumoDivisor.IsEnabled = false;
                vctl.cbDuracion.IsEnabled = false;
                vctl.cbDistanciaIda.IsEnabled = false;
                vctl.cbDitanciaVuelta.IsEnabled = false;
                btGuardar.IsEnabled = false;
                vctl.txtCantidad.IsEnabled = false;
                vctl.txtDuracion.IsEnabled = false;
                vctl.txtDistanciaIda.IsEnabled = false;
                vctl.txtDistanciaVuelta.IsEnabled = false;
            }
            else
            {
                vctl.cbConsumoDividendo.IsEnabled = true;
                vctl.cbConsumoDivisor.IsEnabled = true;
                vctl.cbDuracion.IsEnabled = true;
                vctl.cbDistanciaIda.IsEnabled = true;
                vctl.cbDitanciaVuelta.IsEnabled = true;
                btGuardar.IsEnabled = true;
                vctl.txtCantidad.IsEnabled = true;
                vctl.txtDuracion.IsEnabled = true;
                vctl.txtDistanciaIda.IsEnabled = true;
                vctl.txtDistanciaVuelta.IsEnabled = true;
                if (!mutexFiltro)
                {
                    if (vctl.rbVehiculo.IsChecked == true)
                    {
                        vctl.chkPasajero.IsChecked = cbFuente.GetValorActual()!.Vehiculo_FK.PorPasajero;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a new row from the controls without touching the listed row. The chosen source's
        /// section decides the layout: a vehicle-section source stores only distances, and any
        /// other source is saved in the fuel layout. With no source selected, esVehiculo stays
        /// true.
        /// </summary>
        private CtlVehiculoDS GuardarCamposInterfazEnFlujo()
        {
            FlujoDataset rds = CtlVehiculoDS.CrearNueva(dsa, TipoSeccion.Vehiculo);

            rds.IdElemento = elPadre.GetDatosBase().Id;
            rds.IdEntorno = elPadre.GetDatosBase().IdEntorno;
            rds.Nombre = txtNombre.Text;
            rds.Descripcion = txtDescripcion.Text;

            rds.VehiculoFK.IdElemento = rds.IdElemento;
            rds.VehiculoFK.IdEntorno = rds.IdEntorno;
            bool esVehiculo = true;
            if (cbFuente.GetIdActual().HasValue)
            {
                // A SytaLia Dataset fills IdSytaLia and any other source fills IdDataset, so only
                // one of the two ids is set.
                FuenteBase maestra = cbFuente.GetValorActual()!;
                if (maestra is Dataset dsSF)
                {
                    rds.IdSytaLia = dsSF.Id;
                    esVehiculo = dsSF.Seccion == TipoSeccion.Vehiculo;
                }
                else
                {
                    rds.IdDataset = maestra.Id;
                    esVehiculo = maestra.Seccion == TipoSeccion.Vehiculo;
                }
            }
            if (esVehiculo)
            {
                // Si el datset seleccionado es de transporte, la cantidad se está guardando en un campo que no es que
                // no es del Vehículo así que ahora hay que guardarla aunque el dataset no sea de Combustible
                vctl.txtDistanciaIda.Guardar(rds, () => rds.Cantidad, () => rds.IdtCantidad);
                rds.IduCantidad = vctl.cbDistanciaIda.ID;
                vctl.txtDistanciaVuelta.Guardar(rds, () => rds.Cantidad2, () => rds.IdtCantidad2);
                rds.IduCantidad2 = vctl.cbDitanciaVuelta.ID;
            }
            else
            {
                // The fuel layout mirrors Seleccionar. The fuel amount and its unit go to
                // VehiculoFK, the divisor unit goes to Idu2Cantidad, and the divisor's unit type
                // decides whether Cantidad holds a duration or the distances.
                vctl.txtCantidad.Guardar(rds.VehiculoFK, () => rds.VehiculoFK.CantidadCombustible, () => rds.VehiculoFK.IdtCantidadCombustible);
                rds.VehiculoFK.IduCombustible = vctl.cbConsumoDividendo.ID;
                rds.Idu2Cantidad = vctl.cbConsumoDivisor.ID;
                if (Globales.Unidades.GCUnidades.GetTipoUnidad(rds.Idu2Cantidad.Value) == TipoUnidad.Tiempo)
                {
                    vctl.txtDuracion.Guardar(rds, () => rds.Cantidad, () => rds.IdtCantidad);
                    rds.IduCantidad = vctl.cbDuracion.ID;
                    // Time-based consumption never counts passengers.
                    rds.VehiculoFK.PorPasajero = false;
                }
                else
                {
                    vctl.txtDistanciaIda.Guardar(rds, () => rds.Cantidad, () => rds.IdtCantidad);
                    rds.IduCantidad = vctl.cbDistanciaIda.ID;
                    vctl.txtDistanciaVuelta.Guardar(rds, () => rds.Cantidad2, () => rds.IdtCantidad2);
                    rds.IduCantidad2 = vctl.cbDitanciaVuelta.ID;
                    rds.VehiculoFK.PorPasajero = vctl.chkPasajero.IsChecked == true;
                }
            }
            // Trips are saved in both layouts.
            vctl.txtViajes.Guardar(rds.VehiculoFK, () => rds.VehiculoFK.Viajes, () => rds.VehiculoFK.IdtViajes);

            txtPara.Guardar(rds, () => rds.CantidadUA, () => rds.IdtCantidadUA);
            rds.IduCantidadUA = cbUnidadPara.ID;
            // Asignacion receives the passenger count or the percentage, matching the way
            // Seleccionar reads it.
            if (vctl.chkPasajero.IsChecked == true)
            {
                vctl.txtPasajeros.Guardar(rds, () => rds.Asignacion, () => rds.IdtAsignacion);
            }
            else
            {
                txtProporcion.Guardar(rds, () => rds.Asignacion, () => rds.IdtAsignacion);
            }
            ((CtlVehiculoDS)rds).ActualizarDataset(null);

            // This is the inverse of the unpacking in Seleccionar: each combo index + 1 is shifted
            // into its 3-bit slot and added. Example: indices Te 2, G 0, T 1 and I 4 give 3 + 8 +
            // 128 + 20480 = 20619. An unselected combo (-1) adds 0.
            rds.Calidad = (uint)((Int64)cbCalidadFlTe.SelectedIndex + 1);
            rds.Calidad += (ushort)((cbCalidadFlG.SelectedIndex + 1) << 3);
            rds.Calidad += (ushort)((cbCalidadFlT.SelectedIndex + 1) << 6);
            rds.Calidad += (ushort)((cbCalidadFlI.SelectedIndex + 1) << 12);

            txtCoste.Guardar(rds, () => rds.Coste, () => rds.IdtCoste);
            rds.IduCoste = cbUnidadCoste.ID;
            rds.Interno = chkInterno.IsChecked != true;

            return (CtlVehiculoDS)rds;
        }
        #endregion

        #region Recálculo de Totales
        /// <summary>
        /// Adds up the impacts of every row in tablaDatos and averages their DQR; for example, rows
        /// with DQR 2, 3 and 4 give 3. Each row is copied first, so clearing an IdDataset that no
        /// longer exists among the user's datasets affects only this calculation. If the user
        /// datasets cannot be read, the totals stay empty and the DQR stays 0.
        /// </summary>
        protected override void RecalcularTotal()
        {
            totales = new();
            double cuenta = 0;
            totalDQR = 0;
            if (GCFuentes.Usuario.GetDatasetsUsuario(out DatasetsUsuario datasets) != ResultadoBDOnline.Error)
            {
                foreach (CtlVehiculoDS item in tablaDatos!)
                {
                    FlujoDataset rds = CtlVehiculoDS.CrearCopia(dsa, item);
                    if (item.IdDataset.HasValue && !datasets.Datasets.ExisteId(item.IdDataset.Value))
                    {
                        rds.IdDataset = null;
                    }
                    CVehiculo flEl = new(dsa, rds, elPadre);
                    flEl.CalcularImpactos(ref totales, ctlTotales.Metodo);
                    totalDQR += flEl.CalcularDQR();
                    cuenta++;
                }
                // Skips the division when the table has no rows.
                if (cuenta != 0)
                {
                    totalDQR /= cuenta;
                }
            }
            ctlTotales.SetTotales(totales, totalDQR, dsa);
            LanzarEvActualizado();
        }

        /// <summary>
        /// Nothing is saved unless a row is selected.
        /// </summary>
        protected override CtlVehiculoDS? CogerDatosInterfazParaGuardar()
        {
            if (lista.SelectedItem == null)
            {
                return null;
            }
            return GuardarCamposInterfazEnFlujo();
        }

        /// <summary>
        /// Copies the vehicle-specific fields and the allocation count from the edited row into the
        /// listed row, then calls the base for the shared fields.
        /// </summary>
        protected override void ActualizarDatosEntradaLista(FlujoDataset rds)
        {
            FlujoDataset guardar = (FlujoDataset)lista.SelectedItem!;
            guardar.VehiculoFK.CantidadCombustible = rds.VehiculoFK.CantidadCombustible;
            guardar.VehiculoFK.IdtCantidadCombustible = rds.VehiculoFK.IdtCantidadCombustible;
            guardar.VehiculoFK.IduCombustible = rds.VehiculoFK.IduCombustible;
            guardar.VehiculoFK.PorPasajero = rds.VehiculoFK.PorPasajero;
            guardar.VehiculoFK.Viajes = rds.VehiculoFK.Viajes;
            guardar.VehiculoFK.IdtViajes = rds.VehiculoFK.IdtViajes;
            ((CtlVehiculoDS)guardar).SetNAsignacion(((ICCtlModeloComunes)rds).nasignacion);
            base.ActualizarDatosEntradaLista(rds);
        }
        #endregion

        /// <summary>
        /// Always appends one slot after the base conditions, even when it stays empty, so the slot
        /// positions are the same in both modes. In fuel mode the slot excludes datasets with a
        /// second per-unit, and its label carries the slot's 1-based position; with five base
        /// conditions, for example, the slot is index 5 and the label is "$f6$".
        /// </summary>
        protected override void GetCondicionesFiltrar(List<(Expression<Func<FuenteBase, bool>>?, string)> filtrosFl)
        {
            base.GetCondicionesFiltrar(filtrosFl);

            filtrosFl.Add((null, null)); // Para poder completarlos en el orden correcto desde aquí o Búsqueda Rápida
            int indiceFlt = filtrosFl.Count - 1;

            if (vctl.rbCombustible.IsChecked == true)
            {
                filtrosFl[indiceFlt] = (x => x.IdUnidadPara2 == null, $"$f{indiceFlt + 1}$");
            }
        }

        #region Calcular Preview
        /// <summary>
        /// Previews only the selected row. The controls are turned into a temporary row, and its
        /// impacts and DQR go to the selection totals. Without a source or a selected row, the
        /// totals are set to zero and the warning is shown. Nothing happens while mutexCalculos is
        /// raised.
        /// </summary>
        public override void Recalcular()
        {
            if (mutexCalculos)
            {
                return;
            }
            CResultado totsel = new();
            double dqr = 0;
            if (cbFuente.GetIdActual().HasValue && lista.SelectedIndex != -1)
            {
                CtlVehiculoDS rds = GuardarCamposInterfazEnFlujo();
                CVehiculo flEl = new(elPadre.GetDataset(), rds, elPadre);
                flEl.CalcularImpactos(ref totsel, ctlTotalesSel.Metodo);
                ctlTotalesSel.SetAdvertencia(false);
                dqr = flEl.CalcularDQR();
            }
            else
            {
                ctlTotalesSel.SetAdvertencia(true);
            }
            ctlTotalesSel.SetTotales(totsel, dqr, dsa);
        }
        #endregion

        #region Operaciones BBDD
        /// <summary>
        /// After the base save succeeds, copies each saved row's Id into its VehiculoFK.Id, both in
        /// the saved element and in tablaDatos. The counter advances only for saved rows that have
        /// vehicle data, pairing the n-th such row with entry n of tablaDatos.
        /// </summary>
        public override bool GuardarDataset(Elemento elemento)
        {
            if (!base.GuardarDataset(elemento))
            {
                return false;
            }
            if (elemento != null)
            {
                int indice = 0;
                foreach (var item in elemento.FlujoDatasetFK)
                {
                    if (item.VehiculoFK != null)
                    {
                        item.VehiculoFK.Id = item.Id;
                        tablaDatos![indice].VehiculoFK.Id = tablaDatos![indice].Id;
                        indice++;
                    }
                }
            }
            return true;
        }
        #endregion

        #region Eventos: Change de SelectedPropertyChange de los Dataset seleccionados
        /// <summary>
        /// Switches the editor between vehicle and fuel mode according to the radio buttons. It
        /// clears the filter panel and points the source combo at the matching section with a
        /// non-obsolete filter, which in fuel mode also requires no second per-unit. It then
        /// empties the chosen source and sets which quantity controls are visible. It returns at
        /// once during a load that holds mutexFiltro.
        /// </summary>
        public void CambiarFuente()
        {
            if (mutexFiltro)
            {
                return;
            }
            mutexFiltro = true;
            vctl.ctlFiltrar.txtFDescripcion.Text = "";
            vctl.ctlFiltrar.cbFFuente.SelectedItem = ResC.Cadena("(All)");
            vctl.ctlFiltrar.cbFUbicacion.SelectedItem = ResC.Cadena("(All)");
            vctl.ctlFiltrar.cbFCategoria.SelectedItem = ResC.Cadena("(All)");
            vctl.ctlFiltrar.dpFFecha.SelectedDate = null;
            chkFObsoleto.IsChecked = false;
            cbFuente.ResetFiltros();
            // Cerrar el dropdown si está abierto
            cbFuente.IsDropDownOpen = false;

            if (vctl.rbCombustible.IsChecked == true)
            {
                cbFuente.CambiarSeccion(TipoSeccion.Combustible);
                cbFuente.SetFiltroAdicional(x => x.Seccion == TipoSeccion.Combustible && !x.Obsoleto && x.IdUnidadPara2 == null, "$c$$f5-false$$f6$", null, false);
            }
            else
            {
                cbFuente.CambiarSeccion(TipoSeccion.Vehiculo);
                cbFuente.SetFiltroAdicional(x => x.Seccion == TipoSeccion.Vehiculo && !x.Obsoleto, "$v$$f5-false$", null, false);
            }
            // Hay que limpiar el valor del combo para que al siguiente querer poner cualquier nombre se muestre el de la lista de disponibles
            cbFuente.Text = null;
            cbFuente.ResetSeleccion();
            CBFuenteSeleccionada();
            mutexFiltro = false;
            if (vctl.rbCombustible.IsChecked == true)
            {
                CambiarDivisor();
            }
            else
            {
                // In vehicle mode the passenger checkbox is hidden and cleared;
                // CBFuenteSeleccionada later takes its value from the chosen source.
                vctl.chkPasajero.Visibility = Visibility.Collapsed;
                vctl.chkPasajero.IsChecked = false;
                SeleccionarDistancia();
            }
        }

        /// <summary>
        /// Shows the duration box and hides and clears the passenger option when the consumption
        /// divisor is a time unit. Otherwise it shows the distance controls and the passenger
        /// checkbox. It does nothing while no divisor unit is selected.
        /// </summary>
        public void CambiarDivisor()
        {
            if (vctl.cbConsumoDivisor.SelectedIndex != -1)
            {
                if (Globales.Unidades.GCUnidades.GetTipoUnidad(vctl.cbConsumoDivisor.ID) == TipoUnidad.Tiempo)
                {
                    vctl.txtDuracion.Visibility = Visibility.Visible;
                    vctl.lblDistanciaIda.Visibility = Visibility.Hidden;
                    vctl.txtDistanciaIda.Visibility = Visibility.Hidden;
                    vctl.cbDistanciaIda.Visibility = Visibility.Hidden;
                    vctl.lblDistanciaVuelta.Visibility = Visibility.Hidden;
                    vctl.txtDistanciaVuelta.Visibility = Visibility.Hidden;
                    vctl.cbDitanciaVuelta.Visibility = Visibility.Hidden;
                    vctl.chkPasajero.IsChecked = false; // Por tiempo no tiene pasajero ni cargas
                    vctl.chkPasajero.Visibility = Visibility.Collapsed;
                }
                else
                {
                    vctl.chkPasajero.Visibility = Visibility.Visible;
                    SeleccionarDistancia();
                }
            }
        }

        /// <summary>
        /// Shows the outbound and return distance controls and hides the duration box; used by
        /// vehicle mode and by distance-based fuel consumption.
        /// </summary>
        void SeleccionarDistancia()
        {
            vctl.txtDuracion.Visibility = Visibility.Hidden;
            vctl.lblDistanciaIda.Visibility = Visibility.Visible;
            vctl.txtDistanciaIda.Visibility = Visibility.Visible;
            vctl.cbDistanciaIda.Visibility = Visibility.Visible;
            vctl.lblDistanciaVuelta.Visibility = Visibility.Visible;
            vctl.txtDistanciaVuelta.Visibility = Visibility.Visible;
            vctl.cbDitanciaVuelta.Visibility = Visibility.Visible;
        }
        #endregion
    }
}
