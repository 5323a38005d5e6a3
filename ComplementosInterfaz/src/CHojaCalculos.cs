/*
 * Links a numeric text box to a calculation sheet from the owning window's data set, so the box
 * shows either manual text or the total of a linked sheet. The parent's combo drives the choice:
 * index 0 is manual text, 1 opens the sheet picker and 2 shows the linked total. Cargar loads
 * values with selection handling suppressed and then applies the current combo choice. The picker
 * and the collection-change handler both go through RefrescarCalculado, which drops the link when
 * the sheet is missing or its total is out of range. Dispose removes the collection subscription.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using DataSetsBase;
using DataSetsBase.ACV;

namespace ComplementosInterfaz
{
    /// <summary>
    /// Metodos de apoyo para textboxnumerico en caso de usar hojas de calculo
    /// </summary>
    internal class CHojaCalculos : IDisposable
    {
        private readonly TextBoxNumerico padre;

        /// <summary>
        /// Id of the linked sheet, or null when none is linked; RefrescarCalculado clears it when
        /// the sheet stops qualifying.
        /// </summary>
        ushort? idtCalculado;
        /// <summary>
        /// Last combo choice other than 1, restored when the selection dialog is cancelled.
        /// </summary>
        int comboItemSeleccionado;
        /// <summary>
        /// Set while this class changes Combo1.SelectedIndex itself, so CambiarSeleccion returns at
        /// once instead of reacting to its own change.
        /// </summary>
        bool saltarSeleccion;
        private readonly DiccionarioObservable<ushort, Calculo> dtHojaCalculos;
        private bool disposed;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // The event is removed only on the first call made with disposing true; later calls
            // find disposed already set.
            if (!disposed && disposing && dtHojaCalculos != null)
            {
                dtHojaCalculos.CollectionChanged -= DtHojaCalculos_CollectionChanged;
            }
            disposed = true;
        }

        public CHojaCalculos(TextBoxNumerico padre)
        {
            this.padre = padre;
            // The control must already sit in a window that implements IHojaCalculos. The
            // subscription keeps this object reachable from the shared collection until Dispose
            // runs.
            dtHojaCalculos = ((IHojaCalculos)Window.GetWindow(padre)).GetDataSetAire().Calculos;
            dtHojaCalculos.CollectionChanged += DtHojaCalculos_CollectionChanged;
        }

        public void Cargar(double valor, ushort? idtValor = null)
        {
            saltarSeleccion = true;
            padre.txtManual.Text = ((decimal)valor).ToString();
            idtCalculado = idtValor;
            // A still-valid sheet switches the combo to 2; otherwise RefrescarCalculado has
            // already set index 0 and hidden item 2.
            if (RefrescarCalculado())
            {
                padre.Combo1.SelectedIndex = 2;
            }
            saltarSeleccion = false;
            // Runs after the flag is cleared so that the final combo choice is applied exactly
            // once.
            CambiarSeleccion();
        }

        public ushort? GetId()
        {
            return idtCalculado;
        }

        /// <summary>
        /// Combo choices: 0 manual text, 1 opens the sheet picker, 2 value from the linked sheet.
        /// </summary>
        public void CambiarSeleccion()
        {
            if (saltarSeleccion)
            {
                return;
            }
            // Index 1 is an action rather than a state, so it is not remembered; the stored value
            // is what a cancelled picker restores.
            if (padre.Combo1.SelectedIndex != 1)
                comboItemSeleccionado = padre.Combo1.SelectedIndex;
            switch (padre.Combo1.SelectedIndex)
            {
                case 0:
                    padre.RestablecerTextoManual();
                    break;
                case 2:
                    padre.RestablecerTextoCalculado();
                    break;
                case 1:
                    VentanaSeleccion(comboItemSeleccionado);
                    break;
            }
        }

        private void VentanaSeleccion(int previo)
        {
            var siguiente = new VHojaCalculo(idtCalculado, ((IHojaCalculos)Window.GetWindow(padre)))
            {
                Owner = Window.GetWindow(padre)
            };
            // ShowDialog returns a nullable bool, and only true counts as a selection.
            if (siguiente.ShowDialog() == true)
            {
                idtCalculado = siguiente.GetIdSeleccionado();
                if (RefrescarCalculado())
                {
                    padre.Combo1.SelectedIndex = 2;
                    return;
                }
            }
            saltarSeleccion = true;
            // On cancel or on a rejected sheet, the combo goes back to the previous choice, or to
            // 0 when no sheet is linked. For example, with a previous choice of 2, a cancel while
            // the sheet is still valid restores 2.
            padre.Combo1.SelectedIndex = idtCalculado == null ? 0 : previo;
            saltarSeleccion = false;
        }


        private void DtHojaCalculos_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // The refresh only runs while the linked value is the active choice, so a manual value
            // is not overwritten by sheet edits.
            if (comboItemSeleccionado == 2)
            {
                RefrescarCalculado();
            }
        }

        /// <summary>
        /// Returns true when the linked sheet exists and its total passes Minimo, Maximo and
        /// DistintoDe0; double.MinValue and double.MaxValue mean no bound. Any failed check clears
        /// the id and recurses once into the else branch, which resets the combo to 0, hides item 2
        /// and returns false. For example, with Minimo 0 and a total of -5, the method returns
        /// false.
        /// </summary>
        private bool RefrescarCalculado()
        {
            if (idtCalculado != null)
            {
                if (!dtHojaCalculos.ExisteId(idtCalculado.Value))
                {
                    idtCalculado = null;
                    return RefrescarCalculado();
                }
                var hoja = dtHojaCalculos[idtCalculado.Value];
                if (padre.Minimo != double.MinValue && hoja.Total < padre.Minimo)
                {
                    idtCalculado = null;
                    return RefrescarCalculado();
                }
                if (padre.Maximo != double.MaxValue && hoja.Total > padre.Maximo)
                {
                    idtCalculado = null;
                    return RefrescarCalculado();
                }
                if (padre.DistintoDe0 && hoja.Total == 0)
                {
                    idtCalculado = null;
                    return RefrescarCalculado();
                }
                padre.txtCalculado.Text = ((decimal)hoja.Total).ToString();
                padre.txtBox1.Text = ((decimal)hoja.Total).ToString();
                ((ComboBoxItem)padre.Combo1.Items[2]).Visibility = Visibility.Visible;
                ((ComboBoxItem)padre.Combo1.Items[2]).ToolTip = hoja.Descripcion;
                padre.txtBox1.ToolTip = hoja.Descripcion;
            }
            else
            {
                padre.Combo1.SelectedIndex = 0;
                ((ComboBoxItem)padre.Combo1.Items[2]).Visibility = Visibility.Collapsed;
                return false;
            }
            return true;
        }
    }
}
