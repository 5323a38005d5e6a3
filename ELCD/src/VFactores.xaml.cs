/*
 * Lets the user browse the entries of an in-memory dataset, filter them and drill into their
 * component rows. CtlELCD binds its list to bd.ELCDs, fills a category combo with the distinct
 * non-empty categories plus an "(All)" item, and rebuilds one combined filter predicate whenever
 * the name, description or category inputs change. With exactly one entry selected, a button opens
 * VFactores as a modal dialog listing that entry's child UPR rows. The context menu relabels its
 * customize item by the entry's section; Personalizar asks bd for a customized dataset, keeps it
 * for GetPersonalizado and closes the parent window. Two one-way converters turn a section value
 * and an entry's unit pair into display text.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media;
using BDEnMemoria = BDFuentes.BDEnMemoria;
using Globales;
using GEnums;
using ComplementosInterfaz;
using GMsj;
using Traductor;
using DataSetsBase.Fuentes_Comunes;

namespace ELCD
{
    public partial class VFactores : Ventana
    {
        #region Variables
        /// <summary>
        /// Id of the parent entry; only UPR rows whose IdPadre equals it are shown.
        /// </summary>
        private readonly uint idBase;
        private readonly BDEnMemoria.DatasetELCD dsELCD;
        /// <summary>
        /// Built once by IniciarComposicion and bound to lsComposicion; nothing else adds to it
        /// afterwards.
        /// </summary>
        private readonly List<BDFuentes.ModelosFlujos.UPR> listaCo = new List<BDFuentes.ModelosFlujos.UPR>();
        #endregion

        #region Constructor
        internal VFactores(uint id, BDEnMemoria.DatasetELCD dsELCD)
        {
            InitializeComponent();
            idBase = id;
            this.dsELCD = dsELCD;
            // Must run after InitializeComponent so that lsComposicion exists when its DataContext
            // is set.
            IniciarComposicion();
        }
        #endregion

        #region Metodos
        private void IniciarComposicion()
        {
            // Scans every UPR row in the dataset and keeps the children of idBase in dataset
            // order; an entry with no children gives an empty list.
            foreach (var upr in dsELCD.ELCD_UPRs)
            {
                if (upr.IdPadre == idBase)
                {
                    var fila = new BDFuentes.ModelosFlujos.UPR();
                    // Elemental rows are resolved through the global compound table by
                    // IdCompuesto.Value, so such rows are expected to carry a compound id present
                    // in that table.
                    if (upr.Tipo == TipoFlujo.Elemental)
                    {
                        var compuesto = Globales.FlujosElementales.GCFactores.Tabla[upr.IdCompuesto.Value];
                        fila.Nombre = compuesto.Nombre;
                        // CAS is copied only when the compound has one; otherwise the row keeps
                        // its default.
                        if (compuesto.CAS != null) { fila.CAS = compuesto.CAS; }
                        // Joins the three category levels, e.g. "Air", "Urban", "" gives "Air /
                        // Urban / ".
                        fila.Categorias = $"{compuesto.Categoria1} / {compuesto.Categoria2} / {compuesto.Categoria3}";
                        fila.Ubicacion = compuesto.Pais;
                        fila.Io = compuesto.Io;
                    }
                    else
                    {
                        // Other rows look up the Fantasmas table by IdFantasma; when the id is
                        // missing, Nombre and Categorias stay unset but the row is still added
                        // below.
                        if (Globales.Fuentes.GCFuentes.Fantasmas.GetTabla.TryGetValue(upr.IdFantasma.Value, out var fantasma))
                        {
                            fila.Nombre = fantasma.Nombre;
                            fila.Categorias = fantasma.Categoria;
                        }
                    }
                    // Type, quantities, units and quality are copied for every child row, whatever
                    // its type.
                    fila.Tipo = upr.Tipo;
                    fila.Cantidad = upr.Cantidad;
                    fila.IduCantidad = upr.IduCantidad;
                    fila.IduCantidad2 = upr.IduCantidad2;
                    fila.Calidad = upr.Calidad;
                    listaCo.Add(fila);
                }
            }
            lsComposicion.DataContext = listaCo;
        }
        #endregion
    }

    public partial class CtlELCD : UserControl
    {
        #region Variables
        private readonly string titulo;
        private bool init = true;
        /// <summary>
        /// Stays null until Personalizar gets a dataset back from bd; the owner reads it through
        /// GetPersonalizado after the dialog closes.
        /// </summary>
        private DataSetsBase.Fuentes.Dataset idPersonalizado;
        private readonly BDEnMemoria.DatasetELCD bd;
        #endregion

        #region Constructores
        public CtlELCD(string titulo, BDEnMemoria.DatasetELCD bd)
        {
            InitializeComponent();
            this.titulo = titulo;
            this.bd = bd;
        }
        #endregion

        #region Metodos
        public DataSetsBase.Fuentes.Dataset GetPersonalizado() { return idPersonalizado; }
        #endregion

        /// <summary>
        /// Posts Iniciar to the control's dispatcher queue instead of running it inside the Loaded
        /// handler, and awaits it there.
        /// </summary>
        private async void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            await Dispatcher.InvokeAsync(() => Iniciar());
        }

        private void Iniciar()
        {
            GCursor.Estado.ActivarAsync(false);
            lista.DataContext = bd.ELCDs;
            // The sort is cleared while items are added and restored at the end, so the index
            // returned by Add for "(All)" is the insertion index used for SelectedIndex.
            cbFCategoria.Items.SortDescriptions.Clear();
            foreach (var item in bd.ELCDs)
            {
                // IndexOf returning -1 keeps duplicates out and empty categories are skipped, e.g.
                // "X", "Y", "X", "" adds only X and Y.
                if (cbFCategoria.Items.IndexOf(item.Categoria) == -1 && item.Categoria.Length != 0) { cbFCategoria.Items.Add(item.Categoria); }
            }
            // Selecting "(All)" raises SelectionChanged, so Filtrar runs once here with no
            // category criterion.
            cbFCategoria.SelectedIndex = cbFCategoria.Items.Add(UILocal.Cadena<CtlELCD>("(All)"));
            // An empty property name sorts the strings themselves, placing "(All)" alphabetically
            // among the categories.
            cbFCategoria.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription("", System.ComponentModel.ListSortDirection.Ascending));
            GCursor.Estado.DesactivarAsync();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            VentanaFactores();
        }

        private void Flista_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The details group is usable only with exactly one entry selected.
            GroupBox1.IsEnabled = lista.SelectedItems.Count == 1;
        }

        #region Filtrar y eventos de Seleccion de item
        private void Flista_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            // PrepararPersonalizar casts SelectedItem, so the menu is prepared only for a single
            // selection and disabled otherwise.
            if (lista.SelectedItems.Count == 1)
            {
                menu.IsEnabled = true;
                PrepararPersonalizar();
            }
            else { menu.IsEnabled = false; }
        }


        private void Filtrar()
        {
            // One predicate per active criterion; they are chained below.
            List<Predicate<object>> filtros = new List<Predicate<object>>();

            // Text criteria apply only from two characters on; a single character shows
            // everything.
            if (txtFNombre.Text.Length > 1)
            {
                // The text is copied to a local so the predicate keeps the value typed now, not
                // the live textbox.
                var txt = txtFNombre.Text;
                filtros.Add(x => ((BDEnMemoria.ELCD.Modelo.ELCD)x).Nombre.Contiene(txt));
            }
            if (txtFDescripcion.Text.Length > 1)
            {
                var txt = txtFDescripcion.Text;
                filtros.Add(x => ((BDEnMemoria.ELCD.Modelo.ELCD)x).Descripcion.Contiene(txt));
            }
            
            // No category criterion when nothing is selected or the localized "(All)" item is
            // selected.
            if (cbFCategoria.SelectedIndex > -1 && cbFCategoria.SelectedItem.ToString() != UILocal.Cadena<CtlELCD>("(All)"))
            {
                var txt = cbFCategoria.SelectedItem.ToString();
                filtros.Add(x => ((BDEnMemoria.ELCD.Modelo.ELCD)x).Categoria == txt);
            }

            // With no criteria total stays null, and a null Filter shows every item.
            Predicate<object> total = null;
            foreach (var filtro in filtros)
            {
                if (total == null) { total = filtro; }
                else
                {
                    // total is copied to tmp because a lambda capturing total itself would call
                    // its own final value and recurse without end; e.g. name plus category gives x
                    // => name(x) && category(x).
                    var tmp = total;
                    total = x => tmp(x) && filtro(x);
                }
            }

            lista.Items.Filter = total;
        }

        private void FmnPersonalizar_Click(object sender, RoutedEventArgs e)
        {
            Personalizar();
        }

        private void PrepararPersonalizar()
        {
            // The icon dictionary is loaded from the pack URI each time the menu is prepared.
            var rd = new ResourceDictionary() { Source = new System.Uri("pack://application:,,,/ComplementosInterfaz;component/Resources/IconosFuentes.xaml", System.UriKind.Absolute) };
            // Sets icon and header from the selected entry's section; a section not listed keeps
            // the previous icon and header.
            switch (((BDEnMemoria.ELCD.Modelo.ELCD)lista.SelectedItem).Seccion)
            {
                case TipoSeccion.Almacen:
                    ((Image)mnPersonalizar.Icon).Source = (ImageSource)rd["ico_almacenes"];
                    mnPersonalizar.Header = UILocal.Cadena<CtlELCD>("sf82");
                    break;
                case TipoSeccion.Combustible:
                    ((Image)mnPersonalizar.Icon).Source = (ImageSource)rd["ico_combustibles"];
                    mnPersonalizar.Header = UILocal.Cadena<CtlELCD>("sf64");
                    break;
                case TipoSeccion.Energia:
                    ((Image)mnPersonalizar.Icon).Source = (ImageSource)rd["ico_energias"];
                    mnPersonalizar.Header = UILocal.Cadena<CtlELCD>("sf65");
                    break;
                case TipoSeccion.MateriaPrima:
                    ((Image)mnPersonalizar.Icon).Source = (ImageSource)rd["ico_materias"];
                    mnPersonalizar.Header = UILocal.Cadena<CtlELCD>("sf52");
                    break;
                case TipoSeccion.Servicio:
                    ((Image)mnPersonalizar.Icon).Source = (ImageSource)rd["ico_procesos_servicios"];
                    mnPersonalizar.Header = UILocal.Cadena<CtlELCD>("sf68");
                    break;
                case TipoSeccion.Residuo:
                    ((Image)mnPersonalizar.Icon).Source = (ImageSource)rd["ico_residuos"];
                    mnPersonalizar.Header = UILocal.Cadena<CtlELCD>("sf66");
                    break;
                case TipoSeccion.UsoTerreno:
                    ((Image)mnPersonalizar.Icon).Source = (ImageSource)rd["ico_usosterreno"];
                    mnPersonalizar.Header = UILocal.Cadena<CtlELCD>("sf72");
                    break;
                case TipoSeccion.Vehiculo:
                    ((Image)mnPersonalizar.Icon).Source = (ImageSource)rd["ico_vehiculos"];
                    mnPersonalizar.Header = UILocal.Cadena<CtlELCD>("sf74");
                    break;
            }
        }

        public void Personalizar()
        {
            // A null result means no customization was made, so the window stays open and nothing
            // else changes.
            idPersonalizado = bd.Personalizar((BDEnMemoria.ELCD.Modelo.ELCD)lista.SelectedItem);
            if (idPersonalizado == null) { return; }
            ((Window)base.Parent).DialogResult = true;
            GMsj.MsgBox.Ver(UILocal.Cadena<CtlELCD>("The customized entry must be edited and saved to use it."), "Air.e", MessageBoxButton.OK, MessageBoxImage.Information);
        }

        private void FtxtFNombre_TextChanged(object sender, TextChangedEventArgs e)
        {
            Filtrar();
        }

        private void FtxtFDescripcion_TextChanged(object sender, TextChangedEventArgs e)
        {
            Filtrar();
        }

        private void FcbFCategoria_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Filtrar();
        }

        private void FcbFFuente_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Filtrar();
        }


        #endregion

        private void VentanaFactores()
        {
            // Uses only the first selected entry; the dialog is owned by the window hosting this
            // control.
            var ventana = new VFactores(((BDEnMemoria.ELCD.Modelo.ELCD)lista.SelectedItems[0]).Id, bd) { Owner = (Window)base.Parent };
            ventana.ShowDialog();
        }
    }

    /// <summary>
    /// Maps a section to the same localized labels used for the customize menu header; any other
    /// value gives an empty string.
    /// </summary>
    class CConversorTipo : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            switch ((TipoSeccion)value)
            {
                case TipoSeccion.Almacen:
                    return UILocal.Cadena<CtlELCD>("sf82");
                case TipoSeccion.Combustible:
                    return UILocal.Cadena<CtlELCD>("sf64");
                case TipoSeccion.Energia:
                    return UILocal.Cadena<CtlELCD>("sf65");
                case TipoSeccion.MateriaPrima:
                    return UILocal.Cadena<CtlELCD>("sf52");
                case TipoSeccion.Servicio:
                    return UILocal.Cadena<CtlELCD>("sf68");
                case TipoSeccion.Residuo:
                    return UILocal.Cadena<CtlELCD>("sf66");
                case TipoSeccion.UsoTerreno:
                    return UILocal.Cadena<CtlELCD>("sf72");
                case TipoSeccion.Vehiculo:
                    return UILocal.Cadena<CtlELCD>("sf74");
                default:
                    return "";
            }
        }

        /// <summary>
        /// One-way only; edits are never written back.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return DependencyProperty.UnsetValue;
        }
    }

    class CConversorPara : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null value casts to null and gives UnsetValue; any non-null value must be an
            // entry.
            var fuente = (BDEnMemoria.ELCD.Modelo.ELCD)value;
            if (fuente != null)
            {
                // Names the main unit and, when a second unit exists, appends it after " * ", e.g.
                // "kg" and "km" give "kg * km".
                return Globales.Unidades.GCUnidades.GetNombreUnidad(fuente.IdUnidadPara) +
                    (!fuente.IdUnidadPara2.HasValue ? "" : " * " + Globales.Unidades.GCUnidades.GetNombreUnidad(fuente.IdUnidadPara2.Value));
            }
            return DependencyProperty.UnsetValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return DependencyProperty.UnsetValue;
        }
    }
}
