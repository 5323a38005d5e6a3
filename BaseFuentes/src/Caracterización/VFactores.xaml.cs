/*
 * Edits the composition of one source (`fBase`): a list of `UPR` rows, each pointing at an
 * elemental compound, an Ecoinvent record, a SytaLia dataset, a user dataset or a Fantasma entry.
 * On load, `IniciarComposicionAsync` waits for the Ecoinvent combo to finish loading, then
 * `CargarListaComposicion` resolves every stored row into `listaCo`; after that,
 * `IniciarElementales` builds the elemental filter combos and `CargarFuente` prepares the flow
 * editor. Two editors, one for elementals and one for flows, write rows into `listaCo` and hide
 * the LCI tab, so results must be recalculated. Recalculating opens `VCalcularLCI`, which fills
 * `listaEl`, and `CargarFactores` then turns that list into per-impact columns. The shared
 * `iniciandoFiltros` flag stops filters from being applied while combos are being refilled.
 */
using BDFuentes.BDEnMemoria.ELCD.Modelo;
using BDFuentes.BDEnMemoria.SytaLia.Modelo;
using BDFuentes.ModelosFlujos;
using ComplementosInterfaz;
using FlujosElementalesDS;
using Globales;
using static Globales.FlujosElementales;
using static Globales.Fuentes;
using static Globales.Sesion;
using static Globales.Unidades;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace BaseFuentes.Caracterización
{
    /// <summary>
    /// Lógica de creación de flujos
    /// </summary>
    public partial class VFactores : Ventana
    {
        /// <summary>
        /// Debounce for the description filter: each keystroke stops and restarts this timer, so
        /// `AplicarFiltrosFl` runs only after 750 ms without typing, at Input dispatcher priority.
        /// </summary>
        private readonly System.Windows.Threading.DispatcherTimer timerDescripcionFl = new System.Windows.Threading.DispatcherTimer(System.Windows.Threading.DispatcherPriority.Input) { Interval = new TimeSpan(0, 0, 0, 0, 750) };
        /// <summary>
        /// Six fixed filter slots for the elemental combo: 0 holds the CAS text, 1 to 3 the
        /// categories, 4 the country and 5 input/output. A null filter marks an inactive slot.
        /// `AplicarFiltrosEl` ANDs the active slots in index order and concatenates their message
        /// tags.
        /// </summary>
        private readonly (System.Linq.Expressions.Expression<Func<Compuesto, bool>> filtro, string mensaje)[] filtrosEl = new (System.Linq.Expressions.Expression<Func<Compuesto, bool>> filtro, string mensaje)[6] { (null, null), (null, null), (null, null), (null, null), (null, null), (null, null) };

        /// <summary>
        /// Rows of the composition shown in `lsComposicion`. `Guardar` saves this list and
        /// `VCalcularLCI` receives it as input.
        /// </summary>
        private readonly System.Collections.ObjectModel.ObservableCollection<UPR> listaCo = new System.Collections.ObjectModel.ObservableCollection<UPR>();
        /// <summary>
        /// Elementals produced by `VCalcularLCI`. The list is cleared before every calculation and
        /// rendered in `lsElementales` with one column per impact.
        /// </summary>
        private readonly System.Collections.ObjectModel.ObservableCollection<Elemental> listaEl = new System.Collections.ObjectModel.ObservableCollection<Elemental>();

        /// <summary>
        /// Set when a selected elemental's CAS is shown as the hint text in `txtsCAS`. The next
        /// focus on `txtCAS` then empties the box and restores the default hint.
        /// </summary>
        private bool limpiarCAS;
        private readonly DataSetsBase.Fuentes_Comunes.FuenteBase fBase;
        /// <summary>
        /// True when `fBase` is the unqualified `Dataset` type, the same type used for SytaLia
        /// entries in this class. It hides the add and save buttons and clears the composition
        /// context menu.
        /// </summary>
        private readonly bool soloLectura;
        /// <summary>
        /// Number of fixed columns in `lsElementales`. Every column from this index on is an impact
        /// column created by `CargarColumnas` and read back by `ActualizarTotales`.
        /// </summary>
        private const int COLUMNAS_DG_EL = 9;
        /// <summary>
        /// Sentinel compared with `GetPara(true)` in `CambiarFlujo`. When the two are equal,
        /// `pnPara` stays hidden.
        /// </summary>
        private const int SIN_UNIDAD_PARA2 = -10;
        /// <summary>
        /// While true, `AplicarFiltrosEl` and `AplicarFiltrosFl` return at once. Refilling or
        /// resetting combos raises `SelectionChanged` per change, and this flag keeps those events
        /// from each re-running a filter.
        /// </summary>
        private bool iniciandoFiltros;

        public VFactores(DataSetsBase.Fuentes_Comunes.FuenteBase fBase)
        {
            InitializeComponent();

            // Read-only mode only hides editing controls; the composition is still loaded and
            // displayed.
            soloLectura = fBase is Dataset;
            this.fBase = fBase;

            //Secciones
            for (GEnums.TipoSeccion tipo = GEnums.TipoSeccion.Almacen; tipo < GEnums.TipoSeccion.Ecoinvent; tipo++)
            {
                // Fills every section from `Almacen` up to, but not including, `Ecoinvent`. The
                // Ecoinvent entry is added later and only when at least one version is installed.
                // A section with no case in the switch gets a null label.
                cbTipo.AñadirItem(tipo, tipo switch
                {
                    GEnums.TipoSeccion.Almacen => Traductor.UILocal.Cadena<Ventana>("sf82"),
                    GEnums.TipoSeccion.Combustible => Traductor.UILocal.Cadena<Ventana>("sf64"),
                    GEnums.TipoSeccion.Energia => Traductor.UILocal.Cadena<Ventana>("sf65"),
                    GEnums.TipoSeccion.MateriaPrima => Traductor.UILocal.Cadena<Ventana>("sf52"),
                    GEnums.TipoSeccion.Residuo => Traductor.UILocal.Cadena<Ventana>("sf66"),
                    GEnums.TipoSeccion.Servicio => Traductor.UILocal.Cadena<Ventana>("sf68"),
                    GEnums.TipoSeccion.UsoTerreno => Traductor.UILocal.Cadena<Ventana>("sf72"),
                    GEnums.TipoSeccion.Vehiculo => Traductor.UILocal.Cadena<Ventana>("sf74"),
                    _ => null
                });
            }
            // Sorts by the items' `Valor` property, so the displayed order does not follow the
            // enum order. The Ecoinvent item added later is sorted in as well.
            cbTipo.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription("Valor", System.ComponentModel.ListSortDirection.Ascending));

            // For HuellaAmbiental sources the dataset combo is flagged to leave out
            // carbon-footprint entries. `IniciarFiltrosFl` reads the same flag to skip
            // HuellaCarbono datasets when building its filter lists.
            cbFlujoDs.SinHuellaCarbono = fBase.Tipo == GEnums.TipoFuente.HuellaAmbiental;

            // Asterisk note naming unit -2. `CambiarFlujo` shows it only for vehicle datasets
            // marked per passenger.
            lblPasajero.Text = "* " + GCUnidades.GetNombreUnidad((short)-2);

            //Eventos
            timerDescripcionFl.Tick += TimerDescripcionFl_Tick;
        }

        /// <summary>
        /// Order matters here. The composition must load first, and on failure the bracketed error
        /// tag is appended to the warning and the window closes before the elemental combos are
        /// built. `CargarFuente` returns early until `IsLoaded` is true, which is why it is called
        /// here and not in the constructor.
        /// </summary>
        private async void Ventana_Loaded(object sender, RoutedEventArgs e)
        {
            (bool funciona, string error) = await IniciarComposicionAsync();
            if (!funciona)
            {
                GMsj.MsgBox.Ver(Traductor.UILocal.Cadena<Ventana>("Database entry not found.") + " " + error, "Air.e", MessageBoxButton.OK, MessageBoxImage.Warning);
                Close();
                return;
            }

            IniciarElementales();
            CargarFuente();

            // Collapses the elemental section, which `IniciarComposicionAsync` expands when
            // Ecoinvent versions exist.
            gbFlujosEl.IsExpanded = false;
        }

        /// <summary>
        /// Removes the hosted combos from their grid before disposing them. `cbFlujoDs` and
        /// `cbFlujoEco` use null-conditional calls; `cbFlujoEl` is disposed directly.
        /// </summary>
        private void Ventana_Closed(object sender, EventArgs e)
        {
            gridCbFlujo.Children.Clear();
            cbFlujoDs?.Dispose();
            cbFlujoEco?.Dispose();
            cbFlujoEl.Dispose();
        }

        private void FbtCalcular_Click(object sender, RoutedEventArgs e)
        {
            // The calculate button is hidden and the LCI tab shown before the modal calculation
            // runs. If `CargarListaElementales` reports failure, both are restored so the user can
            // retry.
            btCalcular.Visibility = Visibility.Collapsed;

            tbLCI.Visibility = Visibility.Visible;

            bool funciona = CargarListaElementales();
            if (!funciona)
            {
                btCalcular.Visibility = Visibility.Visible;
                tbLCI.Visibility = Visibility.Collapsed;
                return;
            }

            tbLCI.IsSelected = true;
        }

        private void Guardar_Click(object sender, RoutedEventArgs e)
        {
            // `Guardar` also returns true when `fBase` itself was deleted by another user, so in
            // that case the window likewise closes with `DialogResult` true.
            bool funciona = Guardar();
            if (funciona)
            {
                DialogResult = true;
                // `Tag` is set to true alongside `DialogResult` on the same save path.
                Tag = true;
                Close();
            }
        }

        #region Elementales
        private void FcbFlujoEl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            CambiarFlujoElemental();
        }
        private void FtxtCAS_GotFocus(object sender, RoutedEventArgs e)
        {
            // Only after a compound's CAS has been shown as a hint: the box is emptied and the
            // default hint text comes back.
            if (limpiarCAS)
            {
                txtCAS.Text = "";
                txtsCAS.Text = Traductor.UILocal.Cadena<Ventana>("sf3");
            }
        }
        private void FcbCat1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Item 0 is the "(All)" entry, which clears slot 1. Any other index is shifted by one
            // to the enum value, matching the fill order in `IniciarElementales`; index 3, for
            // example, becomes `TipoCategoria1` value 2.
            if ((string)cbCat1.SelectedValue == Traductor.UILocal.Cadena<Ventana>("(All)"))
            {
                filtrosEl[1] = (null, null);
            }
            else
            {
                TipoCategoria1 cat = (TipoCategoria1)(cbCat1.SelectedIndex - 1);
                // The `cat` local is captured by the lambda, so the expression keeps this
                // selection. The "$f1-…$" text becomes part of the combined filter message.
                filtrosEl[1] = (x => x.IdCategoria1 == cat, "$f1-" + cat + "$");
            }
            AplicarFiltrosEl();
        }
        private void FcbCat2_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Same mapping as the first category combo: "(All)" clears slot 2, and otherwise
            // `SelectedIndex - 1` gives the `TipoCategoria2` value.
            if ((string)cbCat2.SelectedValue == Traductor.UILocal.Cadena<Ventana>("(All)"))
            {
                filtrosEl[2] = (null, null);
            }
            else
            {
                TipoCategoria2 cat = (TipoCategoria2)(cbCat2.SelectedIndex - 1);
                filtrosEl[2] = (x => x.IdCategoria2 == cat, "$f2-" + cat + "$");
            }
            AplicarFiltrosEl();
        }
        private void FcbCat3_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Same mapping for slot 3 and `TipoCategoria3`.
            if ((string)cbCat3.SelectedValue == Traductor.UILocal.Cadena<Ventana>("(All)"))
            {
                filtrosEl[3] = (null, null);
            }
            else
            {
                TipoCategoria3 cat = (TipoCategoria3)(cbCat3.SelectedIndex - 1);
                filtrosEl[3] = (x => x.IdCategoria3 == cat, "$f3-" + cat + "$");
            }
            AplicarFiltrosEl();
        }
        private void FcbPais_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Three cases: "(All)" clears slot 4, "(Undefined)" matches compounds whose `Pais` is
            // null, and any other entry matches that exact country string.
            if ((string)cbPais.SelectedValue == Traductor.UILocal.Cadena<Ventana>("(All)"))
            {
                filtrosEl[4] = (null, null);
            }
            else if ((string)cbPais.SelectedValue == Traductor.UILocal.Cadena<Ventana>("(Undefined)"))
            {
                filtrosEl[4] = (x => x.Pais == null, "$f4-null$");
            }
            else
            {
                string pais = (string)cbPais.SelectedValue;
                filtrosEl[4] = (x => x.Pais == pais, "$f4-" + pais + "$");
            }
            AplicarFiltrosEl();
        }
        private void FcbIO_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The non-"(All)" entries are the literal "Input" and "Output" added in
            // `IniciarElementales`, compared as-is against `Io`.
            if ((string)cbIO.SelectedValue == Traductor.UILocal.Cadena<Ventana>("(All)"))
            {
                filtrosEl[5] = (null, null);
            }
            else
            {
                string io = (string)cbIO.SelectedValue;
                filtrosEl[5] = (x => x.Io == io, "$f5-" + io + "$");
            }
            AplicarFiltrosEl();
        }
        private void FtxtCAS_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Empty text restores the hint and clears slot 0. Otherwise the hint is blanked and
            // compounds match when their CAS contains the typed text, compared case-insensitively
            // with the current culture; compounds without a CAS never match.
            if (txtCAS.Text.Length == 0)
            {
                txtsCAS.Text = Traductor.UILocal.Cadena<Ventana>("sf3");
                filtrosEl[0] = (null, null);
            }
            else
            {
                txtsCAS.Text = "";
                string cas = txtCAS.Text;
                filtrosEl[0] = (x => x.CAS != null && x.CAS.Contains(cas, StringComparison.CurrentCultureIgnoreCase), "$f0-" + cas + "$");
            }

            AplicarFiltrosEl();
        }

        private void FbtAñadirEl_Click(object sender, RoutedEventArgs e)
        {
            CrearRowElemental();
        }

        private void FbtGuardarEl_Click(object sender, RoutedEventArgs e)
        {
            ModificarFlujoElemental();
        }
        #endregion

        #region Flujos
        private void FcbTipo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A section change rebuilds the flow combo and all flow filters for the new section.
            CargarFuente();
        }

        private void FcbFlujo_SelectionChanged(object sender, EventArgs e)
        {
            CambiarFlujo();
        }

        private void FtxtDescripcion_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Stop followed by Start resets the interval, so only the last keystroke in a burst
            // counts.
            timerDescripcionFl.Stop();
            timerDescripcionFl.Start();
        }

        private void TimerDescripcionFl_Tick(object sender, EventArgs e)
        {
            // Stopping first makes the tick fire once per pause instead of repeating every 750 ms.
            timerDescripcionFl.Stop();
            AplicarFiltrosFl();
        }

        private void FSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Shared handler for the flow filter combos and the date picker; it ignores changes
            // made while `iniciandoFiltros` is set.
            AplicarFiltrosFl();
        }

        private void CheckBoxObsoleto_UnChecked(object sender, RoutedEventArgs e)
        {
            // When `chkObsoleto` is not checked, `AplicarFiltrosFl` adds the slot that excludes
            // obsolete datasets.
            AplicarFiltrosFl();
        }

        private void FbtAñadir_Click(object sender, RoutedEventArgs e)
        {
            CrearRowFlujo();
        }

        private void FbtGuardar_Click(object sender, RoutedEventArgs e)
        {
            ModificarRowFlujo();
        }
        #endregion

        /// <summary>
        /// Custom sort for the unit column. The first click sorts ascending unless the current
        /// primary sort is already `ListaUnidad` ascending, in which case it flips to descending; a
        /// third click returns to ascending. `Cantidad` is the secondary key in the same direction,
        /// and `Handled` stops the grid's default single-key sort.
        /// </summary>
        private void FlsComposicion_Sorting(object sender, DataGridSortingEventArgs e)
        {
            //Ordenar por unidad
            if (e.Column.SortMemberPath == "ListaUnidad")
            {
                bool asc = true;
                if (lsComposicion.Items.SortDescriptions.Count != 0)
                {
                    if (lsComposicion.Items.SortDescriptions[0].PropertyName == "ListaUnidad")
                    {
                        if (lsComposicion.Items.SortDescriptions[0].Direction == System.ComponentModel.ListSortDirection.Ascending)
                        {
                            asc = false;
                        }
                    }
                }
                lsComposicion.Items.SortDescriptions.Clear();
                lsComposicion.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription("ListaUnidad", asc ? System.ComponentModel.ListSortDirection.Ascending : System.ComponentModel.ListSortDirection.Descending));
                lsComposicion.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription("Cantidad", asc ? System.ComponentModel.ListSortDirection.Ascending : System.ComponentModel.ListSortDirection.Descending));
                e.Column.SortDirection = asc ? System.ComponentModel.ListSortDirection.Ascending : System.ComponentModel.ListSortDirection.Descending;

                e.Handled = true;
            }
        }
        /// <summary>
        /// Same toggling sort, by `ListaUnidad` then `Cantidad`, applied to the elementals grid.
        /// </summary>
        private void FlsElementales_Sorting(object sender, DataGridSortingEventArgs e)
        {
            if (e.Column.SortMemberPath == "ListaUnidad")
            {
                bool asc = true;
                if (lsElementales.Items.SortDescriptions.Count != 0)
                {
                    if (lsElementales.Items.SortDescriptions[0].PropertyName == "ListaUnidad")
                    {
                        if (lsElementales.Items.SortDescriptions[0].Direction == System.ComponentModel.ListSortDirection.Ascending)
                        {
                            asc = false;
                        }
                    }
                }
                lsElementales.Items.SortDescriptions.Clear();
                lsElementales.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription("ListaUnidad", asc ? System.ComponentModel.ListSortDirection.Ascending : System.ComponentModel.ListSortDirection.Descending));
                lsElementales.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription("Cantidad", asc ? System.ComponentModel.ListSortDirection.Ascending : System.ComponentModel.ListSortDirection.Descending));
                e.Column.SortDirection = asc ? System.ComponentModel.ListSortDirection.Ascending : System.ComponentModel.ListSortDirection.Descending;

                e.Handled = true;
            }
        }

        private void FcbMetodos_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The `IsLoaded` guard keeps the selection made during initialization from building
            // columns early. With a valid method, impacts and totals are recomputed for the
            // current `listaEl`.
            if (IsLoaded && cbMetodos.SelectedIndex != -1)
            {
                CargarFactores(cbMetodos.GetMetodo(), listaEl, lsElementales);
            }
        }
        private void FlsComposicion_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only a single selection loads an editor. Elemental rows go to the elemental editor
            // and every other type goes to the flow editor; multi-selection leaves both editors
            // unchanged.
            if (lsComposicion.SelectedItems.Count == 1)
            {
                if (((UPR)lsComposicion.SelectedItems[0]).Tipo == GEnums.TipoFlujo.Elemental)
                {
                    CargarElementalAsync();
                }
                else
                {
                    CargarFlujoAsync();
                }
            }
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Removing rows makes earlier LCI results stale, so the tab is hidden, the calculate
            // button returns and the save button turns red.
            BorrarFlujos();

            tbLCI.Visibility = Visibility.Collapsed;

            btCalcular.Visibility = Visibility.Visible;
            btGuardar.Background = System.Windows.Media.Brushes.Red;
        }

        private void FlsComposicion_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            // The count check covers read-only mode, where `IniciarComposicionAsync` clears the
            // menu. Item 0 is enabled only while at least one row is selected.
            if (lsComposicion.ContextMenu.Items.Count != 0)
            {
                if (lsComposicion.SelectedItems.Count == 0)
                {
                    ((MenuItem)lsComposicion.ContextMenu.Items[0]).IsEnabled = false;
                }
                else
                {
                    ((MenuItem)lsComposicion.ContextMenu.Items[0]).IsEnabled = true;
                }
            }
        }

        /// <summary>
        /// Alterna de forma que siempre hay un expander abierto
        /// </summary>
        private void Expander_Expanded(object sender, RoutedEventArgs e)
        {
            // The other expander is set to the opposite of the sender's state, which keeps one of
            // the two sections open. Nothing happens before the window is loaded.
            if (IsLoaded)
            {
                if (sender == gbFlujos)
                {
                    gbFlujosEl.IsExpanded = !gbFlujos.IsExpanded;
                }
                else
                {
                    gbFlujos.IsExpanded = !gbFlujosEl.IsExpanded;
                }
            }
        }

        #region Iniciar
        private void IniciarElementales()
        {
            // Binds the grid and sorts it by name by default. `CargarColumnas` restores this sort
            // when an impact column that was sorted is removed.
            lsElementales.DataContext = listaEl;
            lsElementales.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription("Nombre", System.ComponentModel.ListSortDirection.Ascending));
            lsElementales.Columns[0].SortDirection = System.ComponentModel.ListSortDirection.Ascending;

            if (soloLectura)
            {
                btAñadirEl.Visibility = Visibility.Hidden;
                btGuardarEl.Visibility = Visibility.Hidden;
            }

            // Fills the filter combos under the guard, so the `SelectionChanged` handlers store
            // their slots without calling `AplicarFiltrosEl` for every added item.
            iniciandoFiltros = true;

            cbCat1.Items.Add(Traductor.UILocal.Cadena<Ventana>("(All)"));
            cbCat2.Items.Add(Traductor.UILocal.Cadena<Ventana>("(All)"));
            cbCat3.Items.Add(Traductor.UILocal.Cadena<Ventana>("(All)"));

            cbPais.Items.Add(Traductor.UILocal.Cadena<Ventana>("(All)"));
            cbPais.Items.Add(Traductor.UILocal.Cadena<Ventana>("(Undefined)"));

            cbIO.Items.Add(Traductor.UILocal.Cadena<Ventana>("(All)"));
            cbIO.Items.Add("Input");
            cbIO.Items.Add("Output");

            // Adds values from 0 up to `_MAX` (exclusive) after "(All)". That order is what makes
            // `SelectedIndex - 1` in the category handlers map back to the enum.
            for (TipoCategoria1 i = 0; i < TipoCategoria1._MAX; i++)
            {
                cbCat1.Items.Add(i.GetNombre());
            }
            for (TipoCategoria2 i = 0; i < TipoCategoria2._MAX; i++)
            {
                cbCat2.Items.Add(i.GetNombre());
            }
            for (TipoCategoria3 i = 0; i < TipoCategoria3._MAX; i++)
            {
                cbCat3.Items.Add(i.GetNombre());
            }

            // Collects every distinct non-null country from `GCFactores.Tabla`. The next line
            // sorts the items themselves, which also moves "(All)" and "(Undefined)", so
            // `CargarElementalAsync` checks which one is at index 0.
            foreach (var com in GCFactores.Tabla)
            {
                if (com.Value.Pais != null && cbPais.Items.IndexOf(com.Value.Pais) == -1)
                {
                    cbPais.Items.Add(com.Value.Pais);
                }
            }

            cbPais.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription("", System.ComponentModel.ListSortDirection.Ascending));

            // Index 1 of the duration unit combo is the year entry, per the inline note.
            cbDurante.SelectedIndex = 1;//Año

            iniciandoFiltros = false;
        }

        /// <summary>
        /// Builds the version list from every Ecoinvent version that is present. If any exists,
        /// adds the Ecoinvent section, selects the last listed version and loads the Ecoinvent
        /// combo with the APOS model and no extra filter. The loading handler is attached before
        /// `SetFiltroAdicional` so the end-of-loading event cannot be missed, and the await resumes
        /// when that handler releases the semaphore. The composition list is loaded afterwards.
        /// </summary>
        private async Task<(bool fun, string error)> IniciarComposicionAsync()
        {
            if (soloLectura)
            {
                btAñadir.Visibility = Visibility.Hidden;
                btGuardarUpr.Visibility = Visibility.Hidden;
                if (lsComposicion.ContextMenu.Items.Count != 0)
                {
                    lsComposicion.ContextMenu.Items.Clear();
                }
            }

            iniciandoFiltros = true;
            foreach (uint v in GEnums.VersionEcoinvent.GetLista())
            {
                if (GCFuentes.Ecoinvent.TieneEcoinvent(v))
                {
                    // Puts the version in the high 32 bits and 1 in the low bits, the same 64-bit
                    // shape as the ids passed to `GetTxtVersion` in `CargarListaComposicion`.
                    cbVersion.AñadirItem(v, "v." + GEnums.VersionEcoinvent.GetTxtVersion(((ulong)v << 32) + 1));
                }
            }
            if (cbVersion.Items.Count > 0)
            {
                cbTipo.AñadirItem(GEnums.TipoSeccion.Ecoinvent, "Ecoinvent");

                // Selecting a version raises events, but `iniciandoFiltros` is still true, so no
                // flow filter runs yet.
                cbVersion.SelectedIndex = cbVersion.Items.Count - 1;

                //Esperar a que termine de cargar
                var fin = new SemaphoreSlim(0);
                void AlCambiarCarga(object? sender, ComplementosInterfaz.Combos.ComboBusquedaBase.CargandoEventArgs e)
                {
                    if (!e.Cargando)
                    {
                        fin.Release();
                    }
                }
                cbFlujoEco.EvCargando += AlCambiarCarga;

                // The explicit version and model start the load whose completion `AlCambiarCarga`
                // waits for.
                cbFlujoEco.SetFiltroAdicional(cbVersion.Get<uint>(), DataSetsBase.Ecoinvent.TipoModelo.APOS, null, null, false);

                //Esperar a que termine de cargar
                await fin.WaitAsync();

                // Detaches the local handler, so later reloads of `cbFlujoEco` do not release the
                // semaphore again.
                cbFlujoEco.EvCargando -= AlCambiarCarga;

                // Expanding the elemental section collapses `gbFlujos` through
                // `Expander_Expanded`. The Ecoinvent combo stays collapsed until that section is
                // chosen in `cbTipo`.
                gbFlujosEl.IsExpanded = true;
                cbFlujoEco.Visibility = Visibility.Collapsed;
            }
            iniciandoFiltros = false;

            bool fun = CargarListaComposicion(out string error);
            return (fun, error);
        }

        /// <summary>
        /// Binds the grid, fetches the user's datasets and takes the rows whose `IdPadre` is
        /// `fBase`. The Ecoinvent cache is preloaded with each distinct Ecoinvent id, and then each
        /// row is copied and given display fields by its type. The first row that cannot be
        /// resolved stops the load with a bracketed tag in `error`; rows added before that point
        /// stay in `listaCo`, but `Ventana_Loaded` then closes the window.
        /// </summary>
        private bool CargarListaComposicion(out string error)
        {
            lsComposicion.DataContext = listaCo;
            lsComposicion.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription("Nombre", System.ComponentModel.ListSortDirection.Ascending));
            lsComposicion.Columns[0].SortDirection = System.ComponentModel.ListSortDirection.Ascending;

            error = "";
            // A failed dataset fetch returns false with `error` left empty, so the warning carries
            // no tag.
            if (GCFuentes.Usuario.GetDatasetsUsuario(out DataSetsBase.DatasetsUsuario? du) == GEnums.ResultadoBDOnline.Error)
            {
                return false;
            }
            // PLINQ without `AsOrdered` does not keep the source order. The grid sorts by name
            // anyway.
            var flujos = du.Flujos.UPRs!.AsParallel().Where(x => x.IdPadre == fBase.Id).ToList();

            //Cache de Ecoinvent
            GCFuentes.Ecoinvent.Cargar(flujos.Where(x => x.Tipo == GEnums.TipoFlujo.EcoInvent && x.IdEcoinvent != null).DistinctBy(x => x.IdEcoinvent).Select(x => x.IdEcoinvent!.Value).ToList());

            foreach (var flujo in flujos)
            {
                var upr = new UPR();
                upr.CopiarDesdeUPR(flujo);
                if (flujo.Tipo == GEnums.TipoFlujo.Elemental)
                {
                    // Elemental rows take their name, CAS, categories (joined with ", "), country
                    // and input/output from the compound table.
                    var com = GCFactores.Tabla[flujo.IdCompuesto!.Value];
                    upr.Nombre = com.Nombre;
                    upr.CAS = com.CAS;
                    upr.Categorias = $"{com.Categoria1}, {com.Categoria2}, {com.Categoria3}";
                    upr.Ubicacion = com.Pais;
                    upr.Io = com.Io;
                }
                else if (flujo.Tipo == GEnums.TipoFlujo.EcoInvent)
                {
                    if (flujo.IdEcoinvent != null)
                    {
                        // A row whose Ecoinvent version is not present stops the load with
                        // "[Ecoinvent v.x]", where the version text comes from the row id.
                        if (!GCFuentes.Ecoinvent.TieneEcoinvent(GEnums.VersionEcoinvent.GetVersion(flujo.IdEcoinvent.Value)))
                        {
                            error = "[Ecoinvent v." + GEnums.VersionEcoinvent.GetTxtVersion(flujo.IdEcoinvent.Value) + "]";
                            return false;
                        }

                        // EN15804 records also require the matching license. Without it, the load
                        // stops with its own tag.
                        var eco = GCFuentes.Ecoinvent.GetDatos(flujo.IdEcoinvent.Value);

                        //No usuario sin licencia ecoinvent EN15804
                        if (eco.Fuente == DataSetsBase.Ecoinvent.TipoModelo.EN15804 && !GCSesion.LicenciaConEcoinventEN15804())
                        {
                            error = "[Ecoinvent EN15804]";
                            return false;
                        }

                        upr.Nombre = eco.Nombre;
                        // The array is indexed by the `TipoModelo` value, so its order must match
                        // that enum. `cbFuente` lists the same four names in the same order for
                        // Ecoinvent, and its index is cast back to `TipoModelo`.
                        upr.Fuente = new string[]
                        {
                            "APOS",
                            "Consequential",
                            "Cut-off",
                            "EN15804"
                        }[(int)eco.Fuente];
                        upr.Categorias = eco.CategoriaNav.Nombre;
                        upr.ProductoReferencia = eco.ProductoReferencia;
                        upr.Ubicacion = eco.UbicacionNav.Nombre;
                        // Produces "start .. end"; a missing date leaves that side empty.
                        upr.Fecha = eco.FechaInicio?.ToShortDateString() + " .. " + eco.FechaFin?.ToShortDateString();
                    }
                }
                else if (flujo.Tipo == GEnums.TipoFlujo.Fantasma || flujo.Tipo == GEnums.TipoFlujo.FantasmaSinCaracterizar)
                {
                    if (flujo.IdFantasma != null)
                    {
                        // Fantasma and FantasmaSinCaracterizar rows only receive a name and a
                        // category.
                        Fantasma fantasma = GCFuentes.Fantasmas.GetTabla[flujo.IdFantasma.Value];
                        upr.Nombre = fantasma.Nombre;
                        upr.Categorias = fantasma.Categoria;
                    }
                }
                else
                {
                    DataSetsBase.Fuentes_Comunes.FuenteBase flujoDs;
                    // A Sytalia or Dataset row without its id cannot be resolved, so the load
                    // fails.
                    if ((flujo.Tipo == GEnums.TipoFlujo.SytaLia && flujo.IdSytaLia == null) || (flujo.Tipo == GEnums.TipoFlujo.DatasetUsuario && flujo.IdDataset == null))
                    {
                        // Both SytaLia and user-dataset rows need their id for the lookups below.
                        error = "[Invalid Id]";
                        return false;
                    }

                    if (flujo.Tipo == GEnums.TipoFlujo.SytaLia)
                    {
                        //Sytalia
                        if (!GCFuentes.SytaLia.GetDS.Datasets.TryGetValue(flujo.IdSytaLia!.Value, out var dsf))
                        {
                            // A SytaLia id missing from the in-memory dictionary stops the load
                            // with "[SytaLia Db]".
                            error = "[SytaLia Db]";
                            return false;
                        }
                        flujoDs = dsf;

                        upr.Nombre = dsf.Nombre;
                        upr.Fuente = dsf.Fuente;
                        upr.Ubicacion = dsf.Ubicacion;
                        // Categories are the names of every category linked through
                        // `DatasetCategorias_FK`, sorted by name and joined with " / ".
                        upr.Categorias = string.Join(" / ", GCFuentes.SytaLia.GetDS.Categorias.Where(x => dsf.DatasetCategorias_FK.Select(y => y.IdCategoria).Contains(x.Key)).OrderBy(x => x.Value.Nombre).Select(x => x.Value.Nombre));
                    }
                    else
                    {
                        //BaseFuentes
                        if (!du.Datasets.ExisteId(flujo.IdDataset!.Value))
                        {
                            // A user dataset absent from `du` was removed elsewhere, so the load
                            // stops with "[Deleted by another user]".
                            error = "[Deleted by another user]";
                            return false;
                        }
                        flujoDs = du.Datasets[flujo.IdDataset!.Value];

                        upr.Nombre = flujoDs.Nombre;
                        upr.Fuente = flujoDs.Fuente;
                        upr.Ubicacion = flujoDs.Ubicacion;
                        upr.Categorias = string.Join(" / ", du.Categorias.Where(x => ((DataSetsBase.Fuentes.Dataset)flujoDs).DatasetCategorias_FK.Select(y => y.IdCategoria).Contains(x.Key)).OrderBy(x => x.Value.Nombre).Select(x => x.Value.Nombre));
                    }

                    // Section and date range are read the same way from either kind of dataset.
                    upr.Seccion = flujoDs.Seccion;
                    upr.Fecha = flujoDs.FechaInicio?.ToShortDateString() + " .. " + flujoDs.FechaFin?.ToShortDateString();
                }

                listaCo.Add(upr);
            }
            return true;
        }

        /// <summary>
        /// Obtiene la lista de elementales en la que se mostrarán los resultados del LCI.
        /// </summary>
        private bool CargarListaElementales()
        {
            // The busy cursor is switched on without awaiting, and it is switched off on both
            // return paths below.
            GCursor.Estado.ActivarAsync(true);

            listaEl.Clear();

            // The calculation dialog reads `listaCo` and fills `listaEl`; `listaEl` is cleared
            // just before.
            var w = new VCalcularLCI(listaCo, listaEl, (DataSetsBase.Fuentes.Dataset)fBase);
            w.Owner = this;

            // On success, impacts are computed for the method currently selected. On failure,
            // `ComprobarEstadoFlujos` returns true only when `fBase` itself has been deleted, and
            // the window then closes.
            if (w.ShowDialog() == true)
            {
                CargarFactores(cbMetodos.GetMetodo(), listaEl, lsElementales);
                GCursor.Estado.DesactivarAsync();
                return true;
            }
            else if (ComprobarEstadoFlujos())
            {
                Close();
            }

            GCursor.Estado.DesactivarAsync();
            return false;
        }

        /// <summary>
        /// Calcula los impactos de cada elemental según el método indicado.
        /// </summary>
        public static void CargarFactores(GEnums.Metodos metodo, System.Collections.ObjectModel.ObservableCollection<Elemental> listaEl, DataGrid lsElementales)
        {
            // Static, so it works with any list and grid passed in. Columns are rebuilt first.
            // Then every distinct row Id gets an empty factor list, `GetFactoresCompuestos` fills
            // the dictionary by reference for the method, and each row's impacts become its SI
            // quantity times each factor. For example, an SI quantity of 0.5 and a factor of 3
            // give `Valor` 1.5 and `Texto` "1.50E+000".
            CargarColumnas(metodo, lsElementales);

            //Obtener todos los factores
            Dictionary<uint, List<Globales.CDSFactor>> resultado = new Dictionary<uint, List<Globales.CDSFactor>>();
            foreach (var row in listaEl)
            {
                // `TryAdd` lets rows that share a compound Id share one factor list.
                resultado.TryAdd(row.Id, new List<Globales.CDSFactor>());
            }
            GCFactores.GetFactoresCompuestos(ref resultado, metodo);

            foreach (var row in listaEl)
            {
                // Clearing first stops impacts from a previously selected method from staying on
                // the row.
                row.Impactos.Clear();

                double cantidad = GCUnidades.ConvertirSI(row.IdUCantidad, row.Cantidad);

                var listCalcular = resultado[row.Id];
                foreach (var f in listCalcular)
                {
                    row.Impactos.Add(f.Impacto, new Elemental.DatoImpacto() { Valor = cantidad * f.Valor, Texto = (cantidad * f.Valor).ToString("0.00######E+000") });
                }
            }

            //Poner el tooltip de los totales
            ActualizarTotales(metodo, listaEl, lsElementales);
        }

        //Cargar las columnas correspondientes a cada impacto
        private static void CargarColumnas(GEnums.Metodos metodo, DataGrid lsElementales)
        {
            // Removes every column after the fixed ones and notes whether any of them was sorted.
            // Such a sort would point at a removed impact, so the grid goes back to sorting by
            // name. Each impact of the method then gets a text column bound to the whole
            // `Impactos` collection, with the converter picking the impact given as its parameter.
            bool habiaOrden = false;
            while (lsElementales.Columns.Count > COLUMNAS_DG_EL)
            {
                if (lsElementales.Columns[COLUMNAS_DG_EL].SortDirection != null)
                {
                    habiaOrden = true;
                }
                lsElementales.Columns.RemoveAt(COLUMNAS_DG_EL);
            }

            //Si se ordenaba por un impacto, volver a ordenar por nombre
            if (habiaOrden)
            {
                lsElementales.Columns[0].SortDirection = System.ComponentModel.ListSortDirection.Ascending;
                lsElementales.Items.SortDescriptions.Clear();
                lsElementales.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription("Nombre", System.ComponentModel.ListSortDirection.Ascending));
            }

            var imp = new List<GEnums.TipoImpacto>();
            GCFactores.GetImpactos(ref imp, metodo);

            for (int i = 0; i < imp.Count; i++)
            {
                var e = imp[i];

                //Columna de texto
                var c = new DataGridTextColumn
                {
                    Binding = new Binding("Impactos"),
                    ElementStyle = (Style)lsElementales.FindResource("alnRight"),
                    SortMemberPath = nameof(Elemental.Impactos) + '[' + e + ']' + '.' + nameof(Elemental.DatoImpacto.Valor),
                };

                //Conversor
                ((Binding)c.Binding).Converter = new CConversorVFactores_Elemental();
                ((Binding)c.Binding).ConverterParameter = e;

                //Columna con formato imagen
                var header = new System.Windows.Controls.StackPanel
                {
                    Name = "sp" + ((byte)e),
                    Orientation = Orientation.Horizontal,
                    ToolTip = GCFactores.GetNombreImpacto(metodo, e),
                };
                // The header's children sit at fixed positions, the image at 0 and the text at 1,
                // and the casts below depend on that order.
                header.Children.Add(new System.Windows.Controls.Image());
                header.Children.Add(new TextBlock());

                ((System.Windows.Controls.Image)header.Children[0]).Source = new System.Windows.Media.Imaging.BitmapImage(GCFactores.GetRutaImagen(e));
                ((System.Windows.Controls.Image)header.Children[0]).Height = 16;
                ((TextBlock)header.Children[1]).Text = "  " + GCFactores.GetNombreUnidad(metodo, e) + GCFactores.GetNombreUnidadIndicador(metodo, e);
                ((TextBlock)header.Children[1]).FontSize = 10;
                // The header panel's name "sp" plus the impact's byte value is how
                // `ActualizarTotales` recovers which impact a column shows.
                c.Header = header;

                lsElementales.Columns.Add(c);
            }
        }

        /// <summary>
        /// Sums each impact over all rows, separately for annual rows (`Anual`, row 1 of each
        /// array) and the others (row 0). The `usados` array tells a true zero total apart from an
        /// impact with no contribution, so a tooltip only lists the totals that apply. Each impact
        /// column's header tooltip is rebuilt as the impact name followed by those totals.
        /// </summary>
        private static void ActualizarTotales(GEnums.Metodos metodo, System.Collections.ObjectModel.ObservableCollection<Elemental> listaEl, DataGrid lsElementales)
        {
            var usados = new bool[2, (int)GEnums.TipoImpacto.MAXV];
            var total = new double[2, (int)GEnums.TipoImpacto.MAXV];
            //Obtener todos los factores
            Dictionary<uint, List<Globales.CDSFactor>> resultado = new Dictionary<uint, List<Globales.CDSFactor>>();
            foreach (var row in listaEl)
            {
                // Duplicate Ids are skipped, as in `CargarFactores`, so rows of the same compound
                // share one list.
                if (!resultado.ContainsKey(row.Id))
                {
                    resultado.Add(row.Id, new List<Globales.CDSFactor>());
                }
            }

            GCFactores.GetFactoresCompuestos(ref resultado, metodo);

            foreach (var row in listaEl)
            {
                var listCalcular = resultado[row.Id];
                double cantidad = GCUnidades.ConvertirSI(row.IdUCantidad, row.Cantidad);
                foreach (var f in listCalcular)
                {
                    if (row.Anual)
                    {
                        usados[1, (int)f.Impacto] = true;
                        total[1, (int)f.Impacto] += cantidad * f.Valor;
                    }
                    else
                    {
                        usados[0, (int)f.Impacto] = true;
                        total[0, (int)f.Impacto] += cantidad * f.Valor;
                    }
                }
            }

            for (int i = COLUMNAS_DG_EL; i < lsElementales.Columns.Count; i++)
            {
                var sp = (System.Windows.Controls.StackPanel)lsElementales.Columns[i].Header;
                // Drops the two-letter "sp" prefix set in `CargarColumnas`; a header named "sp7"
                // gives impact 7.
                byte e = byte.Parse((sp.Name)[2..]);
                //Nombre del impacto
                sp.ToolTip = GCFactores.GetNombreImpacto(metodo, (GEnums.TipoImpacto)e);
                // Each total is formatted by `GetNombreNormalizado` from the impact's unit id,
                // followed by the indicator unit text.
                if (usados[0, e])
                {
                    sp.ToolTip += "\n" + Traductor.UILocal.Cadena<Ventana>("Total") + GCUnidades.GetNombreNormalizado(total[0, e], GCFactores.GetIdUnidad(metodo, (GEnums.TipoImpacto)e)) + GCFactores.GetNombreUnidadIndicador(metodo, (GEnums.TipoImpacto)e);
                }
                if (usados[1, e])
                {
                    sp.ToolTip += "\n" + Traductor.UILocal.Cadena<Ventana>("Total annual") + GCUnidades.GetNombreNormalizado(total[1, e], GCFactores.GetIdUnidad(metodo, (GEnums.TipoImpacto)e)) + GCFactores.GetNombreUnidadIndicador(metodo, (GEnums.TipoImpacto)e);
                }
            }
        }
        #endregion

        #region Editar
        /// <summary>
        /// Aplicar los filtros indicados en los combos de elementales
        /// </summary>
        private void AplicarFiltrosEl(bool dropdown = false)
        {
            // Returns while combos are being filled. The first active slot is taken as-is. Each
            // later one is rewritten onto the first lambda's parameter by `PrepararExpression` and
            // joined with AndAlso, so the result has a single parameter. With CAS "71" and one
            // category set, the message is "$f0-71$" followed by the category's tag. When no slot
            // is active, null is passed.
            if (iniciandoFiltros)
            {
                return;
            }

            System.Linq.Expressions.Expression<Func<Compuesto, bool>>? res = null;
            string msg = null!;

            //Combinar las expresiones de las propiedades
            for (byte f = 0; f < filtrosEl.Length; f++)
            {
                if (filtrosEl[f].filtro != null)
                {
                    if (res == null)
                    {
                        res = filtrosEl[f].filtro;
                        msg = filtrosEl[f].mensaje;
                    }
                    else
                    {
                        var expTemporal = new Globales.PrepararExpression(filtrosEl[f].filtro.Parameters[0], res.Parameters[0]).Visit(filtrosEl[f].filtro.Body)!;
                        res = System.Linq.Expressions.Expression.Lambda<Func<Compuesto, bool>>(System.Linq.Expressions.Expression.AndAlso(res!.Body, expTemporal), res.Parameters);
                        msg += filtrosEl[f].mensaje;
                    }
                }
            }

            cbFlujoEl.SetFiltroAdicional(res, msg, dropdown);
        }

        /// <summary>
        /// Modifica el registro seleccionado del dg de composiciones
        /// </summary>
        private void ModificarFlujoElemental()
        {
            // Editing means replacing: the selected row is passed on as the row to remove.
            if (lsComposicion.SelectedIndex != -1)
            {
                CrearRowElemental((UPR)lsComposicion.SelectedItem);
            }
        }

        /// <summary>
        /// Crea una nueva entrada en el dg de composiciones.
        /// </summary>
        /// <param name="antigua">Fila a sustituir</param>
        private void CrearRowElemental(UPR? antigua = null)
        {
            // Nothing happens when no compound is selected, and the old row is removed only after
            // that check. For compounds with a second unit, the quantity is multiplied by the
            // duration in years: directly when the duration unit is 11, otherwise after converting
            // to SI and then to unit 11. A quantity of 5 over 2 in unit 11 stores 10.
            var compuesto = cbFlujoEl.GetIdActual();
            if (compuesto == null)
            {
                return;
            }
            if (antigua != null)
            {
                listaCo.Remove(antigua);
            }

            var elemental = cbFlujoEl.GetValorActual();
            double cantidad = txtCantidadEl.GetValor();
            if (elemental.IdUnidad2 != null)
            {
                if (cbDurante.ID == 11)//Año
                {
                    cantidad *= txtDurante.GetValor();
                }
                else
                {
                    double ds = GCUnidades.ConvertirSI(cbDurante.ID, txtDurante.GetValor());
                    ds = GCUnidades.ConvertirSIaUnidad(11, ds); //Pasar a años
                    cantidad *= ds;
                }
            }

#pragma warning disable IDE0017 // Simplificar la inicialización de objetos. "Si se acepta la sugerencia se pierde la etiquetada"
            // Display fields are copied from the compound now, matching what
            // `CargarListaComposicion` fills for stored elemental rows.
            var upr = new UPR()
            {
                IdPadre = fBase.Id,
                Tipo = GEnums.TipoFlujo.Elemental,
                IdCompuesto = elemental.Id,
                Cantidad = cantidad,
                IduCantidad = cbCantidadEl.ID,
                Nombre = elemental.Nombre,
                CAS = elemental.CAS,
                Categorias = $"{elemental.Categoria1}, {elemental.Categoria2}, {elemental.Categoria3}",
                Ubicacion = elemental.Pais,
                Io = elemental.Io,
            };

            if (elemental.IdUnidad2 != null)
            {
                // The second unit is always recorded as 11 because the duration was already
                // converted to years above.
                upr.IduCantidad2 = 11;//Año
            }

            upr.Calidad = (ushort)(cbCalidadElTe.SelectedIndex + 1);
            upr.Calidad += (ushort)((cbCalidadElG.SelectedIndex + 1) << 3);
            upr.Calidad += (ushort)((cbCalidadElT.SelectedIndex + 1) << 6);
            upr.Calidad += (ushort)((cbCalidadElI.SelectedIndex + 1) << 12);
#pragma warning restore IDE0017 // Simplificar la inicialización de objetos

            listaCo.Add(upr);
            // Selecting the new row raises `FlsComposicion_SelectionChanged`, which loads it back
            // into the editor.
            lsComposicion.SelectedItem = upr;
            lsComposicion.ScrollIntoView(upr);

            //Para forzar a recalcular
            tbLCI.Visibility = Visibility.Collapsed;
            btCalcular.Visibility = Visibility.Visible;

            // A red save button marks the composition as changed since it was last saved.
            btGuardar.Background = System.Windows.Media.Brushes.Red;
        }

        /// <summary>
        /// Inserta los datos en los inputs de la fila seleccionada de composición
        /// </summary>
        private async void CargarElementalAsync()
        {
            //Nombres de flujos
            btGuardarUpr.IsEnabled = false;

            // Opening the elemental section collapses the flow section through
            // `Expander_Expanded`. The flow save button was disabled just above because the
            // selected row is an elemental.
            gbFlujosEl.IsExpanded = true;
            var upr = (UPR)lsComposicion.SelectedItems[0];
            if (upr.Tipo == GEnums.TipoFlujo.Elemental)
            {
                btGuardarEl.IsEnabled = true;
                // Resets every filter to its "(All)" entry so that none of them hides the compound
                // about to be loaded. After the country sort, "(All)" may not be at index 0, hence
                // the check.
                cbCat1.SelectedIndex = 0;
                cbCat2.SelectedIndex = 0;
                cbCat3.SelectedIndex = 0;
                cbPais.SelectedIndex = cbPais.Items[0].Equals(Traductor.UILocal.Cadena<Ventana>("(All)")) ? 0 : 1;
                cbIO.SelectedIndex = 0;

                // Runs after the combo resets, so stale filters are cleared before the compound is
                // loaded by Id.
                cbFlujoEl.ResetFiltros();
                await cbFlujoEl.CargarAsync(upr.IdCompuesto!.Value);
                txtCantidadEl.Cargar(upr.Cantidad);
                cbCantidadEl.Cargar(upr.IduCantidad);
                // The stored quantity already includes the duration factor, so showing a duration
                // of 1 year means saving again without changes writes back the same value.
                txtDurante.Cargar(1);
                cbDurante.Cargar(11);//Año

                // Reverses the packing in `CrearRowElemental`: each field is masked to 3 bits and
                // shifted back to a zero-based index.
                cbCalidadElI.SelectedIndex = ((upr.Calidad >> 12) & 0b111) - 1;
                cbCalidadElT.SelectedIndex = ((upr.Calidad >> 6) & 0b111) - 1;
                cbCalidadElG.SelectedIndex = ((upr.Calidad >> 3) & 0b111) - 1;
                cbCalidadElTe.SelectedIndex = ((upr.Calidad >> 0) & 0b111) - 1;
            }
        }

        /// <summary>
        /// Realiza los cambios necesarios cuando se cambia de flujo.
        /// </summary>
        private void CambiarFlujoElemental()
        {
            // With no compound selected, adding, saving and both quantity inputs are disabled.
            var idFl = cbFlujoEl.GetIdActual();
            if (idFl == null)
            {
                btAñadirEl.IsEnabled = false;
                btGuardarEl.IsEnabled = false;
                txtCantidadEl.IsEnabled = false;
                txtDurante.IsEnabled = false;
                return;
            }

            btAñadirEl.IsEnabled = true;

            // Saving over a row is allowed only when exactly one row is selected and it is an
            // elemental.
            btGuardarEl.IsEnabled = lsComposicion.SelectedItems.Count == 1 && ((UPR)lsComposicion.SelectedItems[0]).Tipo == GEnums.TipoFlujo.Elemental;
            txtCantidadEl.IsEnabled = true;
            txtDurante.IsEnabled = true;

            var elemental = cbFlujoEl.GetValorActual();
            // The compound's CAS is shown as the hint and `limpiarCAS` is set, so focusing the box
            // clears it for a new search.
            if (elemental.CAS != null)
            {
                txtCAS.Text = "";
                txtsCAS.Text = elemental.CAS;
                limpiarCAS = true;
            }

            // The duration panel is shown only for compounds with a second unit, the same
            // condition under which `CrearRowElemental` multiplies by the duration.
            pnDurante.Visibility = elemental.IdUnidad2 == null ? Visibility.Hidden : Visibility.Visible;
        }
        #endregion

        #region Flujos
        private bool CbFlujoSeleccionado()
        {
            // No section selected counts as no selection. Sections below `Ecoinvent` use the
            // dataset combo and `Ecoinvent` uses its own combo; any other value returns false.
            if(cbTipo.SelectedIndex == -1)
            {
                return false;
            }

            if (cbTipo.Get<GEnums.TipoSeccion>() < GEnums.TipoSeccion.Ecoinvent)
            {
                return cbFlujoDs.GetIdActual() != null;
            }
            else if (cbTipo.Get<GEnums.TipoSeccion>() == GEnums.TipoSeccion.Ecoinvent)
            {
                return cbFlujoEco.GetIdActual() != null;
            }

            return false;
        }

        /// <summary>
        /// Actualiza los controles al cambiar de composición
        /// </summary>
        private void CargarFuente()
        {
            // Does nothing until a section is chosen and the window is loaded. It switches between
            // the dataset and Ecoinvent combos, points `cbPara` and `cbCantidad` at whichever is
            // active, then rebuilds and applies the flow filters.
            if (cbTipo.SelectedIndex == -1 || !IsLoaded)
            {
                return;
            }

            if (cbTipo.Get<GEnums.TipoSeccion>() < GEnums.TipoSeccion.Ecoinvent)
            {
                spFecha.Visibility = Visibility.Visible;
                spVersion.Visibility = Visibility.Collapsed;

                cbFlujoEco.Visibility = Visibility.Collapsed;
                cbFlujoDs.Visibility = Visibility.Visible;

                // Changing the section and clearing the typed text leaves no stale search in the
                // combo.
                cbFlujoDs.CambiarSeccion(cbTipo.Get<GEnums.TipoSeccion>());
                ((ComboBox)cbFlujoDs).Text = null;

                cbPara.ComboRef = cbFlujoDs;
                cbCantidad.ComboRef = cbFlujoDs;
            }
            else
            {
                spFecha.Visibility = Visibility.Collapsed;
                spVersion.Visibility = Visibility.Visible;

                cbFlujoEco.Visibility = Visibility.Visible;
                cbFlujoDs.Visibility = Visibility.Collapsed;

                cbFlujoEco.ResetSeleccion();

                cbPara.ComboRef = cbFlujoEco;
                cbCantidad.ComboRef = cbFlujoEco;
            }

            IniciarFiltrosFl();
            AplicarFiltrosFl();
        }

        /// <summary>
        /// Refills the category, source and location combos for the current section under the
        /// guard. Ecoinvent categories use hierarchical ids; other sections collect distinct
        /// sources, locations and category names from SytaLia and user datasets. Finally the combos
        /// are sorted and the description is cleared.
        /// </summary>
        private void IniciarFiltrosFl()
        {
            iniciandoFiltros = true;

            dpFecha.SelectedDate = null;
            cbCategoria.Items.Clear();
            cbFuente.Items.Clear();
            cbFUbicacion.Items.Clear();

            if (cbTipo.Get<GEnums.TipoSeccion>() == GEnums.TipoSeccion.Ecoinvent)
            {
                // `uint.MaxValue` is the key for "(All)", which both filter methods treat as no
                // category.
                cbCategoria.AñadirItem(uint.MaxValue, Traductor.UILocal.Cadena<Ventana>("(All)"));
                cbCategoria.SelectedIndex = 0;

                foreach (var cat in GCFuentes.Ecoinvent.GetCategorias())
                {
                    if (cat.Id != 0)
                    {
                        // Builds a path from the id's byte groups. For 0x010203 it takes the name
                        // of 0x010000, then 0x010200 because the 0xff00 group is set, skips the
                        // 0xf0 level because it is zero, and appends its own name because the low
                        // nibble is set, giving "A->B->C". A top-level id such as 0x010000 yields
                        // just its own name.
                        string nombre = GCFuentes.Ecoinvent.GetCategorias().Find(x => x.Id == (cat.Id & 0xff0000u))!.Nombre;//Medium
                        if ((cat.Id & 0xff00u) != 0)
                        {
                            var cat2 = GCFuentes.Ecoinvent.GetCategorias().Find(x => x.Id == (cat.Id & 0xffff00u));
                            if (cat2 != null)
                            {
                                nombre += "->" + cat2.Nombre;
                            }
                        }
                        if ((cat.Id & 0x00f0u) != 0)
                        {
                            var cat2 = GCFuentes.Ecoinvent.GetCategorias().Find(x => x.Id == (cat.Id & 0xfffff0u));
                            if (cat2 != null)
                            {
                                nombre += "->" + cat2.Nombre;
                            }
                        }

                        if ((cat.Id & 0x0000fu) != 0)
                        {
                            nombre += "->" + cat.Nombre;
                        }

                        cbCategoria.AñadirItem(cat.Id, nombre);
                    }
                }

                // Location key 0 stands for "(All)"; `AplicarFiltrosEcoinvent` checks the selected
                // index, not the key.
                cbFUbicacion.AñadirItem(0, Traductor.UILocal.Cadena<Ventana>("(All)"));
                foreach (var ubi in GCFuentes.Ecoinvent.GetUbicaciones())
                {
                    cbFUbicacion.AñadirItem(ubi.Id, ubi.Nombre);
                }
                cbFUbicacion.SelectedIndex = 0;


                // Listed in `TipoModelo` order, because `AplicarFiltrosEcoinvent` casts
                // `SelectedIndex` to that enum. EN15804 appears only with the license, and index 2
                // (Cut-off) is the default.
                cbFuente.Items.Add("APOS");
                cbFuente.Items.Add("Consequential");
                cbFuente.Items.Add("Cut-off");
                if (GCSesion.LicenciaConEcoinventEN15804())
                {
                    cbFuente.Items.Add("EN15804");
                }

                cbFuente.SelectedIndex = 2;
            }
            else
            {
                // For non-Ecoinvent sections, the "(All)" entries use a string item for the source
                // and `uint.MaxValue` or null keys for category and location.
                cbFuente.Items.Add(Traductor.UILocal.Cadena<Ventana>("(All)"));
                cbFuente.SelectedIndex = 0;

                cbCategoria.AñadirItem(uint.MaxValue, Traductor.UILocal.Cadena<Ventana>("(All)"));
                cbCategoria.SelectedIndex = 0;

                cbFUbicacion.AñadirItem((ushort?)null, Traductor.UILocal.Cadena<Ventana>("(All)"));
                cbFUbicacion.SelectedIndex = 0;
                
                var seccion = cbTipo.Get<GEnums.TipoSeccion>();

                // Adds a category name only if no existing item has the same name, ignoring case.
                // These items have null keys, so `AplicarFiltrosFl` filters categories by name.
                void AñadirCategoria(string nombre)
                {
                    bool está = false;
                    foreach (var item in cbCategoria.Items)
                    {
                        if (((ComplementosInterfaz.ComboDatos.CItem)item).Nombre.Equals(nombre, StringComparison.CurrentCultureIgnoreCase))
                        {
                            está = true;
                            break;
                        }
                    }
                    if (!está)
                    {
                        cbCategoria.AñadirItem(null, nombre);
                    }
                }

                //Sytalia
                Func<KeyValuePair<uint, Dataset>, bool> func2 = x => true;
                // Mirrors `SinHuellaCarbono`: carbon-footprint datasets are left out of the filter
                // lists when the combo hides them.
                if (cbFlujoDs.SinHuellaCarbono)
                {
                    func2 = x => x.Value.Tipo != GEnums.TipoFuente.HuellaCarbono;
                }
                // Only the predicate runs in parallel; the loop body adds items on the UI thread.
                // Insertion order varies, and the sort descriptions below set the display order.
                foreach (var sf in GCFuentes.SytaLia.GetDS.Datasets.AsParallel().Where(x => x.Value.Seccion == seccion && func2(x)))
                {
                    if (cbFuente.Items.IndexOf(sf.Value.Fuente) == -1)
                    {
                        cbFuente.Items.Add(sf.Value.Fuente);
                    }

                    string ubi = sf.Value.Ubicacion;
                    // Locations are deduplicated by item name, and null locations are skipped.
                    if (ubi != null && !cbFUbicacion.Items.OfType<ComplementosInterfaz.ComboDatos.CItem>().Any(x => x.Nombre == ubi))
                    {
                        cbFUbicacion.AñadirItem(null, ubi);
                    }

                    foreach (var dsc in sf.Value.DatasetCategorias_FK)
                    {
                        AñadirCategoria(GCFuentes.SytaLia.GetDS.Categorias[dsc.IdCategoria].Nombre);
                    }
                }

                //BaseFuentes
                if (GCFuentes.Usuario.GetDatasetsUsuario(out var du) != GEnums.ResultadoBDOnline.Error)
                {
                    // Same collection over the user's datasets. When their fetch returns Error,
                    // only SytaLia values are listed.
                    Func<KeyValuePair<uint, DataSetsBase.Fuentes.Dataset>, bool> func1 = x => true;
                    if (cbFlujoDs.SinHuellaCarbono)
                    {
                        func1 = x => x.Value.Tipo != GEnums.TipoFuente.HuellaCarbono;
                    }
                    foreach (var ds in du.Datasets.AsParallel().Where(x => x.Value.Seccion == seccion && func1(x)))
                    {
                        if (cbFuente.Items.IndexOf(ds.Value.Fuente) == -1)
                        {
                            cbFuente.Items.Add(ds.Value.Fuente);
                        }

                        string ubi = ds.Value.Ubicacion;
                        if (ubi != null && !cbFUbicacion.Items.OfType<ComplementosInterfaz.ComboDatos.CItem>().AsParallel().Any(x => x.Nombre == ubi))
                        {
                            cbFUbicacion.AñadirItem(null, ds.Value.Ubicacion);
                        }

                        foreach (DataSetsBase.Fuentes_Comunes.IDatasetCategoria dsc in ds.Value.DatasetCategorias_FK)
                        {
                            AñadirCategoria(du.Categorias[dsc.IdCategoria].Nombre);
                        }
                    }
                }
            }

            // `ComboDatos` items sort by "Content". Plain string items, like the sources here,
            // sort by the item itself.
            cbCategoria.Items.SortDescriptions.Clear();
            cbCategoria.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription("Content", System.ComponentModel.ListSortDirection.Ascending));
            cbFuente.Items.SortDescriptions.Clear();
            cbFuente.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription("", System.ComponentModel.ListSortDirection.Ascending));

            cbFUbicacion.Items.SortDescriptions.Clear();
            cbFUbicacion.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription("Content", System.ComponentModel.ListSortDirection.Ascending));

            // If the box held text, clearing it restarts the description timer, so
            // `AplicarFiltrosFl` runs once more 750 ms later.
            txtDescripcion.Text = null;

            iniciandoFiltros = false;
        }

        /// <summary>
        /// Ecoinvent filtering goes to its own method. Otherwise up to five expression slots are
        /// built: description contains, source, location, date inside the validity range, and
        /// non-obsolete unless the checkbox is checked. They are combined like the elemental
        /// filters. The category is not an expression; its name is passed separately as `mensaje2`.
        /// </summary>
        private void AplicarFiltrosFl(bool dropdown = false)
        {
            if (iniciandoFiltros)
            {
                return;
            }

            if (cbTipo.Get<GEnums.TipoSeccion>() == GEnums.TipoSeccion.Ecoinvent)
            {
                AplicarFiltrosEcoinvent(dropdown);
                return;
            }

            (System.Linq.Expressions.Expression<Func<DataSetsBase.Fuentes_Comunes.FuenteBase, bool>>? filtro, string? mensaje)[] filtros = new (System.Linq.Expressions.Expression<Func<DataSetsBase.Fuentes_Comunes.FuenteBase, bool>>? filtro, string? mensaje)[5] { (null, null), (null, null), (null, null), (null, null), (null, null) };

            string mensaje2 = null;

            //Descripción que contenga
            if (!string.IsNullOrEmpty(txtDescripcion.Text.Trim()))
            {
                string txt = txtDescripcion.Text.Trim();
                filtros[0] = (x => x.Descripcion != null && x.Descripcion.Contiene(txt), '$' + "f1-" + txt + '$');
            }
            if (cbCategoria.SelectedIndex != -1)
            {
                // Non-Ecoinvent category items have null keys, so any entry other than "(All)"
                // passes this check and is filtered by its name.
                if (cbCategoria.Get<uint?>() != uint.MaxValue)
                {
                    mensaje2 = cbCategoria.GetNombreItem()!;
                }
            }
            if ((string)cbFuente.SelectedValue != Traductor.UILocal.Cadena<Ventana>("(All)"))
            {
                string sel = (string)cbFuente.SelectedValue;
                filtros[1] = (x => x.Fuente == sel, '$' + "f2-" + sel + '$');
            }
            if (cbFUbicacion.GetNombreItem() != Traductor.UILocal.Cadena<Ventana>("(All)"))
            {
                string ubi = cbFUbicacion.GetNombreItem()!;
                filtros[2] = (x => x.Ubicacion == ubi, '$' + "f3-" + ubi + '$');
            }
            if (dpFecha.SelectedDate != null)
            {
                DateTime fecha = dpFecha.SelectedDate.Value;
                // Matches when the date lies inside the range, both ends included. Datasets
                // missing either date are excluded.
                filtros[3] = (x => (x.FechaInicio != null) && (x.FechaInicio.Value <= fecha) && (x.FechaFin != null) && (fecha <= x.FechaFin.Value), '$' + "f4-" + fecha.ToShortDateString() + '$');
            }
            //Obsoletos
            if (chkObsoleto.IsChecked != true)
            {
                filtros[4] = (x => !x.Obsoleto, '$' + "f5-false" + '$');
            }

            //Combinar las expresiones de las propiedades
            System.Linq.Expressions.Expression<Func<DataSetsBase.Fuentes_Comunes.FuenteBase, bool>>? res = null;
            string? msg = null;
            for (byte f = 0; f < filtros.Length; f++)
            {
                if (filtros[f].filtro != null)
                {
                    if (res == null)
                    {
                        res = filtros[f].filtro;
                        msg = filtros[f].mensaje;
                    }
                    else
                    {
                        var expTemporal = new Globales.PrepararExpression(filtros[f].filtro!.Parameters[0], res.Parameters[0]).Visit(filtros[f].filtro!.Body)!;
                        res = System.Linq.Expressions.Expression.Lambda<Func<DataSetsBase.Fuentes_Comunes.FuenteBase, bool>>(System.Linq.Expressions.Expression.AndAlso(res!.Body, expTemporal), res.Parameters);
                        msg += filtros[f].mensaje;
                    }
                }
            }

            cbFlujoDs.SetFiltroAdicional(res, msg, mensaje2, dropdown);
        }

        /// <summary>
        /// The description filter needs at least three characters after trimming and searches both
        /// `Comment` and `ProductoInfo`. The lowest non-zero digit group of the category id chooses
        /// the match level. Version and model are passed separately from the combined expression.
        /// </summary>
        private void AplicarFiltrosEcoinvent(bool dropdown)
        {
            List<(System.Linq.Expressions.Expression<Func<DataSetsBase.Ecoinvent.Ecoinvent, bool>>? filtro, string mensaje)> filtros = new List<(System.Linq.Expressions.Expression<Func<DataSetsBase.Ecoinvent.Ecoinvent, bool>>? filtro, string mensaje)>();

            //Descripción que contenga
            if (txtDescripcion.Text.Trim().Length > 2)
            {
                string txt = txtDescripcion.Text.Trim();
                filtros.Add((x => x.Comment.Contiene(txt) || x.ProductoInfo.Contiene(txt), '$' + "f0-" + txt + '$'));
            }
            if (cbCategoria.SelectedIndex != -1 && cbCategoria.Get<uint>() != uint.MaxValue)
            {
                uint idCat = cbCategoria.Get<uint>();
                if ((idCat & 0x0000fu) != 0)
                {
                    filtros.Add((x => x.IdCategoria == idCat, "$1-" + idCat + '$'));
                }
                else if ((idCat & 0x000f0u) != 0)
                {
                    // Clears the low nibble of each record's category before comparing. With
                    // 0x010230 selected, every id from 0x010230 to 0x01023F matches.
                    filtros.Add((x => x.IdCategoria / 0x10u * 0x10u == idCat, "$16-" + idCat + '$'));
                }
                else if ((idCat & 0x00ff00) != 0)
                {
                    // With 0x010200 selected, ids from 0x010200 to 0x0102FF match, so every
                    // subcategory under that level is included.
                    filtros.Add((x => x.IdCategoria / 0x100u * 0x100u == idCat, "$256-" + idCat + '$'));
                }
                else if ((idCat & 0xff0000u) != 0)
                {
                    filtros.Add((x => x.IdCategoria / 0x10000u * 0x10000u == idCat, "$65536-" + idCat + '$'));
                }
            }
            // A selected index of 0 is treated as no location filter.
            if (cbFUbicacion.SelectedIndex > 0)
            {
                ushort idUb = cbFUbicacion.Get<ushort>();
                filtros.Add((x => x.IdUbicacion == idUb, '$' + "f2-" + idUb + '$'));
            }

            //Combinar las expresiones de las propiedades
            System.Linq.Expressions.Expression<Func<DataSetsBase.Ecoinvent.Ecoinvent, bool>>? res = null;
            string? msg = null;
            foreach (var f in filtros)
            {
                if (res == null)
                {
                    res = f.filtro;
                    msg = f.mensaje;
                }
                else
                {
                    var expTemporal = new Globales.PrepararExpression(f.filtro!.Parameters[0], res.Parameters[0]).Visit(f.filtro!.Body)!;
                    res = System.Linq.Expressions.Expression.Lambda<Func<DataSetsBase.Ecoinvent.Ecoinvent, bool>>(System.Linq.Expressions.Expression.AndAlso(res!.Body, expTemporal), res.Parameters);
                    msg += f.mensaje;
                }
            }

            // `cbFuente`'s index is cast straight to `TipoModelo`, which relies on the list order
            // built in `IniciarFiltrosFl`.
            cbFlujoEco.SetFiltroAdicional(cbVersion.Get<uint>(), (DataSetsBase.Ecoinvent.TipoModelo)cbFuente.SelectedIndex, res, msg, dropdown);
        }

        /// <summary>
        /// Modifica el registro seleccionado de la lista de composiciones.
        /// </summary>
        private void ModificarRowFlujo()
        {
            // Replacing a row requires a flow selected in the active combo; the selected
            // composition row is then swapped for a new one.
            if (CbFlujoSeleccionado())
            {
                CrearRowFlujo((UPR)lsComposicion.SelectedItem);
            }
        }

        /// <summary>
        /// Crea una nueva composición. Será mostrada en la lista de composición.
        /// </summary>
        private void CrearRowFlujo(UPR? antigua = null)
        {
            // Does nothing without a selected flow. For sections below `Ecoinvent`, the runtime
            // type of the selected item decides between a user-dataset row and a SytaLia row.
            // Ecoinvent rows store the entered quantity times the record's `ValorReferencia`: 3
            // with a reference of 0.5 stores 1.5, and `CargarFlujoAsync` divides back to 3.
            if(!CbFlujoSeleccionado())
            {
                return;
            }
            if (antigua != null)
            {
                listaCo.Remove(antigua);
            }
            double cantidad = txtCantidad.GetValor();

#pragma warning disable IDE0017 // Simplificar la inicialización de objetos. "Si se acepta la sugerencia se pierde la etiquetada"
            var upr = new UPR()
            {
                IdPadre = fBase.Id,
                Cantidad = cantidad,
                IduCantidad = cbCantidad.ID,
            };
#pragma warning restore IDE0017 // Simplificar la inicialización de objetos

            if (cbTipo.Get<GEnums.TipoSeccion>() < GEnums.TipoSeccion.Ecoinvent)
            {
                var dsComp = cbFlujoDs.GetValorActual();
                //Para cbPara
                if (dsComp.IdUnidadPara2 != null)
                {
                    // For datasets, the second unit comes from the dataset itself; Ecoinvent rows
                    // below take it from `cbPara`.
                    upr.IduCantidad2 = dsComp.IdUnidadPara2;
                }

                upr.Seccion = dsComp.Seccion;
                upr.Fecha = dsComp.FechaInicio?.ToShortDateString() + " .. " + dsComp.FechaFin?.ToShortDateString();
                if (dsComp is DataSetsBase.Fuentes.Dataset fls)
                {
                    upr.Tipo = GEnums.TipoFlujo.DatasetUsuario;
                    upr.IdDataset = dsComp.Id;
                    upr.Nombre = fls.Nombre;
                    upr.Fuente = fls.Fuente;
                    upr.Ubicacion = fls.Ubicacion;

                    // Categories are filled only when the user's datasets can be fetched;
                    // otherwise the field is left as initialized.
                    if (GCFuentes.Usuario.GetDatasetsUsuario(out DataSetsBase.DatasetsUsuario? du) != GEnums.ResultadoBDOnline.Error)
                    {
                        upr.Categorias = string.Join(" / ", du.Categorias.Where(x => fls.DatasetCategorias_FK.Select(y => y.IdCategoria).Contains(x.Key)).OrderBy(x => x.Value.Nombre).Select(x => x.Value.Nombre));
                    }
                }
                else
                {
                    var flsSf = (BDFuentes.BDEnMemoria.SytaLia.Modelo.Dataset)dsComp;

                    upr.Tipo = GEnums.TipoFlujo.SytaLia;
                    upr.IdSytaLia = dsComp.Id;
                    upr.Nombre = flsSf.Nombre;
                    upr.Fuente = flsSf.Fuente;
                    upr.Ubicacion = flsSf.Ubicacion;
                    upr.Categorias = string.Join(" / ", GCFuentes.SytaLia.GetDS.Categorias.Where(x => flsSf.DatasetCategorias_FK.Select(y => y.IdCategoria).Contains(x.Key)).OrderBy(x => x.Value.Nombre).Select(x => x.Value.Nombre));
                }
            }
            else
            {
                var eco = cbFlujoEco.GetValorActual();
                upr.Tipo = GEnums.TipoFlujo.EcoInvent;
                upr.IdEcoinvent = eco.Id;
                upr.Cantidad = cantidad * eco.ValorReferencia;
                upr.Nombre = eco.Nombre;
                upr.Categorias = eco.CategoriaNav.Nombre;
                upr.Ubicacion = eco.UbicacionNav.Nombre;
                upr.Fuente = new string[]
                    {
                            "APOS",
                            "Consequential",
                            "Cut-off",
                            "EN15804"
                    }[(int)eco.Fuente];

                if (eco.IdUnidadPara2 != null)
                {
                    upr.IduCantidad2 = cbPara.ID;
                }
            }

            // Same quality packing as `CrearRowElemental`, read from the flow editor's combos.
            upr.Calidad = (ushort)(cbCalidadFlTe.SelectedIndex + 1);
            upr.Calidad += (ushort)((cbCalidadFlG.SelectedIndex + 1) << 3);
            upr.Calidad += (ushort)((cbCalidadFlT.SelectedIndex + 1) << 6);
            upr.Calidad += (ushort)((cbCalidadFlI.SelectedIndex + 1) << 12);

            // The new row is selected, which reloads it into the editor, and the LCI tab is then
            // hidden so results get recalculated.
            listaCo.Add(upr);
            lsComposicion.SelectedItem = upr;
            lsComposicion.ScrollIntoView(upr);

            //Para forzar a recalcular
            tbLCI.Visibility = Visibility.Collapsed;
            btCalcular.Visibility = Visibility.Visible;

            btGuardar.Background = System.Windows.Media.Brushes.Red;
        }

        /// <summary>
        /// Inserta los datos en los inputs de la fila seleccionada de composición
        /// </summary>
        private async void CargarFlujoAsync()
        {
            //Flujos
            btGuardarEl.IsEnabled = false;

            // Opening the flow section collapses the elemental one. Fantasma rows cannot be
            // resolved in a combo, so only their name is shown with the section set to Servicio
            // (or Residuo for FantasmaSinCaracterizar), and saving is disabled.
            gbFlujos.IsExpanded = true;
            var upr = (UPR)lsComposicion.SelectedItems[0];

            btGuardarUpr.IsEnabled = true;

            if (upr.Tipo == GEnums.TipoFlujo.Fantasma)
            {
                //Si es fantasma buscar el indicador 
                cbTipo.Seleccionar(GEnums.TipoSeccion.Servicio);
                cbFlujoDs.ResetSeleccion();
                ((ComboBox)cbFlujoDs).Text = upr.Nombre;
                btGuardarUpr.IsEnabled = false;
            }
            else if (upr.Tipo == GEnums.TipoFlujo.FantasmaSinCaracterizar)
            {
                cbTipo.Seleccionar(GEnums.TipoSeccion.Residuo);
                cbFlujoDs.ResetSeleccion();
                ((ComboBox)cbFlujoDs).Text = upr.Nombre;
                btGuardarUpr.IsEnabled = false;
            }
            else if (upr.Tipo == GEnums.TipoFlujo.EcoInvent)
            {
                cbTipo.Seleccionar(GEnums.TipoSeccion.Ecoinvent);
                var eco = GCFuentes.Ecoinvent.GetDatos(upr.IdEcoinvent!.Value);
                CargarFuente();

                // Version and source are set under the guard so that each change does not reapply
                // the filter; a single `AplicarFiltrosFl` call follows.
                iniciandoFiltros = true;
                cbVersion.Seleccionar(GEnums.VersionEcoinvent.GetVersion(upr.IdEcoinvent!.Value));
                cbFuente.SelectedIndex = (int)eco.Fuente;
                iniciandoFiltros = false;
                AplicarFiltrosFl();

                // The quantity shown is the stored value divided by `ValorReferencia`, which
                // undoes the multiplication in `CrearRowFlujo`.
                await cbFlujoEco.CargarAsync(upr.IdEcoinvent.Value);
                txtCantidad.Cargar(upr.Cantidad / eco.ValorReferencia);
            }
            else
            {
                cbTipo.Seleccionar(upr.Seccion);

                if (upr.Tipo == GEnums.TipoFlujo.SytaLia)
                {
                    // An obsolete SytaLia dataset would be filtered out, so the obsolete box is
                    // checked first. The guard stops that change from applying a filter before
                    // `CargarFuente`.
                    if (GCFuentes.SytaLia.GetDS.Datasets[upr.IdSytaLia!.Value].Obsoleto)
                    {
                        //No saltará el evento selected al tener el mismo valor
                        iniciandoFiltros = true;
                        chkObsoleto.IsChecked = true;
                        iniciandoFiltros = false;
                    }
                }
                CargarFuente();
                AplicarFiltrosFl();

                if (upr.Tipo == GEnums.TipoFlujo.SytaLia)
                {
                    await cbFlujoDs.CargarAsync(upr.IdSytaLia!.Value, typeof(Dataset));
                }
                else
                {
                    await cbFlujoDs.CargarAsync(upr.IdDataset!.Value, typeof(DataSetsBase.Fuentes.Dataset));
                    // A null id after loading means the user dataset no longer exists. Every row
                    // pointing at it is flagged with `ListaError`, and the method returns before
                    // filling the other inputs.
                    if (cbFlujoDs.GetIdActual() == null)
                    {
                        GMsj.MsgBox.Ver(Traductor.UILocal.Cadena<Ventana>("Another user has deleted a dataset and now it is not available.") + upr.Nombre, "Air.e online", MessageBoxButton.OK, MessageBoxImage.Warning);
                        lsComposicion.SelectedIndex = -1;
                        uint idBorrado = upr.IdDataset.Value;

                        //Buscar y anotar los compuestos con el Id borrado
                        foreach (var f in listaCo)
                        {
                            if (f.IdDataset == idBorrado)
                            {
                                f.ListaError = true;
                            }
                        }
                        return;
                    }
                }
            }

            // The Ecoinvent quantity was already loaded, divided by its reference value.
            if (cbTipo.Get<GEnums.TipoSeccion>() != GEnums.TipoSeccion.Ecoinvent)
            {
                txtCantidad.Cargar(upr.Cantidad);
            }
            cbCantidad.Cargar(upr.IduCantidad);
            if (upr.IduCantidad2 != null)
            {
                cbPara.Cargar((short)upr.IduCantidad2);
            }

            // Decodes the packed `Calidad` into the flow editor's four quality combos.
            cbCalidadFlI.SelectedIndex = ((upr.Calidad >> 12) & 0b111) - 1;
            cbCalidadFlT.SelectedIndex = ((upr.Calidad >> 6) & 0b111) - 1;
            cbCalidadFlG.SelectedIndex = ((upr.Calidad >> 3) & 0b111) - 1;
            cbCalidadFlTe.SelectedIndex = ((upr.Calidad >> 0) & 0b111) - 1;
        }

        /// <summary>
        /// Realiza los cambios necesarios cuando se cambia de flujo.
        /// </summary>
        private void CambiarFlujo()
        {
            // `pnPara` is hidden first and shown again only when the selected flow has a second
            // unit.
            pnPara.Visibility = Visibility.Hidden;

            if (!CbFlujoSeleccionado())
            {
                btAñadir.IsEnabled = false;
                btGuardarUpr.IsEnabled = false;
                txtCantidad.IsEnabled = false;
                return;
            }

            btAñadir.IsEnabled = true;
            // Saving over a row is allowed only with one selected row that is not an elemental.
            btGuardarUpr.IsEnabled = lsComposicion.SelectedItems.Count == 1 && ((UPR)lsComposicion.SelectedItems[0]).Tipo != GEnums.TipoFlujo.Elemental;
            txtCantidad.IsEnabled = true;
            lblPasajero.Visibility = Visibility.Collapsed;
            lblMargen.Visibility = Visibility.Collapsed;


            if (cbTipo.Get<GEnums.TipoSeccion>() < GEnums.TipoSeccion.Ecoinvent)
            {
                if (cbTipo.Get<GEnums.TipoSeccion>() == GEnums.TipoSeccion.Vehiculo)
                {
                    // For vehicles, the passenger label appears when a user dataset is marked per
                    // passenger. If the user datasets cannot be fetched or the id is not among
                    // them, the method returns here and the self-reference check below is skipped.
                    if (GCFuentes.Usuario.GetDatasetsUsuario(out var du) != GEnums.ResultadoBDOnline.Error)
                    {
                        var id = cbFlujoDs.GetIdActual();
                        if (id != null && du.Datasets.TryCogerValor(id.Value, out var ds))
                        {
                            if (ds.Vehiculo_FK.PorPasajero)
                            {
                                lblPasajero.Visibility = Visibility.Visible;
                            }
                        }
                        else
                            return;
                    }
                    else
                        return;
                }

                //Parámetros para
                else if (cbFlujoDs.GetPara(true) != SIN_UNIDAD_PARA2)
                {
                    pnPara.Visibility = Visibility.Visible;
                }

                // When the selected flow is `fBase` itself (same section, id and runtime type),
                // unit and para inputs are hidden and the quantity is limited to 0 up to just
                // below 1. Any other flow gets the full double range back.
                if (cbTipo.Get<GEnums.TipoSeccion>() == fBase.Seccion && fBase.Id == cbFlujoDs.GetIdActual() && fBase.GetType() == cbFlujoDs.GetValorActual().GetType())
                {
                    lblPasajero.Visibility = Visibility.Collapsed;
                    cbCantidad.Visibility = Visibility.Collapsed;
                    pnPara.Visibility = Visibility.Collapsed;

                    lblMargen.Visibility = Visibility.Visible;
                    txtCantidad.Minimo = 0;
                    txtCantidad.Maximo = 0.999999999999999;
                }
                else
                {
                    cbCantidad.Visibility = Visibility.Visible;
                    txtCantidad.Minimo = double.MinValue;
                    txtCantidad.Maximo = double.MaxValue;
                }
            }
            else
            {
                //Parámetros para
                if (cbFlujoEco.GetPara(true) != SIN_UNIDAD_PARA2)
                {
                    pnPara.Visibility = Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// Dejar de incluir todos los flujos seleccionados actualmente.
        /// </summary>
        private void BorrarFlujos()
        {
            // Selected rows are copied first because removing them from `listaCo` changes
            // `SelectedItems` during the loop.
            var aBorrar = new List<UPR>();
            foreach (UPR upr in lsComposicion.SelectedItems)
            {
                aBorrar.Add(upr);
            }

            while (aBorrar.Count > 0)
            {
                listaCo.Remove(aBorrar[0]);
                aBorrar.Remove(aBorrar[0]);
            }
        }
        #endregion

        /// <summary>
        /// Guarda los datos del flujo actual si los hubiera.
        /// Si se guardaron o no hubo nada que guardar retorna true
        /// </summary>
        private bool Guardar()
        {
            // `GuardarComposicion` runs on a background task while `VEsperar` is shown modally; a
            // dialog result of true means the save succeeded. Otherwise the result of
            // `ComprobarEstadoFlujos` decides whether the window closes.
            Window w = new VEsperar(Task.Run(() => { return GCFuentes.Usuario.Flujos.GuardarComposicion(fBase.Id, listaCo); }), true);
            w.Owner = this;

            bool salir = w.ShowDialog() == true;
            if (!salir)
                salir = ComprobarEstadoFlujos();
            else
            {
                // After a successful save, if `fBase` still exists, its entry is assigned back to
                // itself through the indexer; per the inline note, this marks the carbon footprint
                // for recalculation.
                if (GCFuentes.Usuario.GetDatasetsYCategoriasSinRefresco().Datasets.ExisteId(fBase.Id))
                {
                    //Marcar para recalcular la huella carbono
                    GCFuentes.Usuario.GetDatasetsYCategoriasSinRefresco().Datasets[fBase.Id] = GCFuentes.Usuario.GetDatasetsYCategoriasSinRefresco().Datasets[fBase.Id];
                }
            }
            return salir;
        }

        /// <summary>
        /// Comprobar si los lsComposicion siguen existiendo.
        /// </summary>
        private bool ComprobarEstadoFlujos()
        {
            // If `fBase` itself is gone, the user is warned and true is returned so the caller
            // closes the window. Otherwise every row whose user dataset is missing gets
            // `ListaError`, and the distinct names are listed once, sorted and one per line. The
            // `du != null` check covers a failed fetch, in which case no row is marked.
            if (GCFuentes.Usuario.GetDatasetsUsuario(out var du) != GEnums.ResultadoBDOnline.Error && !du.Datasets.ExisteId(fBase.Id))
            {
                GMsj.MsgBox.Ver(Traductor.UILocal.Cadena<Ventana>("Another user has deleted a dataset and now it is not available.") + fBase.Nombre, "Air.e online", MessageBoxButton.OK, MessageBoxImage.Warning);
                return true;
            }

            var idBorrado = new Dictionary<uint, string>();

            //Buscar y anotar los compuestos con el Id borrado
            foreach (var f in listaCo)
            {
                if (f.IdDataset != null)
                {
                    if (du != null && !du.Datasets.ExisteId((uint)f.IdDataset))
                    {
                        f.ListaError = true;
                        if (!idBorrado.ContainsKey((uint)f.IdDataset))
                        {
                            idBorrado.Add((uint)f.IdDataset, f.Nombre);
                        }
                    }
                }
            }

            if (idBorrado.Count > 0)
            {
                string names = string.Join('\n', idBorrado.OrderBy(x => x.Value).Select(x => x.Value));
                GMsj.MsgBox.Ver(Traductor.UILocal.Cadena<Ventana>("Another user has deleted a dataset and now it is not available.") + names, "Air.e online", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
            // The false result is returned whether or not deleted rows were found; only a deleted
            // `fBase` returns true.
            return false;
        }
    }
}
