/*
 * Hosts an editing screen for one section's source entries and hands nearly all work to a
 * CtlMetodosComunes instance, which the constructor builds from this control's named elements
 * after fixing unit kinds and picking a localized title for the section. On the first Loaded it
 * sets the title, wires the category combo's typing to a 1.5 s debounce timer that later calls
 * BuscarHashtag, and runs Load; later loads only request the user's datasets. The remaining
 * handlers forward clicks, selections and filter changes to metodos. Edits turn the save button
 * red unless metodos is initializing, and a successful save restores its colour. Dispose releases
 * the timer and metodos only once initialization has finished.
 */
using BDFuentes;
using BDFuentes.BDEnMemoria.SytaLia.Modelo;
using ComplementosInterfaz;
using DataSetsBase;
using DataSetsBase.Fuentes_Comunes;
using Globales;
using static Globales.Fuentes;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using Traductor;

namespace BaseFuentes
{
    public partial class CtlDuracion : UserControl, IDisposable
    {
        CtlMetodosComunes metodos;

        public void SetIdPersonalizada(FuenteBase dataset)
        {
            metodos.SetIdPersonalizada(dataset);
        }
        /// <summary>
        /// Stays true until metodos.Load succeeds in UserControl_Loaded; while it is true, Dispose
        /// releases nothing.
        /// </summary>
        bool init = true;

        public CtlDuracion(GEnums.TipoSeccion seccion)
        {
            InitializeComponent();

            // The timer stops itself on its first tick, so each pause in typing triggers
            // BuscarHashtag only once.
            buscarCatTimer.Tick += (s, e) =>
            {
                buscarCatTimer.Stop();
                metodos.BuscarHashtag();
            };

            // Only Energia and UsoTerreno fix unit kinds here; UsoTerreno allows distance and area
            // for cbUnidadPara, and every other section leaves both combos as they are.
            switch (seccion)
            { 
                case GEnums.TipoSeccion.Energia:
                    cbUnidadPara.Fija1 = TipoUnidad.Tiempo;
                    cbUnidadDuracion.Fija1 = TipoUnidad.Tiempo;
                    break;
                case GEnums.TipoSeccion.UsoTerreno:
                    cbUnidadPara.Fija1 = TipoUnidad.Distancia;
                    cbUnidadPara.Fija2 = TipoUnidad.Superficie;
                    cbUnidadDuracion.Fija1 = TipoUnidad.Tiempo;
                    break;
            }

            cbUnidadDuracion.Cargar(-10);

            // A section that is not listed below keeps an empty title.
            string titulo = "";
            switch (seccion)
            {
                case GEnums.TipoSeccion.Almacen:
                    titulo = UILocal.Cadena<Ventana>("New storage/capture");
                    break;
                case GEnums.TipoSeccion.Combustible:
                    titulo = UILocal.Cadena<Ventana>("New fuel");
                    break;
                case GEnums.TipoSeccion.Energia:
                    titulo = UILocal.Cadena<Ventana>("New energy");
                    break;
                case GEnums.TipoSeccion.MateriaPrima:
                    titulo = UILocal.Cadena<Ventana>("New raw material");
                    break;
                case GEnums.TipoSeccion.Residuo:
                    titulo = UILocal.Cadena<Ventana>("New waste");
                    break;
                case GEnums.TipoSeccion.Servicio:
                    titulo = UILocal.Cadena<Ventana>("New process/service");
                    break;
                case GEnums.TipoSeccion.UsoTerreno:
                    titulo = UILocal.Cadena<Ventana>("New land use");
                    break;
            }

            // Until this assignment metodos is null, so handlers raised earlier, for example
            // during InitializeComponent, must use ?. or a null check as some handlers below do.
            metodos = new CtlMetodosComunes(seccion, titulo,
                this, lista, chkObsoleto, cbCategoria, cbFFuente, cbFuente, cbFTipo, cbFUbicacion, cbUbicacion,
                cbUnidadDuracion, txtFNombre, txtNombre, txtDescripcion, txtHashtag, dpFFecha, cbFechaInicio, cbFechaFin, chkDuracion, cbUnidadPara, cbMetodos, btGuardar, GroupBox1);
        }

        #region desactivar el objeto
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                // If init is still true (Load never succeeded), only the disposed flag is set and
                // the timer and metodos are left untouched.
                if (disposing && !init)
                {
                    // The timer is stopped before being dereferenced, so no pending Tick can call
                    // BuscarHashtag after metodos is released.
                    buscarCatTimer.Stop();
                    buscarCatTimer = null;
                    if (metodos != null)
                    {
                        metodos.Dispose(); metodos = null;
                    }
                }
                disposedValue = true;
            }
        }
        private bool disposedValue;
        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }
        #endregion

        /// <summary>
        /// Debounce interval: because every KeyUp stops and restarts the timer, BuscarHashtag runs
        /// 1.5 s after the last key, not after each key.
        /// </summary>
        DispatcherTimer buscarCatTimer = new DispatcherTimer()
        {
            Interval = TimeSpan.FromMilliseconds(1500),
        };

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (init)
            {
                metodos.SetTitulo();
                // The editable text box exists only once the ComboBox template is applied, which
                // is why it is looked up here rather than in the constructor.
                TextBox textBox = (TextBox)cbCategoria.Template.FindName("PART_EditableTextBox", cbCategoria);
                textBox.KeyUp += CbCaterogia_KeyUp;

                // If Load returns false, init stays true and the next Loaded event runs this whole
                // setup again.
                init = !metodos.Load();
                return;
            }

            // Later loads only call GetDatasetsUsuario; its out value is discarded.
            Fuentes.GCFuentes.Usuario.GetDatasetsUsuario(out DatasetsUsuario _);
        }

        #region comunes
        private void ButtonCaracterizacion_Click(object sender, RoutedEventArgs e)
        {
            metodos.VentanaFactores();
        }

        private void FbtGuardar_Click(object sender, RoutedEventArgs e)
        {
            // Only a successful save resets the button, undoing the red that the Entrada_*
            // handlers set.
            if(metodos.Guardar())
            {
                btGuardar.Background = SystemColors.ScrollBarBrush;
            }

        }

        private void Flista_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            metodos.CargarEntrada();
        }

        private void Flista_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            // With nothing selected all three items are disabled. With one selected Dataset,
            // duplicate and search are on and delete is off. With two or more items, duplicate and
            // delete are on and search stays off.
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
                    if (lista.SelectedItem is Dataset dataset)
                    {
                        mnEliminar.IsEnabled = false;
                    }
                }
            }
        }
        private void FmnNuevaHC_Click(object sender, RoutedEventArgs e)
        {
            metodos.Nueva(GEnums.TipoFuente.HuellaCarbono);
        }

        private void FmnNuevaHA_Click(object sender, RoutedEventArgs e)
        {
            metodos.Nueva(GEnums.TipoFuente.HuellaAmbiental);
        }

        private void FmnDuplicar_Click(object sender, RoutedEventArgs e)
        {
            metodos.Duplicar();
        }

        private void FmnEliminar_Click(object sender, RoutedEventArgs e)
        {
            metodos.Eliminar();
        }

        private void FmnBuscar_Click(object sender, RoutedEventArgs e)
        {
            metodos.Buscar();
        }

        private void FcbMetodos_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The guard ignores selection changes raised before the control has loaded, so
            // CambiarMetodo only reacts once the control is shown.
            if (IsLoaded)
            {
                metodos.CambiarMetodo();
            }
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
            metodos?.Filtrar();
        }

        private void CalendarButton_Click(object sender, RoutedEventArgs e)
        {
            // Toggles the popup that holds dpFFecha, which is used as a year picker.
            ppCalendario.IsOpen = !ppCalendario.IsOpen;
        }

        private void DpFFecha_CalendarClosed(object sender, EventArgs e)
        {
            // A chosen date makes the button show its year as a tooltip and starts the highlight
            // animation. No date clears the tooltip, resets the display to today and stops the
            // animation. Either way the list is filtered again.
            if (dpFFecha.SelectedDate != null)
            {
                ((Storyboard)btFecha.FindResource("animacionColor")).Begin();
                btFecha.ToolTip = dpFFecha.SelectedDate.Value.Year.ToString();
            }
            else
            {
                btFecha.ToolTip = null;
                dpFFecha.DisplayDate = DateTime.Today;
                dpFFecha.SelectedDate = null;
                ((Storyboard)btFecha.FindResource("animacionColor")).Stop();
            }
            metodos?.Filtrar();
        }

        private void DpFFecha_CalendarOpened(object sender, EventArgs e)
        {
            // Clearing the selection on open means closing without picking a year leaves no date,
            // which CalendarClosed treats as removing the year filter.
            dpFFecha.SelectedDate = null;
        }

        private void DpFFecha_DisplayDateChanged(object sender, CalendarDateChangedEventArgs e)
        {
            // Any change of the displayed date switches the view to decades, closes the popup and
            // selects the displayed date. The date is selected after the popup closes.
            dpFFecha.DisplayMode = CalendarMode.Decade;
            ppCalendario.IsOpen = false;
            dpFFecha.SelectedDate = dpFFecha.DisplayDate;
        }

        private void Entrada_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Edits are flagged as unsaved only when metodos.Iniciando is false; unlike the
            // selection handler, this assumes metodos is already set.
            if (!metodos.Iniciando)
            {
                btGuardar.Background = Brushes.Red;
            }
        }

        private void Entrada_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Selection changes can fire before metodos exists, so this handler checks for null
            // first.
            if ((metodos != null) && !metodos.Iniciando)
            {
                btGuardar.Background = Brushes.Red;
            }
        }

        private void Entrada_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!metodos.Iniciando)
            {
                btGuardar.Background = Brushes.Red;
            }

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

        private void Button_AñadirHashtag_Click(object sender, RoutedEventArgs e)
        {
            metodos.AñadirHashtag();
        }

        #endregion

        private void CbCaterogia_KeyUp(object sender, KeyEventArgs e)
        {
            // Stopping before starting resets the interval, so the search waits for a full 1.5 s
            // of no typing.
            buscarCatTimer.Stop();
            buscarCatTimer.Start();
        }
    }
}
