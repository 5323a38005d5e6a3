/*
 * Controls a window that lists the datasets of one section, drawn from the user's datasets and
 * from the SytaLia datasets, filters them and edits the selected user dataset. The window hands
 * its controls to the constructor, and Load then binds a ListaMezclada to the grid, wires the
 * filter and edit combo boxes to three shared string collections and applies the first filter.
 * Changes in the user datasets or categories reach the grid through ListaMezclada, and its
 * CollectionChanged event makes RecargarFiltros rebuild the source, location and category lists on
 * the dispatcher. Filtrar turns the filter controls into one predicate on the grid's view,
 * CargarEntrada copies the selected row into the edit controls, and Guardar reads them back
 * through GetDatosGuardar, while Iniciando marks stretches where the code itself is setting
 * control values.
 */
using BaseFuentes.Ventanas;
using ComplementosInterfaz;
using DataSetsBase;
using DataSetsBase.Fuentes;
using DataSetsBase.Fuentes_Comunes;
using Globales;
using static Globales.FlujosElementales;
using static Globales.Fuentes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Traductor;

namespace BaseFuentes
{
    /// <summary>
    /// Holds references to one window's controls and works on them directly. Load must run before
    /// the other methods: RecargarFiltros, Nueva and Dispose cast lista.DataContext to
    /// ListaMezclada, and Filtrar sets the filter on the grid's items. Dispose undoes the
    /// subscription that Load makes and disposes the merged list.
    /// </summary>
    public class CtlMetodosComunes : IDisposable
    {
        /// <summary>
        /// Number of fixed leading grid columns. CargarColumnas removes every column from this
        /// index on before it adds the impact columns, so with 10 columns present the ones at
        /// indices 7, 8 and 9 go and the first seven stay.
        /// </summary>
        protected int COLS_DG = 7;

        #region DATOS NECESARIOS
        /// <summary>
        /// Filtrar shows only items whose Seccion equals this value, Nueva creates datasets in it,
        /// and SetTitulo picks the title and icon from it.
        /// </summary>
        protected GEnums.TipoSeccion SECCION;
        /// <summary>
        /// Name given to a dataset created by Nueva.
        /// </summary>
        protected string NUEVA;
        protected UserControl wnd;
        protected DataGrid lista;
        protected CheckBox chkFObsoleto;
        protected ComboBox cbCategoria, cbFFuente, cbFTipo, cbFuente, cbFUbicacion, cbUbicacion;
        protected ComboMetodos cbMetodos;
        protected TextBoxFiltroHashtag txtFNombre;
        protected TextBox txtNombre, txtDescripcion, txtHashtag;
        protected Calendar dpFFecha;
        protected DatePicker dpFechaInicio, dpFechaFin;
        protected ComboUnidad cbPara;
        /// <summary>
        /// Both duration controls are null when the protected constructor is used; the code checks
        /// chkDuracion before using either of them.
        /// </summary>
        protected ComboUnidad? cbUnidadDuracion;
        protected CheckBox? chkDuracion;
        protected Button btGuardar;
        protected GroupBox gbDatos;

        /// <summary>
        /// True while this class fills lists or edit controls itself. CargarEntrada skips its
        /// selection-count check while it is set and sets it while loading a row; RecargarFiltros
        /// sets it while it restores the filter selections.
        /// </summary>
        public bool Iniciando { get; set; } = false;
        /// <summary>
        /// Backing lists for the filter and edit combo boxes. RecargarFiltros clears and refills
        /// them, so every bound control sees the new contents without being rebound.
        /// </summary>
        protected ObservableCollection<string> loCategorias = [];
        protected ObservableCollection<string> loFuentes = [];
        protected ObservableCollection<string> loUbicaciones = [];
        #endregion
        /// <summary>
        /// Variant for windows with no duration controls; it forwards null for cbUnidadDuracion and
        /// chkDuracion to the full constructor.
        /// </summary>
        protected CtlMetodosComunes(GEnums.TipoSeccion seccion, string txtNueva, UserControl wnd, DataGrid lista, CheckBox chkFObsoleto
            , ComboBox cbCategoria, ComboBox cbFFuente, ComboBox cbFuente, ComboBox cbFTipo, ComboBox cbFUbicacion, ComboBox cbUbicacion, TextBoxFiltroHashtag txtFNombre, TextBox txtNombre, TextBox txtDescripcion
            , TextBox txtHashtag, Calendar dpFFecha, DatePicker dpFechaInicio, DatePicker dpFechaFin, ComboUnidad cbPara, ComboMetodos cbMetodos
            , Button btGuardar, GroupBox gbDatos)
            : this( seccion,  txtNueva,  wnd,  lista,  chkFObsoleto,  cbCategoria,  cbFFuente,  cbFuente, cbFTipo,  cbFUbicacion,  cbUbicacion, null, txtFNombre, txtNombre,  txtDescripcion,  txtHashtag,  dpFFecha,  dpFechaInicio,  dpFechaFin,  null,  cbPara,  cbMetodos,  btGuardar,  gbDatos)
        {         
        }

        /// <summary>
        /// Only stores the controls; nothing is bound or read until Load.
        /// </summary>
        public CtlMetodosComunes(GEnums.TipoSeccion seccion, string txtNueva, UserControl wnd, DataGrid lista, CheckBox chkFObsoleto
           , ComboBox cbCategoria, ComboBox cbFFuente, ComboBox cbFuente, ComboBox cbFTipo, ComboBox cbFUbicacion, ComboBox cbUbicacion, ComboUnidad? cbUnidadDuracion, TextBoxFiltroHashtag txtFNombre, TextBox txtNombre, TextBox txtDescripcion
           , TextBox txtHashtag, Calendar dpFFecha, DatePicker dpFechaInicio, DatePicker dpFechaFin, CheckBox? chkDuracion, ComboUnidad cbPara, ComboMetodos cbMetodos
           , Button btGuardar, GroupBox gbDatos)
        {
            this.SECCION = seccion;
            this.NUEVA = txtNueva;
            this.wnd = wnd;
            this.lista = lista;
            this.chkFObsoleto = chkFObsoleto;
            this.cbCategoria = cbCategoria;
            this.cbFFuente = cbFFuente;
            this.cbFuente = cbFuente;
            this.cbFTipo = cbFTipo;
            this.cbFUbicacion = cbFUbicacion;
            this.cbUbicacion = cbUbicacion;
            this.txtFNombre = txtFNombre;
            this.txtNombre = txtNombre;
            this.txtDescripcion = txtDescripcion;
            this.txtHashtag = txtHashtag;
            this.dpFFecha = dpFFecha;
            this.dpFechaInicio = dpFechaInicio;
            this.dpFechaFin = dpFechaFin;
            this.cbPara = cbPara;
            this.cbMetodos = cbMetodos;
            this.chkDuracion = chkDuracion;
            this.cbUnidadDuracion = cbUnidadDuracion;
            this.btGuardar = btGuardar;
            this.gbDatos = gbDatos;
        }

        #region IDispodable
        /// <summary>
        /// Keeps a second Dispose call from detaching and disposing again.
        /// </summary>
        protected bool disposed = false;
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                disposed = true;
                if(disposing)
                {
                    // DataContext is null before Load has run or after an earlier dispose;
                    // otherwise it is the ListaMezclada made in Iniciar, whose own Dispose removes
                    // its handlers from the user dataset collections.
                    if (lista.DataContext != null)
                    {
                        ((ListaMezclada)lista.DataContext).CollectionChanged -= Lista_CollectionChanged;
                        ((ListaMezclada)lista.DataContext).Dispose();
                        // Clearing the context unbinds the grid from a list that no longer
                        // forwards changes.
                        lista.DataContext = null;
                    }
                }
            }
        }
        #endregion
        #region INTERFAZ
        /// <summary>
        /// Item to select once loading finishes. Iniciar selects it and then sets it back to null,
        /// so it applies only to the next Load.
        /// </summary>
        protected DataSetsBase.Fuentes_Comunes.FuenteBase? idPersonalizada;
        public void SetIdPersonalizada(DataSetsBase.Fuentes_Comunes.FuenteBase? dataset)
        {
            idPersonalizada = dataset;
        }

        /// <summary>
        /// Sets the title and icon of the hosting window, which must be a Ventana, from the
        /// section. The resource dictionary is loaded again on every call.
        /// </summary>
        public void SetTitulo()
        {
            Ventana w = (Ventana)wnd.Parent;
            ResourceDictionary dicImagenes = new ResourceDictionary() { Source = new Uri("pack://application:,,,/ComplementosInterfaz;component/Resources/IconosFuentes.xaml") };
            switch(SECCION)
            {
                case GEnums.TipoSeccion.Almacen:
                    w.Title = UILocal.Cadena<Ventana>("sf82");
                    w.Icon = (ImageSource)dicImagenes["ico_almacenes"];
                    break;
                case GEnums.TipoSeccion.Combustible:
                    w.Title = UILocal.Cadena<Ventana>("sf64");
                    w.Icon = (ImageSource)dicImagenes["ico_combustibles"];
                    break;
                case GEnums.TipoSeccion.Energia:
                    w.Title = UILocal.Cadena<Ventana>("sf65");
                    w.Icon = (ImageSource)dicImagenes["ico_energias"];
                    break;
                case GEnums.TipoSeccion.MateriaPrima:
                    w.Title = UILocal.Cadena<Ventana>("sf52");
                    w.Icon = (ImageSource)dicImagenes["ico_materias"];
                    break;
                case GEnums.TipoSeccion.Residuo:
                    w.Title = UILocal.Cadena<Ventana>("sf66");
                    w.Icon = (ImageSource)dicImagenes["ico_residuos"];
                    break;
                case GEnums.TipoSeccion.Servicio:
                    w.Title = UILocal.Cadena<Ventana>("sf68");
                    w.Icon = (ImageSource)dicImagenes["ico_procesos_servicios"];
                    break;
                case GEnums.TipoSeccion.UsoTerreno:
                    w.Title = UILocal.Cadena<Ventana>("sf72");
                    w.Icon = (ImageSource)dicImagenes["ico_usosterreno"];
                    break;
                case GEnums.TipoSeccion.Vehiculo:
                    w.Title = UILocal.Cadena<Ventana>("sf74");
                    w.Icon = (ImageSource)dicImagenes["ico_vehiculos"];
                    break;
                // Any section not listed above gets a fixed title and a bitmap icon instead of a
                // dictionary entry.
                default:
                    w.Title = "Ecoinvent";
                    w.Icon = new BitmapImage(new Uri("pack://application:,,,/ComplementosInterfaz;component/Resources/ecoinvent_ico.png"));
                    break;
            }
        }
        public GEnums.Metodos GetMetodoSeleccionado()
        {
            return cbMetodos.GetMetodo();
        }

        /// <summary>
        /// Returns the result of Iniciar, which returns true on its only exit.
        /// </summary>
        public bool Load()
        {
           return Iniciar();
        }

        /// <summary>
        /// Binds the controls and applies the first filter. The order matters: the grid context and
        /// the combo sources must exist before the filters and sorts are set on their views, and
        /// the collection handler is attached before Filtrar so later changes rebuild the lists.
        /// </summary>
        protected bool Iniciar()
        {
            Iniciando = true;
            // Shows the busy cursor until the binding work below is done.
            GCursor.Estado.ActivarAsync(false);
            // Enumerating this list walks the user datasets first and the SytaLia datasets after
            // them.
            lista.DataContext = new ListaMezclada();
            cbCategoria.DataContext = loCategorias;
            cbFFuente.DataContext = loFuentes;
            // The edit combo boxes get their own view over the same collection, so the filter set
            // on them below hides "(All)" and "(Undefined)" only there and not in the filter combo
            // boxes.
            cbFuente.ItemsSource = new CollectionViewSource() { Source = loFuentes }.View;
            cbFUbicacion.DataContext = loUbicaciones;
            cbUbicacion.ItemsSource = new CollectionViewSource() { Source = loUbicaciones }.View;
            txtFNombre.SetDataContext(loCategorias);
            
            ((ICollectionView)cbFuente.ItemsSource).Filter = x => (string)x != UILocal.Cadena<Ventana>("(All)") && (string)x != UILocal.Cadena<Ventana>("(Undefined)");
            ((ICollectionView)cbUbicacion.ItemsSource).Filter = x => (string)x != UILocal.Cadena<Ventana>("(All)") && (string)x != UILocal.Cadena<Ventana>("(Undefined)");
            // An empty property name sorts the strings themselves in ascending order.
            cbFFuente.Items.SortDescriptions.Add(new SortDescription("", ListSortDirection.Ascending));
            cbFuente.Items.SortDescriptions.Add(new SortDescription("", ListSortDirection.Ascending));
            cbFUbicacion.Items.SortDescriptions.Add(new SortDescription("", ListSortDirection.Ascending));
            cbUbicacion.Items.SortDescriptions.Add(new SortDescription("", ListSortDirection.Ascending));
            
            ((ListaMezclada)lista.DataContext).CollectionChanged += Lista_CollectionChanged;
            // Only marks the sort arrow on column 1; the row order comes from the SortDescription
            // on Nombre below.
            lista.Columns[1].SortDirection = ListSortDirection.Ascending;
            lista.Items.SortDescriptions.Add(new SortDescription("Nombre", ListSortDirection.Ascending));
            CargarColumnas(cbMetodos.GetMetodo());
            // Clearing the date means Filtrar adds no year condition.
            dpFFecha.SelectedDate = null;
            Filtrar();
            Iniciando = false;

            // Called directly with null arguments to fill the source, location and category lists
            // the first time; the handler ignores both arguments and posts the work to the
            // dispatcher, so the lists fill after Iniciar returns.
            Lista_CollectionChanged(null, null);
            GCursor.Estado.DesactivarAsync();

            // If the requested item is not in the grid's view, SelectedItem stays null and nothing
            // is scrolled.
            if (idPersonalizada != null)
            {
                lista.SelectedItem = idPersonalizada;
                if (lista.SelectedItem != null)
                {
                    lista.ScrollIntoView(lista.SelectedItem);
                }
                idPersonalizada = null;
            }

            // Pressing Enter in the name filter box applies the filters again.
            txtFNombre.EvKeyReturn += (s, e) => { Filtrar(); };

            return true;
        }

        /// <summary>
        /// Posts the rebuild to the window's dispatcher and disables the window while
        /// RecargarFiltros runs so user input cannot change the filter combo boxes meanwhile.
        /// </summary>
        private void Lista_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs? e)
        {
            wnd.Dispatcher.BeginInvoke(() =>
            {
                wnd.IsEnabled = false;
                RecargarFiltros();
                wnd.IsEnabled = true;
            });
        }
        /// <summary>
        /// Rebuilds the impact columns for the method now chosen in cbMetodos.
        /// </summary>
        public void CambiarMetodo()
        {
            CargarColumnas(cbMetodos.GetMetodo());
        }
        /// <summary>
        /// The local list named lista hides the grid field, so the grid is reached through
        /// this.lista. Each impact type returned for the method becomes one right-aligned column
        /// 100 wide.
        /// </summary>
        protected void CargarColumnas(GEnums.Metodos metodo)
        {
            while (this.lista.Columns.Count > COLS_DG)
            {
                this.lista.Columns.RemoveAt(COLS_DG);
            }

            List<GEnums.TipoImpacto> lista = [];
            GCFactores.GetImpactos(ref lista, metodo);
            Ventanas.CConversorImpactos conversor = new Ventanas.CConversorImpactos();
            foreach (var item in lista)
            {
                // The binding has no path, so the converter gets the whole row item; the
                // ParameterImpactos carries this controller and the impact type so the converter
                // can work out that column's value.
                DataGridTextColumn columna = new DataGridTextColumn() { Binding = new Binding() { }, ElementStyle = (Style)this.lista.FindResource("alnRight"), Width = 100 };
                ((Binding)columna.Binding).Converter = conversor;
                ((Binding)columna.Binding).ConverterParameter = new Ventanas.ParameterImpactos() { MetodosComunes = this, Tipo = item };

                // The header is a panel with a 16-pixel icon and the unit text; its name is "sp"
                // followed by the impact type's numeric value, and the tooltip is the impact's
                // name for the method in cbMetodos.
                StackPanel sp = new StackPanel() { Name = $"sp{(byte)item}", Orientation = Orientation.Horizontal, ToolTip = GCFactores.GetNombreImpacto(cbMetodos.GetMetodo(), item)};

                sp.Children.Add(new Image());
                sp.Children.Add(new TextBlock());
                ((Image)sp.Children[0]).Source = new BitmapImage(GCFactores.GetRutaImagen(item));
                ((Image)sp.Children[0]).Height = 16;
                ((TextBlock)sp.Children[1]).Text = $"  {GCFactores.GetNombreUnidad(metodo, item)}{GCFactores.GetNombreUnidadIndicador(metodo, item)}";
                ((TextBlock)sp.Children[1]).FontSize = 10;
                columna.Header = sp;
                this.lista.Columns.Add(columna);
            }
        }
        /// <summary>
        /// Rebuilds the source, location and category lists from the items now in the merged list
        /// and restores the previous filter selections by position. The two sentinel entries go in
        /// first, at positions 0 and 1, so position 0 ("(All)") is what remains selected when the
        /// earlier choice no longer exists.
        /// </summary>
        private void RecargarFiltros()
        {
            Iniciando = true;
            string? fuenteSeleccionada = (string?)cbFFuente.SelectedItem;
            string? ubicacionSeleccionada = (string?)cbFUbicacion.SelectedItem;
            int posF = 0;
            int posU = 0;
            loCategorias.Clear();
            loUbicaciones.Clear();
            loFuentes.Clear();

            loFuentes.Add(UILocal.Cadena<Ventana>("(All)"));
            loFuentes.Add(UILocal.Cadena<Ventana>("(Undefined)"));
            loUbicaciones.Add(UILocal.Cadena<Ventana>("(All)"));
            loUbicaciones.Add(UILocal.Cadena<Ventana>("(Undefined)"));

            // On a database error it returns here, after the clearing and sentinels above, so the
            // source and location lists hold only the two sentinels and the categories stay empty.
            if (GCFuentes.Usuario.GetDatasetsUsuario(out DatasetsUsuario? lDatasetsUsuario) == GEnums.ResultadoBDOnline.Error) return;
            foreach (DataSetsBase.Fuentes_Comunes.FuenteBase fuente in (ListaMezclada)lista.DataContext)
            {
                string fuen = fuente.Fuente;
                string ubic = fuente.Ubicacion;

                // For SytaLia datasets the source and location are read through the derived type's
                // own members rather than through FuenteBase.
                if (fuente is BDFuentes.BDEnMemoria.SytaLia.Modelo.Dataset ds)
                {
                    fuen = ds.Fuente;
                    ubic = ds.Ubicacion;
                }
                if (!string.IsNullOrEmpty(fuen))
                {
                    // Sources of obsolete items are listed only when obsolete items are shown;
                    // locations are listed whatever their item's state.
                    if (chkFObsoleto.IsChecked == true || !fuente.Obsoleto)
                    {
                        if (!loFuentes.Contains(fuen))
                        {
                            loFuentes.Add(fuen);
                            // Records the new position of the earlier selection when it reappears,
                            // e.g. with the sentinels at 0 and 1, a previously chosen source added
                            // third ends up at position 2.
                            if (fuenteSeleccionada != null && fuenteSeleccionada == fuen)
                            {
                                posF = loFuentes.IndexOf(fuen);
                            }
                        }
                    }
                }
                if (!string.IsNullOrEmpty(ubic))
                {
                    if (!loUbicaciones.Contains(ubic))
                    {
                        loUbicaciones.Add(ubic);
                        if (ubicacionSeleccionada != null && ubicacionSeleccionada == ubic)
                        {
                            posU = loUbicaciones.IndexOf(ubic);
                        }
                    }
                }
            }

            // Category names come from the SytaLia table first, then from the user's table when no
            // name already there matches by EsIgual, and are added sorted. With SytaLia "Agua" and
            // user "agua" and "Suelo" the result is Agua, Suelo.
            List<string> listaCategorias = [];
            foreach (var item in GCFuentes.SytaLia.GetDS.Categorias)
            {
                string cat = item.Value.Nombre;
                listaCategorias.Add(cat);
            }
            foreach (var item in lDatasetsUsuario.Categorias)
            {
                if (!listaCategorias.Any(x=>x.EsIgual(item.Value.Nombre)))
                {
                    listaCategorias.Add(item.Value.Nombre);
                }
            }
            foreach (string cat in listaCategorias.Order())
            {                    
                loCategorias.Add(cat);
            }

            // Setting the selections here raises the combo boxes' change events while Iniciando is
            // still true.
            cbFFuente.SelectedIndex = posF;
            cbFUbicacion.SelectedIndex = posU;
            Iniciando = false;
        }
        /// <summary>
        /// The obsolete checkbox affects both the listed sources and the row filter, so both are
        /// redone; the list rebuild runs later on the dispatcher, while Filtrar runs now.
        /// </summary>
        public void FiltrarPorObsoleto()
        {
            Lista_CollectionChanged(null, null);
            Filtrar();
        }

        /// <summary>
        /// Collects one predicate per active filter control, joins them with AND and sets the
        /// result as the grid view's filter. The section predicate is added first in every case, so
        /// the joined predicate is never null.
        /// </summary>
        public virtual void Filtrar()
        {
            List<Predicate<object>> lista = [];

            lista.Add(x => ((DataSetsBase.Fuentes_Comunes.FuenteBase)x).Seccion == SECCION);

            if (chkFObsoleto.IsChecked != true)
            {
                lista.Add(x => !((DataSetsBase.Fuentes_Comunes.FuenteBase)x).Obsoleto);
            }

            // Words of the name filter are split on spaces, trimmed, emptied ones dropped and
            // repeats removed with EsIgual. Each remaining word must occur in Nombre followed by
            // Descripcion, so "acero laminado" keeps only items containing both words; the two
            // fields are joined without a separator, so a word can also match across their
            // boundary.
            string[] txtNombres = txtFNombre.GetTexto().Split(" ");
            List<string> listaNombres = [];
            foreach (var item in txtNombres)
            {
                if(item.Trim().Length>0 && !listaNombres.Any(x=>x.EsIgual(item.Trim()))) listaNombres.Add(item.Trim());
            }
            if (listaNombres.Count>0)
            {
                Predicate<object>? cate = null;
                for (int pos = 0; pos < listaNombres.Count; pos++)
                {
                    string txt = listaNombres[pos];
                    if(cate==null)cate = x => (((DataSetsBase.Fuentes_Comunes.FuenteBase)x).Nombre + ((DataSetsBase.Fuentes_Comunes.FuenteBase)x).Descripcion).Contiene(txt);
                    else
                    {
                        // The earlier chain is copied into a local so the new lambda calls that
                        // chain; capturing cate itself would make the predicate call itself.
                        Predicate<object> predicate = cate;
                        cate = x => predicate(x) && (((DataSetsBase.Fuentes_Comunes.FuenteBase)x).Nombre + ((DataSetsBase.Fuentes_Comunes.FuenteBase)x).Descripcion).Contiene(txt);
                    }
                }
                lista.Add(cate);
            }
            listaNombres.Clear();
            // Categories typed as hashtags in the name filter box, with repeats removed.
            foreach (var item in txtFNombre.GetCategorias())
            {
                if(!listaNombres.Any(x=>x.EsIgual(item))) listaNombres.Add(item);
            }
            // When the user database returns an error, no category condition is added at all.
            if (listaNombres.Count > 0 && GCFuentes.Usuario.GetDatasetsUsuario(out DatasetsUsuario? lDatasetsUsuario) != GEnums.ResultadoBDOnline.Error)
            {
                Predicate<object>? catss = null;
                for (int pos = 0; pos < listaNombres.Count; pos++)
                {
                    string txt = listaNombres[pos];
                    // Each name is looked up by EsIgual in both category tables, since the user's
                    // categories and the SytaLia categories have separate ids.
                    ushort? cat1id = lDatasetsUsuario.Categorias.Select(x=>x.Value).FirstOrDefault(x => x.Nombre.EsIgual(txt))?.Id;
                    ushort? cat2id = GCFuentes.SytaLia.GetDS.Categorias.Select(x=>x.Value).FirstOrDefault(x => txt.EsIgual(x.Nombre))?.Id;

                    Predicate<object>? catCombinado = null;
                    // When the name exists in both tables, an item passes if it is a user dataset
                    // with the user id or a SytaLia dataset with the SytaLia id.
                    if (cat1id != null && cat2id != null)
                    {
                        catCombinado = x =>
                        {
                            if (x is not Dataset ds || !ds.DatasetCategorias_FK.Any(y => y.IdCategoria == cat1id))
                            {
                                return x is BDFuentes.BDEnMemoria.SytaLia.Modelo.Dataset dss && dss.DatasetCategorias_FK.Any(y => y.IdCategoria == cat2id);
                            }
                            return true;
                        };
                    }
                    else if(cat1id != null)
                    {
                        catCombinado = x =>
                        {
                            return x is Dataset ds && ds.DatasetCategorias_FK.Any(y => y.IdCategoria==cat1id);
                        };
                    }
                    else if(cat2id != null)
                    {
                        catCombinado = x =>
                        {
                            return x is BDFuentes.BDEnMemoria.SytaLia.Modelo.Dataset ds && ds.DatasetCategorias_FK.Any(y => y.IdCategoria == cat2id);
                        };
                    }

                    // Category conditions are joined with AND, so an item must carry every listed
                    // category; a null catCombinado in a later step makes the joined predicate
                    // false for every item.
                    if(catss == null)
                    {
                        catss = catCombinado;
                    }
                    else
                    {
                        Predicate<object>? catssAnt = catss;
                        catss = x => catssAnt(x) && catCombinado != null && catCombinado(x);
                    }
                }
                if (catss != null)
                {
                    lista.Add(catss);
                }
                else // En caso de que las categorias no pertenezcan a la base de datos, devolverá FALSE siempre
                {
                    // Reached only when no listed name resolves to an id in either table, so every
                    // row is hidden.
                    lista.Add(x=>false);
                }
            }

            // "(All)" adds no condition; "(Undefined)" keeps only items whose Fuente is null, so
            // an empty-string source does not match it; any other entry compares with EsIgual.
            if (cbFFuente.SelectedIndex > -1 && (string)cbFFuente.SelectedItem != UILocal.Cadena<Ventana>("(All)"))
            {
                if ((string)cbFFuente.SelectedItem == UILocal.Cadena<Ventana>("(Undefined)"))
                {
                    lista.Add(x => ((DataSetsBase.Fuentes_Comunes.FuenteBase)x).Fuente == null);
                }
                else
                {
                    string txt = (string)cbFFuente.SelectedItem;
                    lista.Add(x => ((DataSetsBase.Fuentes_Comunes.FuenteBase)x).Fuente != null && ((DataSetsBase.Fuentes_Comunes.FuenteBase)x).Fuente.EsIgual(txt));
                }
            }
            // Same three cases as the source filter, applied to Ubicacion.
            if (cbFUbicacion.SelectedIndex > -1 && cbFUbicacion.SelectedItem.ToString() != UILocal.Cadena<Ventana>("(All)"))
            {
                if ((string)cbFUbicacion.SelectedItem == UILocal.Cadena<Ventana>("(Undefined)"))
                {
                    lista.Add(x => ((DataSetsBase.Fuentes_Comunes.FuenteBase)x).Ubicacion == null);
                }
                else
                {
                    string txt = (string)cbFUbicacion.SelectedItem;
                    lista.Add(x => ((DataSetsBase.Fuentes_Comunes.FuenteBase)x).Ubicacion != null && ((DataSetsBase.Fuentes_Comunes.FuenteBase)x).Ubicacion.EsIgual(txt));
                }
            }
            if (dpFFecha.SelectedDate != null)
            {
                // Only the year of the chosen day is used; the test day is 30 June of that year,
                // and an item passes when that day lies within its start and end dates, a missing
                // start or end counting as open. An item ending in the first half of that year is
                // hidden.
                DateTime fecha = new DateTime(((DateTime)dpFFecha.SelectedDate).Year, 6, 30);
                lista.Add(x => fecha >= (((DataSetsBase.Fuentes_Comunes.FuenteBase)x).FechaInicio ?? DateTime.MinValue) && fecha <= (((DataSetsBase.Fuentes_Comunes.FuenteBase)x).FechaFin ?? DateTime.MaxValue));
            }
            // Index 0 adds nothing, index 2 keeps only HuellaCarbono items, and any other index
            // keeps every other type.
            if (cbFTipo.SelectedIndex > 0)
            {
                if(cbFTipo.SelectedIndex == 2) lista.Add(x => ((DataSetsBase.Fuentes_Comunes.FuenteBase)x).Tipo == GEnums.TipoFuente.HuellaCarbono);
                else lista.Add(x => ((DataSetsBase.Fuentes_Comunes.FuenteBase)x).Tipo != GEnums.TipoFuente.HuellaCarbono);
            }

            Predicate<object>? cod = null;

            // Each iteration's item is a fresh variable, so every lambda keeps its own predicate.
            foreach (Predicate<object> item in lista)
            {
                if (cod == null)
                {
                    cod = item;
                }
                else
                {
                    Predicate<object> lastCod = cod;
                    cod = (x) => lastCod(x) && item(x);
                }
            }

            ((CollectionView)this.lista.Items).Filter = cod;
        }

        /// <summary>
        /// Creates a user dataset of the given type in this section and selects it. The type test
        /// matters because a SytaLia dataset can carry the same numeric id; if the new item is not
        /// yet in the list, nothing is selected.
        /// </summary>
        public void Nueva(GEnums.TipoFuente tipo)
        {
            if (GCFuentes.Usuario.Datasets.Crear(SECCION, tipo, NUEVA, out uint idNueva))
            {
                lista.SelectedItem = ((ListaMezclada)lista.DataContext).FirstOrDefault(x => x is Dataset && x.Id == idNueva);
                if (lista.SelectedItem != null)
                {
                    lista.ScrollIntoView(lista.SelectedItem);
                }
            }
        }
        /// <summary>
        /// Splits the selection by origin and sends the ids to the duplicator of each store; both
        /// calls are made even when one list is empty, and the selection is cleared afterwards.
        /// </summary>
        public void Duplicar()
        {
            List<uint> lstUsuario = [];
            List<uint> lstSF = [];
            foreach (DataSetsBase.Fuentes_Comunes.FuenteBase ds in lista.SelectedItems)
            {
                if (ds is BDFuentes.BDEnMemoria.SytaLia.Modelo.Dataset)
                    lstSF.Add(ds.Id);
                else
                    lstUsuario.Add(ds.Id);
            }
            GCFuentes.Usuario.Datasets.DuplicarFilas(lstUsuario);
            GCFuentes.SytaLia.DuplicarFilas(lstSF);
            lista.SelectedIndex = -1;
        }
        /// <summary>
        /// Asks for confirmation, then deletes only the selected user datasets; SytaLia items in
        /// the selection are skipped.
        /// </summary>
        public void Eliminar()
        {
            if (GMsj.MsgBox.Ver(Traductor.UILocal.Cadena<Ventana>("Do you want to delete the dataset/s?"), "Air.e", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.No) return;
            List<uint> lista = [];
            foreach (DataSetsBase.Fuentes_Comunes.FuenteBase ds in this.lista.SelectedItems)
            {
                if (ds is Dataset)
                    lista.Add(ds.Id);
            }
            GCFuentes.Usuario.Datasets.Borrar(lista);
        }
        /// <summary>
        /// Closes the hosting window, then hands the selected item to the main window, which must
        /// implement IBuscable.
        /// </summary>
        public void Buscar()
        {
            ((Window)wnd.Parent).Close();
            ((IBuscable)System.Windows.Application.Current.MainWindow).Buscar((FuenteBase)lista.SelectedItem);
        }
        /// <summary>
        /// Loads the selected row into the edit controls. Outside loading it first enables the data
        /// group only for a single selection and resets the save button colour; with zero or
        /// several rows selected it stops there.
        /// </summary>
        public virtual void CargarEntrada()
        {
            if (!Iniciando)
            {
                gbDatos.IsEnabled = lista.SelectedItems.Count == 1;
                btGuardar.Background = SystemColors.ScrollBarBrush;
                if (lista.SelectedItems.Count != 1) return;
            }
            if (lista.SelectedItem == null) return;

            Iniciando = true;
            string? fuente = ((FuenteBase)lista.SelectedItem).Fuente;
            cbFuente.SelectedItem = fuente;
            string? ubicacion = ((FuenteBase)lista.SelectedItem).Ubicacion;
            cbUbicacion.SelectedItem = ubicacion;
            List<string> categorias = [];

            // SytaLia categories are looked up by id in the SytaLia table; user categories are
            // looked up in the user's table below.
            if (lista.SelectedItem is BDFuentes.BDEnMemoria.SytaLia.Modelo.Dataset dataset1)
            {
                foreach(ushort cat in dataset1.DatasetCategorias_FK.Select(x=>x.IdCategoria))
                {
                    categorias.Add("#"+GCFuentes.SytaLia.GetDS.Categorias[cat].Nombre);
                }
            }
            else
            {
                // Iniciando is cleared while the user database is read and set again afterwards.
                // If the selection has gone by then, the method runs again with Iniciando false,
                // which disables the group and returns.
                Iniciando = false;
                if (GCFuentes.Usuario.GetDatasetsUsuario(out DatasetsUsuario? user) != GEnums.ResultadoBDOnline.Error)
                {
                    if (lista.SelectedItem == null)
                    {
                        CargarEntrada();
                        return;
                    }
                    if (((Dataset)lista.SelectedItem).DatasetCategorias_FK != null)
                    {
                        foreach (ushort cat in ((Dataset)lista.SelectedItem).DatasetCategorias_FK.Select(x=>x.IdCategoria))
                        {
                            categorias.Add("#"+user.Categorias[cat].Nombre);
                        }
                    }
                }
                Iniciando = true;
            }
            // Walks backwards so RemoveAt does not shift entries still to be checked. Categories
            // already written in the description are left out of the hashtag box: names with
            // spaces are looked for as "#{name}", others through ContieneHashtag. With description
            // "uses #agua daily" and categories "#agua" and "#Suelo Fértil", the box gets "#Suelo
            // Fértil".
            for (int pos = categorias.Count - 1; pos >= 0; pos--) //EVITAR QUE SE REPITAN LAS CATEGORIAS YA MENCIONADAS EN LA DESCRIPCION
            {
                if (categorias[pos].Contains(' ') && txtDescripcion.Text.Contains($"#{{{categorias[pos][1..]}}}")) //CATEGORIAS CON ESPACIOS
                {
                    categorias.RemoveAt(pos);
                }
                else if (ContieneHashtag(txtDescripcion.Text.Trim(), categorias[pos])) //CATEGORIAS SIN ESPACIOS
                {
                    categorias.RemoveAt(pos);
                }
            }
            txtHashtag.Text = string.Join(' ', categorias);
            // Selects the first remaining category, without its leading "#", in the category combo
            // box.
            if(categorias.Count>0)cbCategoria.SelectedItem = categorias[0][1..];

            // A user dataset with references gets its unit loaded locked and its duration checkbox
            // disabled; other items load the unit freely.
            if (lista.SelectedItem is Dataset ds && GCFuentes.Usuario.Datasets.TieneReferencias(ds.Id))
            {                
                cbPara.CargarBloqueada(ds.IdUnidadPara);
                if (chkDuracion != null) chkDuracion.IsEnabled = false;
            }
            else
            {
                cbPara.Cargar(((FuenteBase)lista.SelectedItem).IdUnidadPara);
                if (chkDuracion != null) chkDuracion.IsEnabled = true;
            }
            // The duration checkbox mirrors whether IdUnidadPara2 is set, and the duration unit is
            // loaded only when it is; this relies on cbUnidadDuracion being supplied together with
            // chkDuracion.
            if (chkDuracion !=null)
            {
                if (((FuenteBase)lista.SelectedItem).IdUnidadPara2 == null)
                {
                    chkDuracion.IsChecked = false;
                }
                else
                {
                    chkDuracion.IsChecked = true;
                    cbUnidadDuracion.Cargar(((FuenteBase)lista.SelectedItem).IdUnidadPara2.Value);
                }
            }

            Iniciando = false;
            // The save button is shown only for user datasets, matching Guardar, which casts the
            // selection to Dataset.
            btGuardar.Visibility = lista.SelectedItem is Dataset ? Visibility.Visible : Visibility.Hidden;
        }
        /// <summary>
        /// Finds hashtag in texto only where it ends the text or is followed by a space or "#".
        /// With hashtag "#agua", "#agua #suelo" gives true, since position 5 is a space, while
        /// "#aguas" gives false, since "s" follows and no later match exists. What comes before the
        /// match is not checked.
        /// </summary>
        private static bool ContieneHashtag(string texto, string hashtag)
        {
            int pos = texto.IndexOf(hashtag);
            while (pos != -1)
            {
                int fin = pos + hashtag.Length;
                if (fin == texto.Length || texto[fin] == ' ' || texto[fin] == '#') return true;
                pos = texto.IndexOf(hashtag, pos + 1);
            }
            return false;
        }
        /// <summary>
        /// User datasets open the editable factors window, and when that dialog returns true the
        /// grid's default view is refreshed so the impact columns are computed again; other items
        /// open the SytaLia factors window and its result is ignored.
        /// </summary>
        public virtual void VentanaFactores()
        {
            if (lista.SelectedItem is Dataset)
            {
                Window vFactores = new Caracterización.VFactores((FuenteBase)lista.SelectedItem);
                vFactores.Owner = (Window)wnd.Parent;
                if (vFactores.ShowDialog() == true)
                {
                    CollectionViewSource.GetDefaultView(lista.DataContext).Refresh();
                }
            }
            else
            {
                Window vFactores = new Caracterización.SytaLia.VFactores((FuenteBase)lista.SelectedItem);
                vFactores.Owner = (Window)wnd.Parent;
                vFactores.ShowDialog();
            }
        }
        /// <summary>
        /// Appends the selected category as " #name" unless the text already contains that name
        /// anywhere; the Trim removes the leading space when the box was empty, so "" becomes
        /// "#Agua".
        /// </summary>
        public void AñadirHashtag()
        {
            if (cbCategoria.SelectedIndex != -1 && !txtHashtag.Text.Contiene((string)cbCategoria.SelectedItem))
            {
                txtHashtag.Text += " #" + (string)cbCategoria.SelectedItem;
                txtHashtag.Text = txtHashtag.Text.Trim();
            }
        }
        /// <summary>
        /// Filters the category items by the typed text and opens the drop-down; the lambda reads
        /// cbCategoria.Text each time the filter runs. Empty text removes the filter.
        /// </summary>
        public void BuscarHashtag()
        {
            if (cbCategoria.Text.Length > 0)
            {
                cbCategoria.Items.Filter = x => ((string)x).Contiene(cbCategoria.Text);
                cbCategoria.IsDropDownOpen = true;
            }
            else
            {
                cbCategoria.Items.Filter = null;
            }
        }
        /// <summary>
        /// After a rename, GetNuevo is non-null and the old hashtag in the hashtag box is replaced
        /// by the new one; a cancelled dialog leaves the box as it was.
        /// </summary>
        public void RenombrarCategoria()
        {
            if (cbCategoria.SelectedIndex != -1)
            {
                string? antes = (string)cbCategoria.SelectedItem;
                VCambiarNombre vc = new VCambiarNombre(antes, VCambiarNombre.CampoARenombrar.Categoria) { Owner = (Window)wnd.Parent };
                vc.ShowDialog();
                if (vc.GetNuevo() != null)
                {
                    txtHashtag.Text = txtHashtag.Text.Replace("#" + antes, "#" + vc.GetNuevo());
                }
            }
        }
        /// <summary>
        /// The rename dialog does the renaming itself; nothing in this class is updated afterwards.
        /// </summary>
        public void RenombrarFuente()
        {
            if (cbFuente.SelectedIndex != -1)
            {
                Window vc = new VCambiarNombre((string)cbFuente.SelectedItem, VCambiarNombre.CampoARenombrar.Fuente) { Owner = (Window)wnd.Parent };
                vc.ShowDialog();
            }
        }
        public void RenombrarUbicacion()
        {
            if (cbUbicacion.SelectedIndex != -1)
            {
                Window vc = new VCambiarNombre((string)cbUbicacion.SelectedItem, VCambiarNombre.CampoARenombrar.Ubicacion) { Owner = (Window)wnd.Parent };
                vc.ShowDialog();
            }
        }
        /// <summary>
        /// Saves the first selected row, which must be a user dataset, with the values
        /// GetDatosGuardar produced and the two picker dates; returns false when those values could
        /// not be gathered.
        /// </summary>
        public virtual bool Guardar()
        {
            string? nombre = null;
            string? descripcion = null;
            string? fuente = null;
            string? ubicacion = null;
            List<string> categorias = [];
            short para = 0;
            short? para2 = null;
            if (GetDatosGuardar(ref nombre, ref descripcion, ref fuente, ref ubicacion, categorias, ref para, ref para2))
            {
                return GCFuentes.Usuario.Datasets.Guardar(((Dataset)lista.SelectedItems[0]).Id, nombre, descripcion, fuente, ubicacion, categorias, dpFechaInicio.SelectedDate, dpFechaFin.SelectedDate, para, para2);
            }
            return false;
        }
        /// <summary>
        /// Reads the edit controls and aligns names with spellings already in use: name, source,
        /// location and each category take the spelling of the first EsIgual match in the user
        /// datasets, or failing that in the SytaLia datasets. Typing "acero" when a user dataset is
        /// named "Acero" yields "Acero". Returns false on a database error or an empty name.
        /// </summary>
        protected bool GetDatosGuardar(ref string? gNombre, ref string? gDescripcion, ref string? gFuente, ref string? gUbicacion, List<string> categorias, ref short idu_para, ref short? idu_para2)
        {           
            if (GCFuentes.Usuario.GetDatasetsUsuario(out DatasetsUsuario? user) == GEnums.ResultadoBDOnline.Error)
            {
                return false;
            }

            if (!user.Datasets.ExisteId(((Dataset)lista.SelectedItems[0]).Id))
            {
                // When the selected id is not among the user's datasets this returns true without
                // filling the outputs, so Guardar passes null texts, an empty category list and
                // unit 0.
                return true;
            }

            string nombre = txtNombre.Text.Trim();
            string? nombreC = user.Datasets.Select(x=>x.Value).FirstOrDefault(x => x.Nombre.EsIgual(nombre))?.Nombre;
            BDFuentes.BDEnMemoria.SytaLia.Modelo.Dataset? dataset = nombreC == null ? GCFuentes.SytaLia.GetDS.Datasets.Select(x => x.Value).FirstOrDefault(x => x.Nombre.EsIgual(nombre)) : null;
            nombreC ??= dataset?.Nombre;
            if (nombreC != null) nombre = nombreC;
            if (string.IsNullOrEmpty(nombre))
            {
                return false;
            }
            gNombre = nombre;

            // Line breaks are stored as "\n", and an empty description becomes null.
            string? descripcion = txtDescripcion.Text.Trim().Replace("\r\n", "\n");
            if (string.IsNullOrEmpty(descripcion)) descripcion = null;
            gDescripcion = descripcion;

            string? fuente = cbFuente.Text.Trim();
            string? fuenteC = user.Datasets.Select(x=>x.Value).FirstOrDefault(x => x.Fuente != null && x.Fuente.EsIgual(fuente))?.Fuente;
            dataset = fuenteC == null ? GCFuentes.SytaLia.GetDS.Datasets.Select(x => x.Value).FirstOrDefault(x => x.Fuente != null && x.Fuente.EsIgual(fuente)) : null;
            fuenteC ??= dataset?.Fuente;
            if (fuenteC != null) fuente = fuenteC;
            // An empty source is stored as null rather than as an empty string; the location below
            // follows the same rule.
            if (string.IsNullOrEmpty(fuente)) fuente = null;
            gFuente = fuente;

            string? ubicacion = cbUbicacion.Text.Trim();
            string? ubicacionC = user.Datasets.Select(x=>x.Value).FirstOrDefault(x => x.Ubicacion != null && x.Ubicacion.EsIgual(ubicacion))?.Ubicacion;
            if (ubicacionC == null)
            {
                dataset = GCFuentes.SytaLia.GetDS.Datasets.Select(x => x.Value).FirstOrDefault(x => x.Ubicacion != null && x.Ubicacion.EsIgual(ubicacion));
                if (dataset != null)
                    ubicacionC = dataset.Ubicacion;
            }
            if (ubicacionC != null) ubicacion = ubicacionC;
            if (string.IsNullOrEmpty(ubicacion)) ubicacion = null;
            gUbicacion = ubicacion;

            // Extraer las categorias del campo de categorias y las menciones en la descripcion
            ExtraerCategorias(categorias);
            // Categories matching neither table keep the text as extracted; matches take the
            // stored spelling, user table first.
            for (int i = categorias.Count - 1; i >= 0; i--)
            {
                string? catC = user.Categorias.Select(x=>x.Value).FirstOrDefault(x => x.Nombre.EsIgual(categorias[i]))?.Nombre;
                BDFuentes.BDEnMemoria.SytaLia.Modelo.Categoria? tablaRef;
                if (catC != null)
                {
                    categorias[i] = catC;
                }
                else
                {
                    tablaRef = GCFuentes.SytaLia.GetDS.Categorias.Select(x => x.Value).FirstOrDefault(x => x.Nombre.EsIgual(categorias[i]));
                    if (tablaRef != null)
                    {
                        categorias[i] = tablaRef.Nombre;
                    }
                }
            }

            // The second unit is sent only when the duration controls exist and the checkbox is
            // checked; otherwise it is null.
            idu_para2 = null;
            if (chkDuracion != null)
            {
                if (chkDuracion.IsChecked == true)
                {
                    idu_para2 = cbUnidadDuracion.ID;
                }
            }
            idu_para = cbPara.ID;
            return true;
        }
        /// <summary>
        /// Gathers categories from two places, skipping names already present by EsIgual. The
        /// hashtag box is split on "#" and whitespace-only pieces are dropped, the others kept as
        /// split, so "#Agua #Suelo" gives "Agua " and "Suelo". In the description each "#" starts a
        /// tag that runs to "}" when written as "#{...}", else to the first space or "#", else to
        /// the end.
        /// </summary>
        private void ExtraerCategorias(List<string> categorias)
        {
            string[] cs = txtHashtag.Text.Trim().Split('#');
            for (int i = 0; i < cs.Length; i++)
            {
                string cat = cs[i];
                if (!string.IsNullOrEmpty(cat.Trim()) && !categorias.Any(x => x.EsIgual(cat))) categorias.Add(cat);
            }

            string txt = txtDescripcion.Text.Trim();
            while (txt.Length > 0)
            {
                int pos = txt.IndexOf('#');
                if (pos == -1) break;

                pos++;
                txt = txt[pos..];

                // A "{" with no closing "}" adds nothing; the loop goes on from the text after the
                // "#".
                if (txt.StartsWith('{'))
                {
                    pos = txt.IndexOf('}');
                    if (pos != -1)
                    {
                        string cat = txt[1..pos];
                        if (!categorias.Any(x => x.EsIgual(cat))) categorias.Add(cat);
                        txt = txt[(pos+1)..];
                    }
                }
                else
                {
                    pos = txt.IndexOf(' ');
                    int pos2 = txt.IndexOf('#');
                    // With neither a space nor another "#" left, the rest of the text is the last
                    // tag and the loop ends.
                    if (pos == -1 && pos2 == -1)
                    {
                        string cat = txt;
                        if (categorias.Any(x => x.EsIgual(cat))) break;
                        categorias.Add(cat);
                        break;
                    }
                    else
                    {
                        // The tag ends at whichever delimiter comes first and the text continues
                        // from that delimiter. With "#agua#suelo y #{Suelo fértil}" the tags found
                        // are "agua", "suelo" and "Suelo fértil".
                        string cat;
                        if(pos2 == -1)
                        {
                            cat = txt[0..pos];
                            txt = txt[pos..];
                        }
                        else if (pos == -1)
                        {
                            cat = txt[0..pos2];
                            txt = txt[pos2..];
                        }
                        else if(pos<pos2)
                        {
                            cat = txt[0..pos];
                            txt = txt[pos..];
                        }
                        else
                        {
                            cat = txt[0..pos2];
                            txt = txt[pos2..];
                        }
                        if (!categorias.Any(x => x.EsIgual(cat))) categorias.Add(cat);
                    }
                }
            }
        }
        /// <summary>
        /// Enumerable view of the user datasets followed by the SytaLia datasets, bound to the
        /// grid. It subscribes only to the user datasets and categories, re-raising their changes
        /// as its own, so Dispose must run to remove those handlers.
        /// </summary>
        protected class ListaMezclada : IEnumerable<DataSetsBase.Fuentes_Comunes.FuenteBase>, IEnumerable, INotifyCollectionChanged, INotifyPropertyChanged, IDisposable
        {
            public event NotifyCollectionChangedEventHandler? CollectionChanged;
            public event PropertyChangedEventHandler? PropertyChanged;

            public ListaMezclada()
            {
                GCFuentes.Usuario.GetDatasetsYCategoriasSinRefresco().Datasets.CollectionChanged += Reenviar;
                GCFuentes.Usuario.GetDatasetsYCategoriasSinRefresco().Categorias.CollectionChanged += ReenviarC;
                GCFuentes.Usuario.GetDatasetsYCategoriasSinRefresco().Datasets.PropertyChanged += Reenviar2;
                GCFuentes.Usuario.GetDatasetsYCategoriasSinRefresco().Categorias.PropertyChanged += Reenviar2C;
            }
            private bool disposedValue;
            protected virtual void Dispose(bool disposing)
            {
                if (!disposedValue)
                {
                    if (disposing)
                    {
                        GCFuentes.Usuario.GetDatasetsYCategoriasSinRefresco().Datasets.CollectionChanged -= Reenviar;
                        GCFuentes.Usuario.GetDatasetsYCategoriasSinRefresco().Categorias.CollectionChanged -= ReenviarC;
                        GCFuentes.Usuario.GetDatasetsYCategoriasSinRefresco().Datasets.PropertyChanged -= Reenviar2;
                        GCFuentes.Usuario.GetDatasetsYCategoriasSinRefresco().Categorias.PropertyChanged -= Reenviar2C;
                    }
                    disposedValue = true;
                }
            }
            public void Dispose()
            {
                Dispose(disposing: true);
                GC.SuppressFinalize(this);
            }

            /// <summary>
            /// Unwraps the dictionary's key-value entries into the Dataset value so the grid
            /// receives FuenteBase items; only the first new or old item is forwarded, and actions
            /// other than these four are dropped. Like the other handlers it first stops any
            /// enumeration still running over the changed data.
            /// </summary>
            private void Reenviar(object? sender, NotifyCollectionChangedEventArgs e) //PERMITE COMUNICAR ELEMENTOS DE LAS DOS COLECCIONES (DATASETS Y DE SYTALIAS)
            {
                Enumerator.PararEnumeracion();
                if (e.Action == NotifyCollectionChangedAction.Reset)
                {
                    CollectionChanged?.Invoke(this, e);
                }
                else if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(e.Action, ((KeyValuePair<uint, Dataset>)e.NewItems[0]).Value, e.NewStartingIndex));
                }
                else if (e.Action == NotifyCollectionChangedAction.Remove)
                {
                    CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(e.Action, ((KeyValuePair<uint, Dataset>)e.OldItems[0]).Value, e.OldStartingIndex));
                }
                else if (e.Action == NotifyCollectionChangedAction.Replace)
                {
                    CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(e.Action, ((KeyValuePair<uint, Dataset>)e.NewItems[0]).Value, ((KeyValuePair<uint, Dataset>)e.OldItems[0]).Value, e.NewStartingIndex));
                }
            }
            /// <summary>
            /// Any change in the user's categories is passed on as a Reset, which makes the grid
            /// re-read all items and the controller rebuild its lists.
            /// </summary>
            private void ReenviarC(object? sender, NotifyCollectionChangedEventArgs e)
            {
                Enumerator.PararEnumeracion();
                CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset)); //RESET
            }
            private void Reenviar2(object? sender, PropertyChangedEventArgs e)
            {
                Enumerator.PararEnumeracion();
                PropertyChanged?.Invoke(this, e);
            }

            /// <summary>
            /// A property change on the categories is also turned into a Reset rather than a
            /// property notification.
            /// </summary>
            private void Reenviar2C(object? sender, PropertyChangedEventArgs e)
            {
                Enumerator.PararEnumeracion();
                CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset)); //RESET
            }

            public IEnumerator<DataSetsBase.Fuentes_Comunes.FuenteBase> GetEnumerator()
            {
                return new Enumerator();
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }

            /// <summary>
            /// Walks the two dataset collections one after the other. The counter of live
            /// enumerators and the stop flag are static, so they are shared by every instance and
            /// guarded by one lock.
            /// </summary>
            private class Enumerator : IEnumerator<DataSetsBase.Fuentes_Comunes.FuenteBase>, IEnumerator, IDisposable
            {
                private bool usuario = true; // primera lista a recorrer
                /// <summary>
                /// Both inner enumerators are taken when the instance is created.
                /// </summary>
                private readonly IEnumerator<KeyValuePair<uint, Dataset>> enumUsuario = GCFuentes.Usuario.GetDatasetsYCategoriasSinRefresco().Datasets.GetEnumerator();
                private readonly IEnumerator<KeyValuePair<uint, BDFuentes.BDEnMemoria.SytaLia.Modelo.Dataset>> enumSF = GCFuentes.SytaLia.GetDS.Datasets.GetEnumerator();
                
                public Enumerator()
                {
                    using (lockHilos.EnterScope())
                    {
                        enumerando++;
                    }
                }

                private static readonly Lock lockHilos = new();
                private static bool paraEnumeracion = false;
                private static uint enumerando = 0;


                /// <summary>
                /// The flag is cleared only when the last live enumerator is disposed, so a stop
                /// request ends every enumeration open at that time, including ones started after
                /// the request. This relies on callers disposing the enumerator, as foreach does.
                /// </summary>
                public void Dispose()
                {
                    using (lockHilos.EnterScope())
                    {
                        enumerando--;
                        if (enumerando == 0) paraEnumeracion = false;
                    }
                }

                /// <summary>
                /// Sets the flag only while at least one enumerator is open; with none open, a
                /// change leaves later enumerations unaffected.
                /// </summary>
                public static void PararEnumeracion()
                {
                    using (lockHilos.EnterScope())
                    {
                        if (enumerando > 0) paraEnumeracion = true;
                    }
                }

                /// <summary>
                /// Returns false as soon as a stop was requested. Otherwise it advances the user
                /// enumerator and, once that is exhausted, switches to the SytaLia one in the same
                /// call; 2 user datasets and 3 SytaLia datasets give 5 items.
                /// </summary>
                public bool MoveNext()
                {
                    using (lockHilos.EnterScope())
                    {
                        if (paraEnumeracion) return false;
                    }
                    if(usuario)
                    {
                        bool mov = enumUsuario.MoveNext();
                        if (!mov)
                        {
                            usuario = false;
                            return enumSF.MoveNext();
                        }
                        return mov;
                    }
                    else return enumSF.MoveNext();
                }

                /// <summary>
                /// Goes back to the user list and resets both inner enumerators; the shared stop
                /// flag is not touched.
                /// </summary>
                public void Reset()
                {
                    usuario = true;
                    enumUsuario.Reset();
                    enumSF.Reset();
                }

                /// <summary>
                /// Reads from whichever collection is active; the switch happens before the first
                /// SytaLia MoveNext, so the value always comes from the enumerator that was just
                /// advanced.
                /// </summary>
                public DataSetsBase.Fuentes_Comunes.FuenteBase Current
                {
                    get
                    {
                        if (usuario) return enumUsuario.Current.Value;
                        else return enumSF.Current.Value;
                    }
                }

                object IEnumerator.Current => Current;
            }
        }
        #endregion
    }
}
