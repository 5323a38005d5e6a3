/*
 * Hosts the vehicle editor: a filterable list, an entry form and a context menu. Almost all work
 * is handed to a CMetodosVVehiculos built in the constructor with the named controls, and the
 * event handlers here mostly forward to it. Editing any form field paints the save button red as
 * an unsaved marker unless the helper reports it is still loading an entry, and a successful save
 * clears that marker. Typing in the category combo is debounced before a hashtag search runs.
 */
using BDFuentes.BDEnMemoria.SytaLia.Modelo;
using static Globales.Fuentes;
using static Globales.Unidades;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using ComplementosInterfaz.Combos;
using DataSetsBase.Fuentes_Comunes;
using System.Windows.Threading;

namespace Vehiculos
{
    public partial class CtlVehiculos : UserControl, IDisposable
    {
        /// <summary>
        /// Holds the result of metodos.Load(). While it is true, each Loaded event repeats the
        /// setup, and Dispose releases nothing.
        /// </summary>
        private bool init = true;
        private bool disposedValue;
        private CMetodosVVehiculos metodos;
        /// <summary>
        /// Debounce timer: every key up restarts it, so the search runs once, 1500 ms after the
        /// last key press.
        /// </summary>
        private DispatcherTimer buscarCatTimer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(1500) };

        public CtlVehiculos()
        {
            InitializeComponent();
            // The tick stops the timer first so the search runs once per pause rather than every
            // 1.5 s.
            buscarCatTimer.Tick += (s, e) => { buscarCatTimer.Stop(); metodos.BuscarHashtag(); };
            // Built after InitializeComponent so that every named element exists. Handlers that
            // can fire while the XAML is still loading use a null check on metodos.
            metodos = new CMetodosVVehiculos(this, lista, chkObsoleto, cbCategoria, cbFFuente, cbFuente, cbFTipo, cbFUbicacion, cbUbicacion, txtFNombre, txtNombre, txtDescripcion, txtHashtag, dpFFecha, dpFechaInicio, dpFechaFin, cbPara, cbMetodos, btGuardar, GroupBox1);
        }
        public void SetIdPersonalizada(FuenteBase dataset)
        {
            metodos.SetIdPersonalizada(dataset);
        }

        #region Eventos
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            metodos.SetTitulo();
            if (init)
            {
                (((ComboBox)cbCategoria).Template.FindName("PART_EditableTextBox", (ComboBox)cbCategoria) as TextBox).KeyUp += CbCaterogia_KeyUp ;
                init = metodos.Load();
            }
        }
        private void Button_Click(object sender, RoutedEventArgs e) { metodos.VentanaFactores(); }
        /// <summary>
        /// Guardar returning true resets the background to a neutral brush, removing the red
        /// unsaved marker.
        /// </summary>
        private void FbtGuardar_Click(object sender, RoutedEventArgs e) { if (metodos.Guardar()) btGuardar.Background = SystemColors.ScrollBarBrush; }

        private void Flista_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            metodos.CargarEntrada();
        }
        private void Flista_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            // With nothing selected, every item is off. Duplicate and delete need at least one
            // selection, and search needs exactly one.
            if (lista.SelectedItems.Count == 0)
            {
                mnDuplicar.IsEnabled = false;
                mnEliminar.IsEnabled = false;
                mnBuscar.IsEnabled = false;
            }
            else
            {
                mnDuplicar.IsEnabled = true;
                mnEliminar.IsEnabled = true;

                if (lista.SelectedItems.Count == 1)
                {
                    mnBuscar.IsEnabled = true;

                    // Items from the common SytaLia set can be duplicated but not deleted.
                    if (lista.SelectedItem is BDFuentes.BDEnMemoria.SytaLia.Modelo.Dataset)
                    {
                        mnEliminar.IsEnabled = false;
                    }
                }
            }
        }

        private void FmnNuevaHC_Click(object sender, RoutedEventArgs e) { metodos.Nueva(GEnums.TipoFuente.HuellaCarbono); }
        private void FmnNuevaHA_Click(object sender, RoutedEventArgs e) { metodos.Nueva(GEnums.TipoFuente.HuellaAmbiental); }
        private void FmnDuplicar_Click(object sender, RoutedEventArgs e) { metodos.Duplicar(); }
        private void FmnEliminar_Click(object sender, RoutedEventArgs e) { metodos.Eliminar(); }
        private void FmnBuscar_Click(object sender, RoutedEventArgs e) { metodos.Buscar(); }

        private void FcbMetodos_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Selection changes raised before the control has loaded are ignored.
            if (IsLoaded) { metodos.CambiarMetodo(); }
        }
        private void CheckBoxObsoleto_Checked(object sender, RoutedEventArgs e)
        {
            metodos.FiltrarPorObsoleto();
        }
        private void ButtonBuscar_Click(object sender, RoutedEventArgs e)
        {
            metodos.Filtrar();
        }
        private void FcbF_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Null-conditional because this can fire during InitializeComponent, before metodos is
            // assigned.
            metodos?.Filtrar();
        }
        private void FtxtFNombre_TextChanged(object sender, TextChangedEventArgs e)
        {
            metodos.Filtrar();
        }

        private void CalendarButton_Click(object sender, RoutedEventArgs e)
        {
            ppCalendario.IsOpen = !ppCalendario.IsOpen;
        }
        private void DpFFecha_CalendarClosed(object sender, EventArgs e)
        {
            if (dpFFecha.SelectedDate != null)
            {
                ((Storyboard)btFecha.FindResource("animacionColor")).Begin();
                btFecha.ToolTip = dpFFecha.SelectedDate.Value.ToShortDateString();
            }
            else
            {
                btFecha.ToolTip = null;
                ((Storyboard)btFecha.FindResource("animacionColor")).Stop();
            }
            metodos?.Filtrar();
        }
        private void DpFFecha_CalendarOpened(object sender, EventArgs e)
        {
            // Opening shows the current filter date, or today if there is none, and clears the
            // selection. Closing the popup without navigating therefore leaves the date filter
            // empty.
            dpFFecha.DisplayDate = dpFFecha.SelectedDate ?? DateTime.Now;
            dpFFecha.SelectedDate = null;
        }
        private void DpFFecha_DisplayDateChanged(object sender, CalendarDateChangedEventArgs e)
        {
            ppCalendario.IsOpen = false;
            // Any navigation in the calendar closes the popup and takes the displayed date as the
            // filter. The closed handler then styles the button and refilters.
            dpFFecha.SelectedDate = dpFFecha.DisplayDate;
        }

        private void Entrada_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Iniciando suppresses the unsaved marker while the helper fills the form from a list
            // entry.
            if (!metodos.Iniciando) { btGuardar.Background = Brushes.Red; }
        }
        private void Entrada_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Null check because selection events can fire during InitializeComponent, before
            // metodos exists.
            if (metodos != null && !metodos.Iniciando) { btGuardar.Background = Brushes.Red; }
        }
        private void Entrada_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!metodos.Iniciando) { btGuardar.Background = Brushes.Red; }
        }

        private void Button_EditarHashtag_Click(object sender, RoutedEventArgs e)
        {
            metodos.RenombrarCategoria();
        }
        private void Button_EditarFuente_Click(object sender, RoutedEventArgs e)
        {
            metodos.RenombrarFuente();
        }
        private void Button_EditarUbicacion_Click(object sender, RoutedEventArgs e)
        {
            metodos.RenombrarUbicacion();
        }

        private void FchkCombustible_Checked(object sender, RoutedEventArgs e)
        {
            // Fuel mode and passenger mode exclude each other, and fuel mode hides the factor
            // grid. Saving is allowed only once a fuel is chosen.
            chkPasajero.IsChecked = false;
            gFactor.Visibility = Visibility.Hidden;

            if (cbCombustible.GetIdActual() == null)
            {
                btGuardar.IsEnabled = false;
            }
            else
            {
                btGuardar.IsEnabled = true;
            }
            if (!metodos.Iniciando) { btGuardar.Background = Brushes.Red; }
        }
        private void FchkCombustible_Unchecked(object sender, RoutedEventArgs e)
        {
            // Leaving fuel mode shows the factor grid again and re-enables saving whatever the
            // fuel combo holds.
            gFactor.Visibility = Visibility.Visible;
            btGuardar.IsEnabled = true;
            if (!metodos.Iniciando) { btGuardar.Background = Brushes.Red; }
        }
        private void FcbCombustible_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Same rule as in fuel mode: saving is blocked while no fuel id is selected.
            if (cbCombustible.GetIdActual() == null)
            {
                btGuardar.IsEnabled = false;
            }
            else
            {
                btGuardar.IsEnabled = true;
            }
            if (!metodos.Iniciando) { btGuardar.Background = Brushes.Red; }
        }

        private void Button_AñadirHashtag_Click(object sender, RoutedEventArgs e)
        {
            metodos.AñadirHashtag();
        }
        private void CbCaterogia_KeyUp(object sender, KeyEventArgs e)
        {
            // Stop then Start resets the interval, pushing the search back 1.5 s after each key.
            buscarCatTimer.Stop();
            buscarCatTimer.Start();
        }
        #endregion

        #region IDisposable
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                // Resources are released only on an explicit Dispose and only after a successful
                // Load. Disposing the helper also drops this control's reference to it.
                if (disposing && !init)
                {
                    buscarCatTimer.Stop();
                    buscarCatTimer = null;
                    cbCombustible.Dispose();
                    if (metodos != null)
                    {
                        metodos.Dispose();
                        metodos = null;
                    }
                }
                disposedValue = true;
            }
        }
        public void Dispose()
        {
            Dispose(true);
            // Finalization is skipped because the disposal work has already run.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
