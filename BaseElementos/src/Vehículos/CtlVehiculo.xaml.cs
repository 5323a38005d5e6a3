/*
 * WPF code-behind for a vehicle editing control. It does little work itself and forwards nearly
 * every event and interface call to one CMetodosCtlVehiculo object. That object is built in the
 * constructor from the list, the filter controls, the quality combos, the text fields, the totals
 * panels and the save button, so state lives there and not here. Locally, the control only enables
 * context-menu items and swaps the passenger and assignment panels. Dispose releases the helper
 * object.
 */
using BaseElementos.Elementos;
using BaseElementos.Totales;
using ComplementosInterfaz;
using DataSetsBase.ACV;
using System;
using System.Windows;
using System.Windows.Controls;
using BaseElementos.Vehículos.Combo;

namespace BaseElementos.Vehículos
{
    /// <summary>
    /// Lógica de interacción para CtlVehiculo.xaml
    /// </summary>
    internal partial class CtlVehiculo : UserControl, IDisposable, IBGuardable, IComprobable, IActualizado
    {
        /// <summary>
        /// The helper that receives all forwarded calls. It is assigned only in the constructor, so
        /// it is null while InitializeComponent runs.
        /// </summary>
        private readonly CMetodosCtlVehiculo metodos;
        private bool disposedValue;

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    // The null-conditional skips disposal if construction failed before the helper
                    // was assigned.
                    metodos?.Dispose();
                }
            }
            // Set outside the disposing check, so any later Dispose call does nothing.
            disposedValue = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public void CogerEventoActualizado(EventHandler ev)
        {
            metodos.CogerEventoActualizado(ev);
        }

        #region Elementos, los de arriba en la cinta
        public CtlVehiculo(CElemento el)
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the named XAML elements passed here are
            // null until then.
            metodos = new(el, this, lista, ctlFiltrar.cbFFuente, ctlFiltrar.cbFCategoria, ctlFiltrar.cbFUbicacion, ctlFiltrar.dpFFecha,
                cbCalidadFlTe, cbCalidadFlG, cbCalidadFlT, cbCalidadFlI,
                cbFuente,
                ctlTotales, ctlTotalesSel,
                txtNombre, txtDescripcion, ctlFiltrar.txtFDescripcion, txtPara, txtProporcion, txtCoste, cbUnidadPara, cbCoste,
                ctlFiltrar.chkObsoleto, chkInterno,
                btGuardar,
                lblPara, panSoloLectura, spAsignacion);
            // Called only after the helper holds every control reference it needs.
            metodos.Iniciar();
        }

        private void FmnNueva_Click(object sender, RoutedEventArgs e)
        {
            metodos.Nueva();
        }

        private void FmnDuplicar_Click(object sender, RoutedEventArgs e)
        {
            metodos.Duplicar();
        }

        private void FmnEliminar_Click(object sender, RoutedEventArgs e)
        {
            metodos.Eliminar();
        }


        #endregion Elementos, los de arriba en la cinta

        #region Lista

        private void Flista_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            // Duplicate and Delete are enabled only when at least one list item is selected.
            if (lista.SelectedItems.Count == 0)
            {
                mnDuplicar.IsEnabled = false;
                mnEliminar.IsEnabled = false;
            }
            else
            {
                mnDuplicar.IsEnabled = true;
                mnEliminar.IsEnabled = true;
            }
        }

        private void Flista_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            metodos.Seleccionar();
        }
        #endregion Lista

        #region Iniciar
        private void CtlFiltrar_EvFiltrado(object sender, FiltradoEventArgs e)
        {
            // The list is filtered first. The obsolete-specific handler runs only when the event
            // reports the obsolete checkbox as set.
            metodos.Filtrar(true);
            if(e.ChkObsoleto)
            {
                metodos.EvFiltroObsoleto();
            }
        }

        #endregion iniciar

        #region Guardar

        private void FbtGuardar_Click(object sender, RoutedEventArgs e)
        {
            metodos.Guardar();
        }

        #endregion Guardar

        #region Parámetros

        private void FrbCombustible_Checked(object sender, RoutedEventArgs e)
        {
            metodos.CambiarFuente();
        }

        private void FrbVehiculo_Checked(object sender, RoutedEventArgs e)
        {
            // The null-conditional skips calls that come before the constructor assigns the
            // helper. The fuel handler above has no such guard.
            metodos?.CambiarFuente();
        }

        private void FchkPasajero_Checked(object sender, RoutedEventArgs e)
        {
            // Passenger mode shows the passengers panel instead of the assignment panel. Hidden
            // still reserves each panel's layout space.
            spAsignacion.Visibility = Visibility.Hidden;
            spPasajeros.Visibility = Visibility.Visible;
        }

        private void FchkPasajero_Unchecked(object sender, RoutedEventArgs e)
        {
            spAsignacion.Visibility = Visibility.Visible;
            spPasajeros.Visibility = Visibility.Hidden;
        }

        private void Ftxt_LostFocus(object sender, RoutedEventArgs e)
        {
            metodos.Recalcular();
        }

        private void Fcb_DivisorSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Guarded with ?. like the vehicle handler, so a selection change before the helper
            // exists is ignored.
            metodos?.CambiarDivisor();
        }

        private void Fcb_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Selection changes raised while the control is still loading do not trigger a
            // recalculation.
            if (IsLoaded)
            {
                metodos.Recalcular();
            }
        }

        private void Fchk_Checked(object sender, RoutedEventArgs e)
        {
            // Same loading guard as the combo handler above.
            if (IsLoaded)
            {
                metodos.Recalcular();
            }
        }
        #endregion Parámetros

        #region Totales
        public void GetTotal(ref CResultado totales, ref double dqr)
        {
            // The caller's totals and the dqr value are passed by reference, so the helper can
            // change them in place.
            metodos.GetTotal(ref totales, ref dqr);
        }

        #endregion Totales

        public bool GuardarDataset(Elemento el)
        {
            // The helper's success flag is passed back unchanged to the caller.
            return metodos.GuardarDataset(el);
        }

        public void ComprobarEstadoDatasets()
        {
            metodos.ComprobarEstadoDatasets();
        }
    }
}
