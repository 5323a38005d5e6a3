using BaseElementos.Elementos;
using BaseElementos.Totales;
using BaseFuentes.Combo;
using ComplementosInterfaz;
using DataSetsBase.ACV;
using System.Windows;
using System.Windows.Controls;

namespace BaseElementos.Materias_primas
{
    /// <summary>
    /// Lógica de interacción para ctlMateriaPrima.xaml
    /// </summary>
    internal partial class CtlMateriaPrima : UserControl, IDisposable, IBGuardable, IComprobable, IActualizado
    {
        #region Miembros

        private readonly CMetodosCtlMateriaPrima metodos;

        #endregion Miembros

        #region Eventos

        private bool disposedValue;

        /// <summary>
        /// Evento de disposición del control, para liberar los elementos abiertos y los eventos.
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls do nothing after the first.
            if (!disposedValue)
            {
                if (disposing)
                {
                    // metodos owns the event subscriptions and the open items of this control, so
                    // it is released with it.
                    metodos?.Dispose();
                }
                disposedValue = true;
            }
        }

        /// <summary>
        /// Función de disposición del control, para liberar los elementos abiertos y los eventos.
        /// </summary>
        public void Dispose()
        {
            // No cambie este código. Coloque el código de limpieza en el método "Dispose(bool disposing)".
            Dispose(true);
            // The object is already cleaned up, so the finaliser would have nothing more to do.
            GC.SuppressFinalize(this);
        }

        #endregion Eventos

        #region Constructores

        /// <summary>
        /// Crea un objeto de control de datos para la gestión de materias primas.
        /// </summary>
        /// <param name="el">Elemento de la ficha en la que se muestran estos datos.</param>
        public CtlMateriaPrima(CElemento el)
        {
            InitializeComponent();
            // This must run after InitializeComponent, because the named controls, including those
            // inside ctlFiltrar, are only created there. The class takes over the list, filters,
            // inputs and totals through these references.
            metodos = new CMetodosCtlMateriaPrima(el, this, lista, ctlFiltrar.cbFFuente, ctlFiltrar.cbFCategoria, ctlFiltrar.cbFUbicacion, ctlFiltrar.dpFFecha, cbCalidadFlTe, cbCalidadFlG, cbCalidadFlT, cbCalidadFlI, cbMateriaPrima, ctlTotales, ctlTotalesSel, txtNombre, txtDescripcion, ctlFiltrar.txtFDescripcion, txtCantidad, txtDuracion, txtPara, txtProporcion, txtCoste, cbUnidadCantidad, cbUnidadDivisor, cbUnidadDuracion, cbUnidadPara, cbUnidadCoste, ctlFiltrar.chkObsoleto, chkPor, chkInterno, btGuardar, lblPara, panSoloLectura, spPor, spAsignacion);
            // Iniciar runs only after every control reference has been handed over.
            metodos.Iniciar();
        }

        #endregion Constructores

        #region Eventos del interface

        /// <summary>
        /// Evento despletado al pulsar el botón de nueva en el menú contextual.
        /// </summary>
        /// <param name="sender">Objeto que desencadena el evento.</param>
        /// <param name="e">Parámetros del evento.</param>
        private void FmnNueva_Click(object sender, RoutedEventArgs e)
        {
            metodos.Nueva();
        }

        /// <summary>
        /// Evento despletado al pulsar el botón de duplicar en el menú contextual.
        /// </summary>
        /// <param name="sender">Objeto que desencadena el evento.</param>
        /// <param name="e">Parámetros del evento.</param>
        private void FmnDuplicar_Click(object sender, RoutedEventArgs e)
        {
            metodos.Duplicar();
        }

        /// <summary>
        /// Evento despletado al pulsar el botón de eliminar en el menú contextual.
        /// </summary>
        /// <param name="sender">Objeto que desencadena el evento.</param>
        /// <param name="e">Parámetros del evento.</param>
        private void FmnEliminar_Click(object sender, RoutedEventArgs e)
        {
            metodos.Eliminar();
        }

        /// <summary>
        /// Evento se lanza al abrir la lista.
        /// </summary>
        /// <param name="sender">Objeto que desencadena el evento.</param>
        /// <param name="e">Parámetros del evento.</param>
        private void Flista_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            // Duplicate and Delete need at least one selected row. New is always available.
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
        /// Evento despletado cuando cambia la selección de la lista.
        /// </summary>
        /// <param name="sender">Objeto que desencadena el evento.</param>
        /// <param name="e">Parámetros del evento.</param>
        private void Flista_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            metodos.Seleccionar();
        }

        /// <summary>
        /// Evento despletado al pulsar el botón de filtrar.
        /// </summary>
        /// <param name="sender">Objeto que desencadena el evento.</param>
        /// <param name="e">Parámetros del evento.</param>
        private void CtlFiltrar_EvFiltrado(object sender, FiltradoEventArgs e)
        {
            // The list is filtered first. The obsolete-filter handling only runs when that box is
            // part of the filter.
            metodos.Filtrar(true);

            if (e.ChkObsoleto)
            {
                metodos.EvFiltroObsoleto();
            }
        }

        /// <summary>
        /// Evento despletado al pulsar el botón de guardar.
        /// </summary>
        /// <param name="sender">Objeto que desencadena el evento.</param>
        /// <param name="e">Parámetros del evento.</param>
        private void FbtGuardar_Click(object sender, RoutedEventArgs e)
        {
            metodos.Guardar();
        }

        /// <summary>
        /// Evento despletado al perder el foco un control de entrada de datos.
        /// </summary>
        /// <param name="sender">Objeto que desencadena el evento.</param>
        /// <param name="e">Parámetros del evento.</param>
        private void Ftxt_LostFocus(object sender, RoutedEventArgs e)
        {
            // Any edited value changes the impacts, so the totals are recalculated each time a box
            // loses focus.
            metodos.Recalcular();
        }

        /// <summary>
        /// Evento despletado al cambiar la selección de un control de entrada de datos.
        /// </summary>
        /// <param name="sender">Objeto que desencadena el evento.</param>
        /// <param name="e">Parámetros del evento.</param>
        private void Fcb_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Selection changes also fire while the combos are filled during start-up. Waiting for
            // IsLoaded keeps the recalculation from running on a form that is only half set up.
            if (IsLoaded)
            {
                metodos.Recalcular();
            }
        }

        /// <summary>
        /// Evento despletado al cambiar el estado de un control de entrada de datos.
        /// </summary>
        /// <param name="sender">Objeto que desencadena el evento.</param>
        /// <param name="e">Parámetros del evento.</param>
        private void Fchk_Checked(object sender, RoutedEventArgs e)
        {
            // metodos is null until the constructor has assigned it, so a check-state change
            // raised before that point is skipped.
            metodos?.Recalcular();
        }

        #endregion Eventos del interface

        #region Interfaces

        /// <summary>
        /// Coge el evento de actualización desde la ficha.
        /// </summary>
        /// <param name="ev"></param>
        public void CogerEventoActualizado(EventHandler ev)
        {
            metodos.CogerEventoActualizado(ev);
        }

        /// <summary>
        /// Obtiene los totales para este flujo de materia prima.
        /// </summary>
        /// <param name="totales">Totales calculados.</param>
        /// <param name="dqr">Valor del dqr global.</param>
        public void GetTotal(ref CResultado totales, ref double dqr)
        {
            // totales and dqr are passed by reference so this flow's values can be added to what
            // the caller has built up.
            metodos.GetTotal(ref totales, ref dqr);
        }

        /// <summary>
        /// Guarda las referencias a los nuevos elementos en caso de que se hayan guardado y devuelve si en efecto se tenían que haber guardado.
        /// </summary>
        /// <param name="el">Dataset donde se guardará el elemento seleccionado.</param>
        /// <returns>Devuelve si hay que guardar en la ficha en curso (si se ha guardado algún flujo).</returns>
        public bool GuardarDataset(Elemento el)
        {
            // The result tells the sheet whether it needs saving because a flow was saved.
            return metodos.GuardarDataset(el);
        }

        /// <summary>
        /// Función que comprueba que los datasets de la lista de flujos están en el estado correcto después de guardados.
        /// </summary>
        public void ComprobarEstadoDatasets()
        {
            metodos.ComprobarEstadoDatasets();
        }

        #endregion Interfaces
    }
}
