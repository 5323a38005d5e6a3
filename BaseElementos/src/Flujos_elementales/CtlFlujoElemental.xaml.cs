using BaseElementos.Elementos;
using BaseElementos.Totales;
using ComplementosInterfaz;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace BaseElementos.Flujos_elementales {
    /// <summary>
    /// Interaction logic for CtlFlujoElemental.xaml
    /// </summary>
    public partial class CtlFlujoElemental : UserControl, IDisposable, IBGuardable, IActualizado {
        #region Eventos Interfaz
        /// <summary>
        /// Coge el evento IActualizado para llamar al método que use
        /// </summary>
        /// <param name="ev"></param>
        public void CogerEventoActualizado(EventHandler ev) {
            // The handler is passed on to metodos, which raises it when the flows change.
            metodos.CogerEventoActualizado(ev);
        }
        /// <summary>
        /// Devuelve los totales del flujos que tiene activo
        /// </summary>
        /// <param name="totales"></param>
        /// <param name="dqr"></param>
        public void GetTotal(ref CResultado totales, ref double dqr) {
            // Both values are passed by ref so metodos can add this control's figures to the
            // caller's running totals.
            metodos.GetTotal(ref totales, ref dqr);
        }
        /// <summary>
        /// Guarda la información del control en el dataSet
        /// </summary>
        /// <param name="el">Elemento que tiene toda la información.</param>
        /// <returns></returns>
        public bool GuardarDataset(DataSetsBase.ACV.Elemento el) {
            return metodos.GuardarDataset(el);
        }
        #endregion
        private readonly CMetodosCtlFlujoElemental metodos;
        private bool disposedValue;


        // Pone el código de liberación en un método Dispose de la interfaz IDisposable
        protected virtual void Dispose(bool disposing) {
            if (!disposedValue) {
                if (disposing) {
                    if (metodos is not null)
                        metodos.Dispose();
                }
            }
            // The flag is set after the check so a second Dispose call does nothing and metodos is
            // released only once.
            disposedValue = true;
        }

        public void Dispose() {
            // No cambie este código. Coloque el código de limpieza en el método "Dispose(bool disposing)".
            Dispose(disposing: true);
            // Suppressing finalisation keeps the runtime from calling a finaliser after an
            // explicit Dispose.
            GC.SuppressFinalize(this);
        }

        #region Eventos
        private readonly DispatcherTimer timerCAS = new();  // Usado para la búsqueda al buscar por CAS


        /// <summary>
        /// Constructor. Inicia por completo el control. Incluido Tablas y opciones del usuario.
        /// </summary>
        /// <param Name="el">Flujo Elemental a abrir</param>
        public CtlFlujoElemental(CElemento el) {
            InitializeComponent();

            #region incializar
            // Referenciar todos los datos a los del metodos y iniciar el control
            metodos = new(
                cbFlujo, cbPais, cbCat1, cbCat2, cbCat3, cbIO, txtCAS, el, this, lista,
                cbCalidadFlTe, cbCalidadFlG, cbCalidadFlT, cbCalidadFlI, ctlTotales, ctlTotalesSel,
                txtNombre, txtDescripcion, txtCantidad, txtPara, txtProporcion, txtCoste,
                cbCantidad, cbUnidadPara, cbUnidadCoste, lblAnual, chkInterno, btGuardarEl, lblPara,
                panSoloLectura, spAsignacion);
            // Iniciar runs only after metodos holds every control, since it fills and reads them
            // through that reference.
            metodos.Iniciar();
            #endregion

            #region timer CAS
            // The CAS box restarts this timer on every keystroke, so the tick fires once typing
            // pauses; stopping first makes the filter run once per pause instead of repeating at
            // each interval.
            timerCAS.Tick += new(delegate {
                timerCAS.Stop();
                metodos.Filtrar(true);
            });
            #endregion
        }

        #region botones
        /// <summary>
        /// Menu actions go straight to metodos, which works on the rows selected in lista.
        /// </summary>
        private void MnNueva_Click(object sender, RoutedEventArgs e) => metodos.Nueva();

        private void MnDuplicar_Click(object sender, RoutedEventArgs e) => metodos.Duplicar();

        private void MnEliminar_Click(object sender, RoutedEventArgs e) => metodos.Eliminar();
        #endregion

        #region ContextMenuOpening
        private void Lista_ContextMenuOpening(object sender, ContextMenuEventArgs e) {
            // Duplicate and delete need a selected row; New stays enabled so the first flow can be
            // added to an empty list.
            if (lista.SelectedItems.Count == 0) {
                mnDuplicar.IsEnabled = false;
                mnEliminar.IsEnabled = false;
            } else {
                mnDuplicar.IsEnabled = true;
                mnEliminar.IsEnabled = true;
            }
        }
        #endregion

        #region SelectionChanged
        /// <summary>
        /// Muestra el flujo seleccionado
        /// </summary>
        private void Lista_SelectionChanged(object sender, SelectionChangedEventArgs e) => metodos.Seleccionar();
        #endregion


        #region filtros
        /// <summary>
        /// Actualiza los nombres
        /// </summary>
        private void CbCat1_SelectionChanged(object sender, SelectionChangedEventArgs e) => metodos.Filtrar(false);

        /// <summary>
        /// Actualiza los nombres
        /// </summary>
        private void CbCat2_SelectionChanged(object sender, SelectionChangedEventArgs e) => metodos.Filtrar(false);

        /// <summary>
        /// Actualiza los nombres
        /// </summary>
        private void CbCat3_SelectionChanged(object sender, SelectionChangedEventArgs e) => metodos.Filtrar(true);

        /// <summary>
        /// Actualiza los nombres
        /// </summary>
        private void CbPais_SelectionChanged(object sender, SelectionChangedEventArgs e) => metodos.Filtrar(true);

        /// <summary>
        /// Actualiza los nombres
        /// </summary>
        private void CbIO_SelectionChanged(object sender, SelectionChangedEventArgs e) => metodos.Filtrar(false);
        #endregion

        #region TextChanged
        /// <summary>
        /// Inicia el time para esperar hasta buscar del filtro CAS
        /// </summary>
        private void TxtCAS_TextChanged(object sender, TextChangedEventArgs e) {
            // Stop then Start resets the countdown, so each new character pushes the search back
            // by a full interval.
            timerCAS.Stop();
            timerCAS.Start();
        }
        #endregion
        #endregion

        #region Cambios elemento

        /// <summary>
        /// Guarda los cambios de la pestaña Elemento
        /// </summary>
        private void BtGuardarEl_Click(object sender, RoutedEventArgs e) => metodos.Guardar();

        /// <summary>
        /// Hace el cálculo cuando pierde el foco
        /// </summary>
        private void Txt_LostFocus(object sender, RoutedEventArgs e) => metodos.Recalcular();

        /// <summary>
        /// Hace el cálculo cuando se cambia la selección del combo
        /// </summary>
        private void Cb_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            // SelectionChanged fires while the combos are filled during construction and Iniciar;
            // recalculating only once loaded avoids working on a half-initialised control.
            if (IsLoaded)
                metodos.Recalcular();
        }

        /// <summary>
        /// Hace el cálculo cuando cambia el check
        /// </summary>
        private void Chk_Checked(object sender, RoutedEventArgs e) {
            // Checked can fire during InitializeComponent, before metodos is assigned, if the XAML
            // sets the initial state; the null check avoids a NullReferenceException then.
            if (metodos is not null)
                metodos.Recalcular();
        }
        #endregion
    }
}
