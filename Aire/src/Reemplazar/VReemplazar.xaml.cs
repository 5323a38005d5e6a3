/*
 * A window that swaps one data source for another across every element of an LCA study. The user
 * picks a category in cbTipo. Index 2 is elemental flows, index 9 is Ecoinvent, and indexes 0, 1
 * and 3 to 8 are dataset sections. CargarCombos builds or shows the matching search and
 * replacement combos, and Filtrar limits the search combo to ids the study actually uses.
 * Reemplazar builds a list of new row objects and sends it to CACV.Reemplazar. If that returns
 * true, GuardarCambios writes the same changes into the in-memory rows of dsa, and the combos are
 * rebuilt so the search list reflects the new state.
 */
using BaseFuentes.Combo;
using BDExternas;
using ComplementosInterfaz;
using DataSetsBase;
using DataSetsBase.ACV;
using DataSetsBase.Ecoinvent;
using DataSetsBase.Fuentes;
using GEnums;
using GMsj;
using static Globales.Unidades;
using PasarelaBD;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;

namespace Aire.Reemplazar
{
    /// <summary>
    /// Lógica de interacción para VReemplazar.xaml
    /// </summary>
    public partial class VReemplazar : ComplementosInterfaz.Ventana, IDisposable
    {
        /// <summary>
        /// Study whose Elementos are scanned by Filtrar and rewritten by Reemplazar and
        /// GuardarCambios.
        /// </summary>
        readonly DatasetACV dsa;
        /// <summary>
        /// Search and replacement combos created in code for the dataset sections; both are null
        /// while cbTipo is at index 2 or 9, where fixed combos from the XAML are used instead.
        /// </summary>
        ComboFuente? cbBuscar; ComboFuente? cbReemplazar;
        /// <summary>
        /// Method and impact category handed to the source and Ecoinvent combos each time they are
        /// set up in CargarCombos.
        /// </summary>
        readonly GEnums.Metodos metodo; readonly TipoImpacto impacto;
        /// <summary>
        /// Set once by Dispose(bool) so a second call does nothing.
        /// </summary>
        bool disposed;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Unsubscribes the handlers this class attached and disposes the code-built combos,
        /// nulling them so CargarCombos and the handlers treat them as absent.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposed) return;
            if (disposing)
            {
                if (cbBuscar != null)
                {
                    cbBuscar.Loaded -= CbBuscar_Loaded;
                    cbBuscar.Dispose();
                    cbBuscar = null;
                }

                if (cbReemplazar != null)
                {
                    cbReemplazar.Loaded -= CbReemplazar_Loaded;
                    cbReemplazar.SeleccionCambiada -= CbReemplazar_SeleccionCambiada;
                    cbReemplazar.Dispose();
                    cbReemplazar = null;
                }
            }
            disposed = true;
        }


        /// <summary>
        /// The fixed unit, flow and Ecoinvent combos are expected to come from InitializeComponent,
        /// so it must run before any of them is touched.
        /// </summary>
        public VReemplazar(DatasetACV dsa, GEnums.Metodos metodo, TipoImpacto impacto)
        {
            InitializeComponent();
            this.dsa = dsa;
            this.metodo = metodo;
            this.impacto = impacto;

            // Only Ecoinvent versions that are present locally are offered, in both the search and
            // the replacement version combos.
            foreach (var item in GEnums.VersionEcoinvent.GetLista())
            {
                if (Globales.Fuentes.GCFuentes.Ecoinvent.TieneEcoinvent(item))
                {
                    // The version value is shifted into the upper 32 bits with 1 in the low bits
                    // before GetTxtVersion turns it into display text; for example, a value of 3
                    // becomes 0x0000000300000001.
                    cbVersion.AñadirItem(item, "v." + GEnums.VersionEcoinvent.GetTxtVersion((((ulong)item) << 32) + 1));
                    cbVersionBuscar.AñadirItem(item, "v." + GEnums.VersionEcoinvent.GetTxtVersion((((ulong)item) << 32) + 1));
                }
            }

            // The Ecoinvent entry (cbTipo item 9) stays hidden unless at least one version was
            // added, so index 9 cannot be chosen without a version to filter on.
            if (cbVersion.Items.Count != 0)
            {
                ((ComboBoxItem)cbTipo.Items[9]).Visibility = Visibility.Visible;
                // The extra model is appended last, so its position in both model combos is the
                // next TipoModelo value after the built-in ones; Filtrar and FiltroEcoinvent cast
                // the selected index straight to TipoModelo.
                if (Globales.Sesion.GCSesion.LicenciaConEcoinventEN15804())
                {
                    cbModelo.Items.Add("EN15804");
                    cbModeloBuscar.Items.Add("EN15804");
                }
                // Preselects the last version added by the loop above in both version combos.
                cbVersion.SelectedIndex = cbVersion.Items.Count - 1;
                cbVersionBuscar.SelectedIndex = cbVersionBuscar.Items.Count - 1;
            }
            // Sets the first category; ComboBox_SelectionChanged ignores this because the window
            // is not loaded yet, so the combos are loaded explicitly on the next line.
            cbTipo.SelectedIndex = 0;

            CargarCombos();
        }

        /// <summary>
        /// Botón Aceptar
        /// </summary>
        void Button_Click(object sender, RoutedEventArgs e)
        {
            Reemplazar();
        }

        /// <summary>
        /// Cambio de selección en el combo de selección de criterio
        /// </summary>
        void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Skips selection changes raised before the window is loaded, such as the one from the
            // constructor, so CargarCombos is not run twice during construction.
            if (IsLoaded)
            {
                CargarCombos();
            }
        }

        /// <summary>
        /// For the dataset sections, the search filter is applied once the newly created combo has
        /// been added to the visual tree and loaded, rather than inside CargarCombos.
        /// </summary>
        void CbBuscar_Loaded(object sender, RoutedEventArgs e)
        {
            Filtrar();
        }

        void CbReemplazar_Loaded(object sender, RoutedEventArgs e)
        {
            // Studies without carbon footprint get a replacement combo flagged SinHuellaCarbono.
            if (!dsa.Entorno.HuellaDeCarbono)
            {
                cbReemplazar.SinHuellaCarbono = true;
            }
        }

        void CbBuscar_SeleccionCambiada(object sender, EventArgs e)
        {
            // Refreshes the search unit combo for the current category: flows get units of the
            // flow's unit type, while Ecoinvent and dataset sources load their IdUnidadPara.
            if (cbTipo.SelectedIndex == 2)
            {
                if (cbFlujosB.GetIdActual().HasValue)
                {
                    var f = cbFlujosB.GetValorActual();
                    // The flow's own unit only fixes the unit type in Fija1; the units listed come
                    // from Cargar(-10).
                    cbUnidadBuscarF.Fija1 = Globales.Unidades.GCUnidades.GetTipoUnidad(f.IdUnidad);
                    cbUnidadBuscarF.Cargar(-10);
                }
            }
            else if (cbTipo.SelectedIndex == 9)
            {
                if (cbBuscaEco.GetIdActual().HasValue)
                {
                    cbUnidadBuscar.Cargar(cbBuscaEco.GetValorActual().IdUnidadPara);
                }
            }
            else if (cbBuscar != null)
            {
                if (cbBuscar.GetIdActual().HasValue)
                {
                    cbUnidadBuscar.Cargar(cbBuscar.GetValorActual().IdUnidadPara);
                }
            }
        }

        void CbReemplazar_SeleccionCambiada(object sender, EventArgs e)
        {
            if (cbTipo.SelectedIndex == 2)
            {
                if (cbFlujosR.GetIdActual().HasValue)
                {
                    CargarUnidadReemplazo();
                }
            }
            else if (cbTipo.SelectedIndex == 9)
            {
                if (cbReemplazarEco.GetIdActual().HasValue)
                {
                    CargarUnidadReemplazo();
                }
            }
            else if (cbReemplazar != null)
            {
                if (cbReemplazar.GetIdActual().HasValue)
                {
                    CargarUnidadReemplazo();
                }
            }
        }

        /// <summary>
        /// Refilters the Ecoinvent search list only when the Ecoinvent category is active and both
        /// a version and a model are selected, because the filter needs both values.
        /// </summary>
        void CbVersionModeloBuscar_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cbTipo.SelectedIndex == 9 && cbVersionBuscar.SelectedIndex != -1 && cbModeloBuscar.SelectedIndex != -1)
            {
                Filtrar();
            }
        }
        void CbVersionModelo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Passes true for the dropdown argument, whereas CargarCombos passes false when it
            // first sets this filter.
            if (cbVersion.SelectedIndex != -1 && cbModelo.SelectedIndex != -1)
            {
                FiltroEcoinvent(true);
            }
        }
        /// <summary>
        /// Carga los combo de selección correspondientes al tipo de búsqueda/reemplazo
        /// </summary>
        void CargarCombos()
        {
            // Nothing to build until a category is selected.
            if (cbTipo.SelectedIndex == -1)
            {
                return;
            }

            // The old search combo is removed from its grid, unsubscribed and disposed before a
            // new one is created, so each rebuild leaves at most one code-built combo per grid.
            if (cbBuscar != null)
            {
                gBuscar.Children.Remove(cbBuscar);
                cbBuscar.Loaded -= CbBuscar_Loaded;
                cbBuscar.Dispose();
                cbBuscar = null;
            }
            // All category-specific controls are hidden first, and the switch below shows only
            // those for the selected index.
            cbFlujosB.Visibility = Visibility.Hidden;
            cbBuscaEco.Visibility = Visibility.Hidden;
            cbUnidadBuscar.Visibility = Visibility.Collapsed;
            cbUnidadBuscarF.Visibility = Visibility.Collapsed;

            // Mirrors the search-side cleanup for the replacement combo, also removing its
            // selection handler.
            if (cbReemplazar != null)
            {
                gReemplazar.Children.Remove(cbReemplazar);
                cbReemplazar.Loaded -= CbReemplazar_Loaded;
                cbReemplazar.SeleccionCambiada -= CbReemplazar_SeleccionCambiada;
                cbReemplazar.Dispose();
                cbReemplazar = null;
            }
            cbFlujosR.Visibility = Visibility.Hidden;
            cbReemplazarEco.Visibility = Visibility.Hidden;
            spVersionReemplazar.Visibility = Visibility.Collapsed;
            spVersionBuscar.Visibility = Visibility.Collapsed;

            // Indexes 0, 1 and 3 to 8 create a pair of ComboFuente for one TipoSeccion. Index 2
            // shows the fixed flow combos, and index 9 shows the Ecoinvent combos with their
            // version pickers.
            switch (cbTipo.SelectedIndex)
            {
                case 0:
                    cbBuscar = new ComboFuente { Seccion = TipoSeccion.Almacen };
                    cbReemplazar = new ComboFuente { Seccion = TipoSeccion.Almacen };
                    break;
                case 1:
                    cbBuscar = new ComboFuente { Seccion = TipoSeccion.Combustible };
                    cbReemplazar = new ComboFuente { Seccion = TipoSeccion.Combustible };
                    break;
                case 2:
                    cbFlujosB.Visibility = Visibility.Visible;
                    cbFlujosR.Visibility = Visibility.Visible;
                    cbUnidadBuscarF.Visibility = Visibility.Visible;
                    // Calls the selection handlers directly with null arguments so the unit combos
                    // match whatever flows are already selected, then filters the search list
                    // right away, since no Loaded event will come from a new combo.
                    CbBuscar_SeleccionCambiada(cbFlujosB, null);
                    CbReemplazar_SeleccionCambiada(cbFlujosR, null);
                    Filtrar();
                    break;
                case 3:
                    cbBuscar = new ComboFuente { Seccion = TipoSeccion.Energia };
                    cbReemplazar = new ComboFuente { Seccion = TipoSeccion.Energia };
                    break;
                case 4:
                    cbBuscar = new ComboFuente { Seccion = TipoSeccion.MateriaPrima };
                    cbReemplazar = new ComboFuente { Seccion = TipoSeccion.MateriaPrima };
                    break;
                case 5:
                    cbBuscar = new ComboFuente { Seccion = TipoSeccion.Residuo };
                    cbReemplazar = new ComboFuente { Seccion = TipoSeccion.Residuo };
                    break;
                case 6:
                    cbBuscar = new ComboFuente { Seccion = TipoSeccion.Servicio };
                    cbReemplazar = new ComboFuente { Seccion = TipoSeccion.Servicio };
                    break;
                case 7:
                    cbBuscar = new ComboFuente { Seccion = TipoSeccion.UsoTerreno };
                    cbReemplazar = new ComboFuente { Seccion = TipoSeccion.UsoTerreno };
                    break;
                case 8:
                    cbBuscar = new ComboFuente { Seccion = TipoSeccion.Vehiculo };
                    cbReemplazar = new ComboFuente { Seccion = TipoSeccion.Vehiculo };
                    break;
                case 9:
                    // The Ecoinvent combos are fixed controls, so method, impact and unit
                    // reference are set here rather than in the generic setup after the switch.
                    cbBuscaEco.Visibility = Visibility.Visible;
                    cbReemplazarEco.Visibility = Visibility.Visible;
                    spVersionReemplazar.Visibility = Visibility.Visible;
                    spVersionBuscar.Visibility = Visibility.Visible;
                    cbBuscaEco.Metodo = metodo;
                    cbBuscaEco.Impacto = impacto;
                    cbReemplazarEco.Metodo = metodo;
                    cbReemplazarEco.Impacto = impacto;
                    cbUnidadBuscar.ComboRef = cbBuscaEco;
                    cbUnidadBuscar.Visibility = Visibility.Visible;
                    // Sets the replacement filter from the chosen version and model before any
                    // unit is read from the replacement combo.
                    FiltroEcoinvent(false);
                    if (cbReemplazarEco.GetIdActual().HasValue)
                    {
                        CargarUnidadReemplazo();
                    }
                    Filtrar();
                    break;
            }
            // Only non-null in the dataset sections. Between BeginInit and EndInit, ItemsSource is
            // bound to the DataContext through a path-less Binding, and the Loaded and selection
            // handlers are attached before the combo enters the grid, so CbBuscar_Loaded fires and
            // applies Filtrar.
            if (cbBuscar != null)
            {
                cbBuscar.BeginInit();
                cbBuscar.SetBinding(ItemsControl.ItemsSourceProperty, new System.Windows.Data.Binding());
                cbBuscar.Loaded += CbBuscar_Loaded;
                cbBuscar.SeleccionCambiada += CbBuscar_SeleccionCambiada;
                cbBuscar.EndInit();
                // Method and impact are assigned after EndInit, once the combo's initialization is
                // complete.
                cbBuscar.Metodo = metodo;
                cbBuscar.Impacto = impacto;
                gBuscar.Children.Add(cbBuscar);
                // The search unit combo takes its reference from the new search combo.
                cbUnidadBuscar.ComboRef = cbBuscar;
                cbUnidadBuscar.Visibility = Visibility.Visible;
            }
            if (cbReemplazar != null)
            {
                cbReemplazar.BeginInit();
                cbReemplazar.SetBinding(ItemsControl.ItemsSourceProperty, new System.Windows.Data.Binding());
                cbReemplazar.Loaded += CbReemplazar_Loaded;
                cbReemplazar.SeleccionCambiada += CbReemplazar_SeleccionCambiada;
                cbReemplazar.EndInit();
                cbReemplazar.Metodo = metodo;
                cbReemplazar.Impacto = impacto;
                gReemplazar.Children.Add(cbReemplazar);
                // If the new replacement combo already has a current item, its unit list is loaded
                // now, because no selection change will report it.
                if (cbReemplazar.GetIdActual().HasValue)
                {
                    CargarUnidadReemplazo();
                }
            }
            // Forces layout so the swapped controls are measured before the window is shown again.
            UpdateLayout();
        }

        /// <summary>
        /// Cargar unidad para reemplazo
        /// </summary>
        void CargarUnidadReemplazo()
        {
            // Flows take the unit type from the replacement flow's own unit. Ecoinvent and dataset
            // sources take it from IdUnidadPara through GetUnidadParaFuente, so cases 9 and
            // default behave the same.
            switch (cbTipo.SelectedIndex)
            {
                case 2:
                    var f = cbFlujosR.GetValorActual();
                    cbUnidadReemplazo.Fija1 = Globales.Unidades.GCUnidades.GetTipoUnidad(f.IdUnidad);
                    cbUnidadReemplazo.Cargar(-10);
                    break;
                case 9:
                    cbUnidadReemplazo.Fija1 = Globales.Unidades.GCUnidades.GetTipoUnidad(GetUnidadParaFuente(true));
                    cbUnidadReemplazo.Cargar(-10);
                    break;
                default:
                    cbUnidadReemplazo.Fija1 = Globales.Unidades.GCUnidades.GetTipoUnidad(GetUnidadParaFuente(true));
                    cbUnidadReemplazo.Cargar(-10);
                    break;
            }
        }
        /// <summary>
        /// Filtrar los datasets del entorno
        /// </summary>
        void Filtrar()
        {
            var idsBase = new List<long>();
            var idsSF = new List<uint>();

            // Maps the category index to the section that rows must match. Indexes 2 and 9 fall to
            // MAXV, which is not read because those categories use their own branches below.
            TipoSeccion tipo;
            switch (cbTipo.SelectedIndex)
            {
                case 0:
                    tipo = TipoSeccion.Almacen;
                    break;
                case 1:
                    tipo = TipoSeccion.Combustible;
                    break;
                case 3:
                    tipo = TipoSeccion.Energia;
                    break;
                case 4:
                    tipo = TipoSeccion.MateriaPrima;
                    break;
                case 5:
                    tipo = TipoSeccion.Residuo;
                    break;
                case 6:
                    tipo = TipoSeccion.Servicio;
                    break;
                case 7:
                    tipo = TipoSeccion.UsoTerreno;
                    break;
                case 8:
                    tipo = TipoSeccion.Vehiculo;
                    break;
                default:
                    tipo = TipoSeccion.MAXV;
                    break;
            }

            // Collects the distinct ids used by the study's elements, so the search combo offers
            // only sources that can be replaced. Ids of normal datasets and of SytaLia datasets
            // are kept apart because they come from different stores and may overlap.
            foreach (var eb in dsa.Elementos)
            {
                // Flows are collected by IdFlujoElemental and Ecoinvent rows by IdEcoinvent, which
                // is widened to long so both share idsBase.
                if (cbTipo.SelectedIndex == 2)
                {
                    if (eb.FlujoElementalFK != null)
                    {
                        foreach (var item in eb.FlujoElementalFK)
                        {
                            if (idsBase.IndexOf(item.IdFlujoElemental) == -1)
                            {
                                idsBase.Add(item.IdFlujoElemental);
                            }
                        }
                    }
                }
                else if (cbTipo.SelectedIndex == 9)
                {
                    if (eb.FlujoEcoinventFK != null)
                    {
                        foreach (var item in eb.FlujoEcoinventFK)
                        {
                            // IndexOf on a list keeps each id once; for example, two elements that
                            // both use Ecoinvent id 42 add 42 only once.
                            if (idsBase.IndexOf((long)item.IdEcoinvent) == -1)
                            {
                                idsBase.Add((long)item.IdEcoinvent);
                            }
                        }
                    }
                }
                else
                {
                    if (eb.FlujoDatasetFK != null)
                    {
                        foreach (var item in eb.FlujoDatasetFK)
                        {
                            // The fuel category also accepts vehicle rows whose vehicle has a fuel
                            // (IduCombustible set), so fuels used only through vehicles can still
                            // be searched; other sections need an exact Tipo match.
                            if (cbTipo.SelectedIndex == 1)
                            {
                                if (item.Tipo != TipoSeccion.Combustible && (item.Tipo != TipoSeccion.Vehiculo || !item.VehiculoFK.IduCombustible.HasValue))
                                {
                                    continue;
                                }

                                if (item.IdDataset != null)
                                {
                                    if (idsBase.IndexOf(item.IdDataset.Value) == -1)
                                    {
                                        idsBase.Add(item.IdDataset.Value);
                                    }
                                }
                                else if (item.IdSytaLia != null)
                                {
                                    if (idsSF.IndexOf(item.IdSytaLia.Value) == -1)
                                    {
                                        idsSF.Add(item.IdSytaLia.Value);
                                    }
                                }
                            }
                            else if (item.Tipo == tipo)
                            {
                                if (item.IdDataset != null)
                                {
                                    if (idsBase.IndexOf(item.IdDataset.Value) == -1)
                                    {
                                        idsBase.Add(item.IdDataset.Value);
                                    }
                                }
                                else if (item.IdSytaLia != null)
                                {
                                    if (idsSF.IndexOf(item.IdSytaLia.Value) == -1)
                                    {
                                        idsSF.Add(item.IdSytaLia.Value);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The collected lists are captured by the filter lambdas and registered under the key
            // "$ids$", so each call replaces the previous id filter.
            if (cbTipo.SelectedIndex == 2)
            {
                cbFlujosB.SetFiltroAdicional(x => idsBase.Contains(x.Id), "$ids$", false);
            }
            else if (cbTipo.SelectedIndex == 9)
            {
                // The version comes from the selected version item, and the model from the model
                // combo's index cast to TipoModelo, so the model combo's order must match the
                // enum.
                cbBuscaEco.SetFiltroAdicional(cbVersionBuscar.Get<uint>(), (TipoModelo)(byte)cbModeloBuscar.SelectedIndex, x => idsBase.Contains((long)x.Id), "$ids$", false);
            }
            else
            {
                // The type test picks the list, so a Dataset id and a SytaLia id with the same
                // value do not match each other.
                cbBuscar.SetFiltroAdicional(x => x is Dataset && idsBase.Contains(x.Id) || x is BDFuentes.BDEnMemoria.SytaLia.Modelo.Dataset && idsSF.Contains(x.Id), "$ids$", null, false);
            }
        }
        void FiltroEcoinvent(bool dropdown)
        {
            // The replacement Ecoinvent list is filtered only by version and model, with no id
            // filter, so any available activity can be chosen as the replacement.
            cbReemplazarEco.SetFiltroAdicional(cbVersion.Get<uint>(), (TipoModelo)(byte)cbModelo.SelectedIndex, null, null, dropdown);
        }
        /// <summary>
        /// Obtiene la unidad de la fuente actual (la fuente de búsqueda o la de reemplazo)
        /// </summary>
        /// <returns></returns>
        short GetUnidadParaFuente(bool reemplazar)
        {
            // Returns the IdUnidadPara of the replacement source when reemplazar is true,
            // otherwise of the search source. Flows (index 2) yield -1 and are handled elsewhere
            // through the flow's own unit.
            return cbTipo.SelectedIndex switch
            {
                2 => -1,// Calculado dinámicamente
                9 => reemplazar ? cbReemplazarEco.GetValorActual().IdUnidadPara : cbBuscaEco.GetValorActual().IdUnidadPara,
                _ => reemplazar ? cbReemplazar.GetValorActual().IdUnidadPara : cbBuscar.GetValorActual().IdUnidadPara,
            };
        }
        /// <summary>
        /// Reemplazar la fuente
        /// </summary>
        void Reemplazar()
        {
            // Counts rows added to the change list; the label shows this value after the branches,
            // whether or not CACV.Reemplazar accepts the list.
            int contadorReemplazos = 0;
            // The branch is chosen by which fixed combo is visible, which CargarCombos keeps in
            // step with cbTipo: flow combos for index 2, Ecoinvent combos for index 9, otherwise
            // the code-built combos.
            if (cbFlujosB.Visibility == Visibility.Visible)
            {
                if (cbFlujosB.GetIdActual().HasValue && cbFlujosR.GetIdActual().HasValue)
                {
                    var flujoBuscar = cbFlujosB.GetValorActual();
                    var flujoReemplazar = cbFlujosR.GetValorActual();

                    var cambios = new List<ISeccionElemento>();
                    foreach (var eb in dsa.Elementos)
                    {
                        if (eb.FlujoElementalFK != null)
                        {
                            foreach (var item in eb.FlujoElementalFK)
                            {
                                if (item.IdFlujoElemental != flujoBuscar.Id)
                                {
                                    continue;
                                }
                                // Each change copies the row's Id, IdElemento and IdEntorno and
                                // points it at the new flow. UNIDADNULA in IduCantidad tells
                                // GuardarCambios to keep the row's existing unit.
                                var item2 = new FlujoElemental() { Id = item.Id, IdElemento = item.IdElemento, IdEntorno = item.IdEntorno, IdFlujoElemental = flujoReemplazar.Id, IduCantidad = GCUnidades.UNIDADNULA };

                                // In the flow branch, every matching row is replaced, and forcing
                                // only changes the unit of rows whose unit equals the chosen
                                // search unit; rows with other units keep them.
                                if ((this.chkForzar.IsChecked ?? false) && cbUnidadBuscarF.SelectedItem != null && cbUnidadReemplazo.SelectedItem != null)
                                {
                                    if (item.IduCantidad == cbUnidadBuscarF.ID)
                                    {
                                        item2.IduCantidad = cbUnidadReemplazo.ID;
                                    }
                                }
                                cambios.Add(item2);

                                contadorReemplazos++;
                            }
                        }
                    }
                    // The in-memory rows are updated only when CACV.Reemplazar reports success.
                    if (CACV.Reemplazar(cambios))
                    {
                        GuardarCambios(cambios);
                    }
                }
            }
            else if (cbBuscaEco.Visibility == Visibility.Visible)
            {
                if (cbBuscaEco.GetIdActual().HasValue)
                {
                    if (cbReemplazarEco.GetIdActual().HasValue)
                    {
                        // Unless forcing is checked, the search and replacement units must be of
                        // the same unit type, and the window returns before counting anything.
                        if (!(this.chkForzar.IsChecked ?? false) && GCUnidades.GetTipoUnidad(GetUnidadParaFuente(false)) != GCUnidades.GetTipoUnidad(GetUnidadParaFuente(true)))
                        {
                            MsgBox.Ver(Traductor.UILocal.Cadena<App>("Units of different type cannot be replaced."), "Air.e", MessageBoxButton.OK, MessageBoxImage.Warning);
                            return;
                        }
                        // Rejects the pair when exactly one of the two sources has a second unit
                        // (IdUnidadPara2), even when forcing is checked.
                        if ((cbBuscaEco.GetValorActual().IdUnidadPara2 != null) ^ (cbReemplazarEco.GetValorActual().IdUnidadPara2 != null))
                        {
                            MsgBox.Ver(Traductor.UILocal.Cadena<App>("Units of different type cannot be replaced."), "Air.e", MessageBoxButton.OK, MessageBoxImage.Warning);
                            lblCuenta.Content = "0";
                            return;
                        }
                        // When both sources have a second unit, the two must be the same unit.
                        if (cbBuscaEco.GetValorActual().IdUnidadPara2 != null)
                        {
                            if (cbBuscaEco.GetValorActual().IdUnidadPara2 != cbReemplazarEco.GetValorActual().IdUnidadPara2)
                            {
                                MsgBox.Ver(Traductor.UILocal.Cadena<App>("Units of different type cannot be replaced."), "Air.e", MessageBoxButton.OK, MessageBoxImage.Warning);
                                lblCuenta.Content = "0";
                                return;
                            }
                        }
                        var idBuscar = cbBuscaEco.GetIdActual().Value;
                        var idReemplazar = cbReemplazarEco.GetIdActual().Value;

                        var cambios = new List<ISeccionElemento>();
                        foreach (var eb in dsa.Elementos)
                        {
                            if (eb.FlujoEcoinventFK != null)
                            {
                                foreach (var item in eb.FlujoEcoinventFK)
                                {
                                    if (item.IdEcoinvent != idBuscar)
                                    {
                                        continue;
                                    }

                                    // With forcing on, a row is replaced only if its unit equals
                                    // the chosen search unit, and it then gets the chosen
                                    // replacement unit. For example, with search unit 5, a row in
                                    // unit 5 is replaced and a row in unit 7 is left out. Without
                                    // forcing, every matching row is replaced and keeps its unit.
                                    bool agregar = false;
                                    var item2 = new FlujoEcoinvent() { Id = item.Id, IdElemento = item.IdElemento, IdEntorno = item.IdEntorno, IduCantidad = GCUnidades.UNIDADNULA };
                                    if (this.chkForzar.IsChecked ?? false)
                                    {
                                        if (cbUnidadBuscar.SelectedItem != null && cbUnidadReemplazo.SelectedItem != null)
                                        {
                                            if (item.IduCantidad == cbUnidadBuscar.ID)
                                            {
                                                item2.IduCantidad = cbUnidadReemplazo.ID;
                                                agregar = true;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        agregar = true;
                                    }

                                    if (agregar)
                                    {
                                        item2.IdEcoinvent = idReemplazar;
                                        cambios.Add(item2);
                                        contadorReemplazos++;
                                    }
                                }
                            }
                        }
                        if (CACV.Reemplazar(cambios))
                        {
                            GuardarCambios(cambios);
                        }
                    }
                }
            }
            else
            {
                // The dataset branch applies the same unit checks as the Ecoinvent one, plus a
                // vehicle rule below.
                if (cbBuscar.GetIdActual().HasValue)
                {
                    if (cbReemplazar.GetIdActual().HasValue)
                    {
                        if (!(this.chkForzar.IsChecked ?? false) && GCUnidades.GetTipoUnidad(GetUnidadParaFuente(false)) != GCUnidades.GetTipoUnidad(GetUnidadParaFuente(true)))
                        {
                            MsgBox.Ver(Traductor.UILocal.Cadena<App>("Units of different type cannot be replaced."), "Air.e", MessageBoxButton.OK, MessageBoxImage.Warning);
                            return;
                        }
                        if ((cbBuscar.GetValorActual().IdUnidadPara2 != null) ^ (cbReemplazar.GetValorActual().IdUnidadPara2 != null))
                        {
                            MsgBox.Ver(Traductor.UILocal.Cadena<App>("Units of different type cannot be replaced."), "Air.e", MessageBoxButton.OK, MessageBoxImage.Warning);
                            lblCuenta.Content = "0";
                            return;
                        }

                        // For vehicles, both sources must agree on PorPasajero, so a per-passenger
                        // vehicle cannot replace one that is not, or the other way round.
                        if (cbTipo.SelectedIndex == 8 && cbBuscar.GetValorActual().Vehiculo_FK.PorPasajero != cbReemplazar.GetValorActual().Vehiculo_FK.PorPasajero)
                        {
                            MsgBox.Ver(Traductor.UILocal.Cadena<App>("Units of different type cannot be replaced."), "Air.e", MessageBoxButton.OK, MessageBoxImage.Warning);
                            lblCuenta.Content = "0";
                            return;
                        }


                        var fuenteBuscar = cbBuscar.GetValorActual();
                        var fuenteReemplazar = cbReemplazar.GetValorActual();

                        var cambios = new List<ISeccionElemento>();
                        foreach (var eb in dsa.Elementos)
                        {
                            if (eb.FlujoDatasetFK != null)
                            {
                                foreach (var item in eb.FlujoDatasetFK)
                                {
                                    // A search source is either a Dataset, matched on IdDataset,
                                    // or a SytaLia dataset, matched on IdSytaLia; a row holds one
                                    // of these keys.
                                    if (fuenteBuscar is Dataset && item.IdDataset != null && fuenteBuscar.Id == item.IdDataset || (fuenteBuscar is not Dataset && item.IdSytaLia != null && fuenteBuscar.Id == item.IdSytaLia))
                                    {
                                        bool agregar = false;
                                        // Forcing works as in the Ecoinvent branch: rows in a
                                        // different unit from the chosen search unit are skipped.
                                        var item2 = new FlujoDataset() { Id = item.Id, IdElemento = item.IdElemento, IdEntorno = item.IdEntorno, IduCantidad = GCUnidades.UNIDADNULA };
                                        if (this.chkForzar.IsChecked ?? false)
                                        {
                                            if (cbUnidadBuscar.SelectedItem != null && cbUnidadReemplazo.SelectedItem != null)
                                            {
                                                if (item.IduCantidad == cbUnidadBuscar.ID)
                                                {
                                                    item2.IduCantidad = cbUnidadReemplazo.ID;
                                                    agregar = true;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            agregar = true;
                                        }

                                        if (agregar)
                                        {
                                            // The kind of the replacement decides which key is
                                            // filled, so a Dataset can be replaced by a SytaLia
                                            // dataset and the other way round.
                                            if (fuenteReemplazar is Dataset)
                                            {
                                                item2.IdDataset = fuenteReemplazar.Id;
                                            }
                                            else
                                            {
                                                item2.IdSytaLia = fuenteReemplazar.Id;
                                            }
                                            cambios.Add(item2);
                                            contadorReemplazos++;
                                        }
                                    }
                                }
                            }
                        }

                        if (CACV.Reemplazar(cambios))
                        {
                            GuardarCambios(cambios);
                        }
                    }
                }
            }
            // Shows how many rows were put in the change list.
            lblCuenta.Content = contadorReemplazos.ToString();
            // Rebuilding the combos refreshes the search filter, so the replaced source drops out
            // of the list. This must come after GuardarCambios, which still reads the current
            // search combo.
            CargarCombos();
        }
        /// <summary>
        /// Applies changes that CACV.Reemplazar accepted to the rows in dsa.Elementos. It finds
        /// each row again through the current search selection, then pairs it with its change by Id
        /// and IdElemento.
        /// </summary>
        void GuardarCambios(List<ISeccionElemento> cambios)
        {
            // An empty list means no rows matched, and there is nothing to apply.
            if (cambios.Count == 0)
            {
                return;
            }

            foreach (var item in dsa.Elementos)
            {
                // Each Reemplazar branch builds only one kind of change, so the first entry tells
                // which row list to update.
                if (cambios[0] is FlujoElemental)
                {
                    if (item.FlujoElementalFK != null)
                    {
                        foreach (var eb in item.FlujoElementalFK)
                        {
                            if (eb.IdFlujoElemental == cbFlujosB.GetValorActual().Id)
                            {
                                // No null check is needed here, because the flow branch adds a
                                // change for every row matching the search flow.
                                var ec = (FlujoElemental)cambios.Find(x => x.Id == eb.Id && x.IdElemento == eb.IdElemento);
                                eb.IdFlujoElemental = ec.IdFlujoElemental;
                                if (ec.IduCantidad != GCUnidades.UNIDADNULA)
                                {
                                    eb.IduCantidad = ec.IduCantidad;
                                }
                            }
                        }
                    }
                }
                else if (cambios[0] is FlujoEcoinvent)
                {
                    if (item.FlujoEcoinventFK != null)
                    {
                        foreach (var eb in item.FlujoEcoinventFK)
                        {
                            if (eb.IdEcoinvent == cbBuscaEco.GetValorActual().Id)
                            {
                                var ec = (FlujoEcoinvent)cambios.Find(x => x.Id == eb.Id && x.IdElemento == eb.IdElemento);
                                // The Ecoinvent and dataset branches skip rows whose unit differs
                                // when forcing is on, so those rows have no change and stay as
                                // they are.
                                if (ec == null)
                                {
                                    continue;
                                }
                                eb.IdEcoinvent = ec.IdEcoinvent;
                                if (ec.IduCantidad != GCUnidades.UNIDADNULA)
                                {
                                    eb.IduCantidad = ec.IduCantidad;
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (item.FlujoDatasetFK != null)
                    {
                        foreach (var eb in item.FlujoDatasetFK)
                        {
                            if (cbBuscar.GetValorActual() is Dataset && eb.IdDataset != null && cbBuscar.GetValorActual().Id == eb.IdDataset ||
                                (cbBuscar.GetValorActual() is not Dataset && eb.IdSytaLia != null && cbBuscar.GetValorActual().Id == eb.IdSytaLia))
                            {
                                var ec = (FlujoDataset)cambios.Find(x => x.Id == eb.Id && x.IdElemento == eb.IdElemento);
                                if (ec == null)
                                {
                                    continue;
                                }
                                // Both keys are copied, so a row that switches from a Dataset to a
                                // SytaLia dataset, or the other way round, drops its old key; the
                                // change object leaves the key it did not set empty.
                                eb.IdSytaLia = ec.IdSytaLia;
                                eb.IdDataset = ec.IdDataset;
                                if (ec.IduCantidad != GCUnidades.UNIDADNULA)
                                {
                                    eb.IduCantidad = ec.IduCantidad;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
