/*
 * Backs the CSV detail window. It owns an impact table, shows it in the dgImpactos grid through a
 * sorted, grouped collection view, and turns the user's choices into an export. Iniciar sets up
 * the grid and then calls the window's GenerarCompleta. The generate button handler passes cva,
 * the table and a decimal separator to Procesar, and the window then closes. FcbUnidad_Loaded and
 * ComprobarChecks react to each row's unit combo and check box.
 */
using ComplementosInterfaz;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace InformeCSV
{
    internal partial class CMetodosComunes : IDisposable
    {
        public readonly CicloVida.CCicloVida cva;
        /// <summary>
        /// Shared impact table. It is created here and released in Dispose, so this object owns its
        /// lifetime.
        /// </summary>
        public readonly InformesHA.DSListaImpactos.LISTADataTable lista;
        private readonly VDetalleCSV wnd;
        private readonly DataGrid dgImpactos;

        public CMetodosComunes(CicloVida.CCicloVida cva, VDetalleCSV wnd)
        {
            this.cva = cva;
            this.lista = new InformesHA.DSListaImpactos.LISTADataTable();
            this.wnd = wnd;
            // The grid is found by its XAML name, so renaming it in the window breaks this cast
            // with a null grid.
            this.dgImpactos = (DataGrid)wnd.FindName("dgImpactos");
        }

        #region Miembros IDisposable

        private Boolean disposedValue = false;    // Para detectar llamadas redundantes

        protected virtual void Dispose(Boolean disposing)
        {
            if (!this.disposedValue)
            {
                if (disposing)
                {
                    lista.Dispose();
                }
            }
            // Set even when disposing is false, so any later call to Dispose does nothing.
            this.disposedValue = true;
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        public void Iniciar()
        {
            VirtualizingPanel.SetIsVirtualizing(dgImpactos, false);
            VirtualizingPanel.SetIsVirtualizing(dgImpactos, false);
            // Sorting by nmetodo first keeps the rows of each method together, which the grouping
            // below relies on to show contiguous groups.
            lista.DefaultView.Sort = "nmetodo, nimpacto";
            // The DataContext is a CollectionViewSource rather than the table, so grouping is
            // added on top of the table's sorted DefaultView.
            dgImpactos.DataContext = new CollectionViewSource();
            (dgImpactos.DataContext as CollectionViewSource)!.Source = lista.DefaultView;
            (dgImpactos.DataContext as CollectionViewSource)!.GroupDescriptions.Add(new PropertyGroupDescription("nmetodo"));
            // Runs only after the view is wired, so rows the window adds show up already sorted
            // and grouped.
            wnd.GenerarCompleta();
        }

        public void FbuttonGenerarCSV_Click(object sender, RoutedEventArgs e)
        {
            GenerarUnidades();
            wnd.Visibility = Visibility.Hidden;
            try
            {
                // An empty decimal box falls back to "."; any other text is used as typed.
                Procesar procesar = new(cva, lista, wnd.txtDecimal.Text.Length == 0 ? "." : wnd.txtDecimal.Text);
                // DialogResult comes from Procesar.Iniciar. If it throws, the error is shown,
                // DialogResult stays unset, and the window still closes.
                wnd.DialogResult = procesar.Iniciar();
            }
            catch (Exception ex)
            {
                GMsj.MsgBox.Ver(ex.Message, "Air.e", MessageBoxButton.OK, MessageBoxImage.Error);
            }
            wnd.Close();
        }

        public void FcbUnidad_Loaded(object sender, RoutedEventArgs e)
        {
            ComboUnidad combobox = (ComboUnidad)sender;
            System.Data.DataRowView rowView = (System.Data.DataRowView)combobox.DataContext;
            // The row's metodo and impacto columns pick the unit. UNIDADNULA means the impact has
            // no unit, so the combo is hidden and left unloaded.
            short idUnidad = Globales.FlujosElementales.GCFactores.GetIdUnidad((GEnums.Metodos)rowView["metodo"], (GEnums.TipoImpacto)rowView["impacto"]);
            if (idUnidad == Globales.Unidades.GCUnidades.UNIDADNULA)
            {
                combobox.Visibility = Visibility.Collapsed;
                return;
            }
            short idUnidadSI = Globales.Unidades.GCUnidades.GetIdUnidadSI(idUnidad);
            // The impact's unit is reduced to its SI id, and each listed id fixes Fija1 to one
            // unit family. An id not listed leaves Fija1 untouched before Cargar.
            switch (idUnidadSI)
            {
                case 33:
                    {
                        combobox.Fija1 = Globales.TipoUnidad.Masa;
                        break;
                    }
                case 4:
                    {
                        combobox.Fija1 = Globales.TipoUnidad.Unidad;
                        break;
                    }
                case 6:
                    {
                        combobox.Fija1 = Globales.TipoUnidad.Volumen;
                        break;
                    }
                case 7:
                    {
                        combobox.Fija1 = Globales.TipoUnidad.Energia;
                        break;
                    }
                case 9:
                    {
                        combobox.Fija1 = Globales.TipoUnidad.Coste;
                        break;
                    }
                case 50:
                    {
                        combobox.Fija1 = Globales.TipoUnidad.Superficie;
                        break;
                    }
            }
            combobox.Cargar(idUnidad);
        }

        public void ComprobarChecks()
        {
            // Stops at the first row whose sino is true and enables buttonV. An empty grid, or one
            // with nothing checked, leaves it disabled.
            foreach (System.Data.DataRowView drw in dgImpactos.Items)

                if ((bool)drw["sino"])
                {
                    wnd.buttonV.IsEnabled = true;
                    return;
                }

            wnd.buttonV.IsEnabled = false;
        }
    }
}
