using BaseElementos.Elementos;
using BaseElementos.Totales;
using BaseFuentes.Combo;
using ComplementosInterfaz;
using ComplementosInterfaz.Combos;
using DataSetsBase.ACV;
using DataSetsBase.Fuentes_Comunes;
using Globales;
using System;
using System.Windows;
using System.Windows.Controls;

namespace BaseElementos.Usos_terreno
{
    /// <summary> Lógica de interacción para CtlUsoTerreno.xaml
    /// </summary>
    internal partial class CtlUsoTerreno : UserControl, IDisposable, IBGuardable, IComprobable, IActualizado
    {
        /// <summary>
        /// Created in the constructor and never replaced; every handler in this control forwards to
        /// it.
        /// </summary>
        private readonly CMetodosCtlUsoTerreno metodos;
        private bool disposedValue;

        /// <summary>
        /// Only the managed helper is released, and only when called from Dispose(); repeated calls
        /// leave it untouched because the flag is already set.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    metodos?.Dispose();
                }
            }

            disposedValue = true;
        }

         /// Este código se agregó para implementar correctamente el patrón descartable.
        public void Dispose()
        {
            // No cambie este código. Coloque el código de limpieza en el método "Dispose(bool disposing)".
            Dispose(disposing: true);
            // Stops a finalizer from running Dispose(false) later, even though this class declares
            // none itself.
            GC.SuppressFinalize(this);
        }


        /// <summary>
        ///  Constructor 
        /// </summary>
        /// <param name="el">Elemento al que pertenecen los usos del terreno</param>
        public CtlUsoTerreno(CElemento el)
        {
            // Must come before building the helper, because the named controls passed to it are
            // only assigned by InitializeComponent.
            InitializeComponent();

            //Obligatorio para el funcionamiento de la clase
            metodos= new CMetodosCtlUsoTerreno(el, this, lista, ctlFiltrar.cbFFuente, ctlFiltrar.cbFCategoria, ctlFiltrar.cbFUbicacion, ctlFiltrar.dpFFecha,
                cbCalidadFlTe, cbCalidadFlG, cbCalidadFlT, cbCalidadFlI, cbUsoTerreno,
                ctlTotales, ctlTotalesSel, txtNombre, txtDescripcion, ctlFiltrar.txtFDescripcion, txtCantidad, txtDuracion, txtPara, txtProporcion, txtCoste,
                cbUnidadCantidad, cbUnidadDivisorDummy, cbUnidadDuracion, cbUnidadPara, cbUnidadCoste, ctlFiltrar.chkObsoleto, chkInterno, btGuardar,
                lblPara, panSoloLectura, spAsignacion);
            // Runs after the helper holds every control reference, so initial loading can populate
            // the list and combos.
            metodos.Iniciar();
        }

      

        /// <summary>
        /// Crea uso nuevo
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FmnNueva_Click(object sender, RoutedEventArgs e)
        {
            metodos.Nueva();
        }


        /// <summary>
        /// Duplica uso existente
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FmnDuplicar_Click(object sender, RoutedEventArgs e)
        {
            metodos.Duplicar();
        }



        /// <summary>
        /// Elimina uso activo
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FmnEliminar_Click(object sender, RoutedEventArgs e)
        {
            metodos.Eliminar();
        }



         

        /// <summary>
        /// Abre menu contextual
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Flista_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            // Duplicate and delete need a selected entry, so both items are disabled when the grid
            // has no selection; "Nueva" stays enabled either way.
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



        /// <summary>
        /// Selecciona el uso correspondiente
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Flista_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Fires on every selection change, including changes made while filtering or reloading
            // the list.
            metodos.Seleccionar();
        }



        #region EVENTOS PERSONALIZADOS

        /// <summary>
        /// Filtra usos por criterios
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CtlFiltrar_EvFiltrado(object sender, FiltradoEventArgs e)
        {
            // Filters first, so the obsolete-entry handling only runs on the already filtered
            // list.
            metodos.Filtrar(true);
            if (e.ChkObsoleto) metodos.EvFiltroObsoleto();
        }
        #endregion








        /// <summary>
        /// Guarda cambios en uso seleccionado
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FbtGuardar_Click(object sender, RoutedEventArgs e)
        {
            metodos.Guardar();
        }



        /// <summary>
        /// REalizar calculos de total y los colores de totales
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Ftxt_LostFocus(object sender, RoutedEventArgs e)
        {
            // Totals are refreshed when a numeric box loses focus, not on each keystroke.
            metodos.Recalcular();
        }




        /// <summary>
        /// Recalcular según unidades seleccionadas
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Fcb_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Combos raise SelectionChanged while loading their items during construction; the
            // IsLoaded guard skips recalculating before the control is shown.
            if (IsLoaded) metodos.Recalcular();
        }


        /// <summary>
        /// Recalcular al cambiar internos o externos del selector
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Fchk_Checked(object sender, RoutedEventArgs e)
        {
            // Null-conditional because Checked can fire during InitializeComponent, before the
            // helper exists.
            metodos?.Recalcular();
        }



        #region INTERFACES

        /// <summary>
        /// Recoge el evento de actualización
        /// </summary>
        /// <param name="ev"></param>
        public void CogerEventoActualizado(EventHandler ev)
        {
            // Registers the handler that is told when this control's data changes.
            metodos.CogerEventoActualizado(ev);
        }


        /// <summary>
        /// Obtiene los totales de los usos
        /// </summary>
        /// <param name="totales"></param>
        /// <param name="dqr"></param>
        public void GetTotal(ref CResultado totales, ref double dqr)
        {
            // Passed by ref so the helper accumulates into the caller's result and data-quality
            // value.
            metodos.GetTotal(ref totales, ref dqr);
        }


        /// <summary>
        /// Guarda el dataset del elemento
        /// </summary>
        /// <param name="el"></param>
        /// <returns></returns>
        public bool GuardarDataset(Elemento el)
        {
            // Returns the helper's result so the caller can tell whether saving succeeded.
            return metodos.GuardarDataset(el);
        }


        /// <summary>
        /// Comprueba el estado de los datasets
        /// </summary>
        public void ComprobarEstadoDatasets()
        {
            metodos.ComprobarEstadoDatasets();
        }
        #endregion
    }
}
