/*
 * WPF user control for editing storage flows. The constructor hands its named child controls,
 * including those inside ctlFiltrar, to a CMetodosCtlAlmacen and starts it. Every event handler
 * and interface member then forwards to that helper. Menu, list, save and filter events drive
 * creation, duplication, deletion, selection, saving and filtering, while edits to fields, combos
 * and checkboxes recalculate the selected row's totals. Disposing the control disposes the helper.
 */
using BaseElementos.Elementos;
using BaseElementos.Totales;
using ComplementosInterfaz;
using DataSetsBase.ACV;
using System;
using System.Windows;
using System.Windows.Controls;

namespace BaseElementos.Almacenes
{
    internal partial class CtlAlmacen : UserControl, IDisposable, IBGuardable, IComprobable, IActualizado
    {
        private readonly CMetodosCtlAlmacen metodos;
        private bool disposedValue;

        /// <summary>
        /// The helper is released only through an explicit Dispose call, and repeated calls do
        /// nothing because disposedValue is already set.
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

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public CtlAlmacen(CElemento el)
        {
            InitializeComponent();
            // InitializeComponent must run first, since the named controls are null until then.
            // Arguments go by position: cbAlmacen becomes the source combo and cbUnidadDivisor the
            // second quantity unit.
            metodos = new CMetodosCtlAlmacen(chkProducto, epClima, el, this, lista, ctlFiltrar.cbFFuente, ctlFiltrar.cbFCategoria, ctlFiltrar.cbFUbicacion, ctlFiltrar.dpFFecha, cbCalidadFlTe, cbCalidadFlG, cbCalidadFlT, cbCalidadFlI, cbAlmacen, ctlTotales, ctlTotalesSel, txtNombre, txtDescripcion, ctlFiltrar.txtFDescripcion, txtCantidad, txtDuracion, txtPara, txtProporcion, txtCoste, cbUnidadCantidad, cbUnidadDivisor, cbUnidadDuracion, cbUnidadPara, cbUnidadCoste, ctlFiltrar.chkObsoleto, chkPor, chkInterno, btGuardar, lblPara, panSoloLectura, spPor, spAsignacion);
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

        private void Flista_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            // Duplicate and delete are enabled only when at least one row is selected.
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

        private void FbtGuardar_Click(object sender, RoutedEventArgs e)
        {
            metodos.Guardar();
        }

        private void Ftxt_LostFocus(object sender, RoutedEventArgs e)
        {
            metodos.Recalcular();
        }

        private void Fcb_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Selection changes raised before the control is loaded are ignored, so setting up the
            // combos does not trigger a recalculation.
            if (IsLoaded)
            {
                metodos.Recalcular();
            }
        }

        private void Fchk_Checked(object sender, RoutedEventArgs e)
        {
            // The null check covers a Checked event raised before the constructor assigns metodos.
            metodos?.Recalcular();
        }

        public void CtlFiltrar_EvFiltrado(object sender, FiltradoEventArgs e)
        {
            // The list is always refiltered first. The obsolete-entry handling runs only when the
            // filter's obsolete box is ticked.
            metodos.Filtrar(true);
            if (e.ChkObsoleto)
            {
                metodos.EvFiltroObsoleto();
            }
        }

        public void CogerEventoActualizado(EventHandler ev)
        {
            metodos.CogerEventoActualizado(ev);
        }

        public void GetTotal(ref CResultado totales, ref double dqr)
        {
            metodos.GetTotal(ref totales, ref dqr);
        }

        public bool GuardarDataset(Elemento el)
        {
            // Returns false when the helper's save fails.
            return metodos.GuardarDataset(el);
        }

        public void ComprobarEstadoDatasets()
        {
            metodos.ComprobarEstadoDatasets();
        }
    }
}
