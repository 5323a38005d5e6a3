/*
 * Shows and saves the fuel-related details of a vehicle, on top of the shared list-and-detail
 * behaviour inherited from CtlMetodosComunes. The constructor takes the fuel, consumption,
 * passenger, air and factor controls from the window. CargarEntrada fills them from the selected
 * item's Vehiculo_FK. VentanaFactores opens a fuel-based factor dialog in place of the base one
 * when a fuel is chosen. Guardar stores the fuel composition first and only then the dataset
 * record. Iniciando is set to true while the controls are being filled and is cleared once they
 * are done.
 */
using BaseFuentes;
using BaseFuentes.Combo;
using BDEnMemoria = BDFuentes.BDEnMemoria;
using ComplementosInterfaz;
using ComplementosInterfaz.Combos;
using DataSetsBase.Fuentes;
using DataSetsBase.Fuentes_Comunes;
using static Globales.Fuentes;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Traductor;
using Vehiculos.Caracterización;

namespace Vehiculos
{
    internal class CMetodosVVehiculos : CtlMetodosComunes
    {
        #region Controles y variables
        private readonly CheckBox chkCombustible;
        private readonly ComboFuente cbCombustible;
        private readonly ComboUnidadRefFuente cbConsumoDividendo;
        private readonly CheckBox chkPasajero;
        private readonly CheckBox chkAereo;
        private readonly TextBoxNumerico txtConsumo;
        private readonly Grid gFactor;
        #endregion

        public CMetodosVVehiculos(CtlVehiculos wnd, DataGrid lista, CheckBox chkFObsoleto, ComboBox cbCategoria, ComboBox cbFFuente, ComboBox cbFuente, ComboBox cbFTipo, ComboBox cbFUbicacion, ComboBox cbUbicacion, TextBoxFiltroHashtag txtFNombre, TextBox txtNombre, TextBox txtDescripcion, TextBox txtHashtag, Calendar dpFFecha, DatePicker dpFechaInicio, DatePicker dpFechaFin, ComboUnidad cbPara, ComboMetodos cbMetodos, Button btGuardar, GroupBox gbDatos) : base(GEnums.TipoSeccion.Vehiculo, UILocal.Cadena<CtlVehiculos>("New vehicle"), wnd, lista, chkFObsoleto, cbCategoria, cbFFuente, cbFuente, cbFTipo, cbFUbicacion, cbUbicacion, txtFNombre, txtNombre, txtDescripcion, txtHashtag, dpFFecha, dpFechaInicio, dpFechaFin, cbPara, cbMetodos, btGuardar, gbDatos)
        {
            chkCombustible = wnd.chkCombustible;
            cbCombustible = wnd.cbCombustible;
            cbConsumoDividendo = wnd.cbConsumoDividendo;
            chkPasajero = wnd.chkPasajero;
            chkAereo = wnd.chkAereo;
            txtConsumo = wnd.txtConsumo;
            gFactor = wnd.gFactor;
            COLS_DG = 9;
        }

        #region Métodos Públicos
        public override async void CargarEntrada()
        {
            // When not already initialising, the detail group is enabled only for exactly one
            // selected item, and the method returns early for zero or several. When Iniciando is
            // already true, these checks are skipped.
            if (!Iniciando)
            {
                gbDatos.IsEnabled = lista.SelectedItems.Count == 1;
                btGuardar.Background = SystemColors.ScrollBarBrush;

                if (lista.SelectedItems.Count != 1)
                {
                    return;
                }
            }

            base.CargarEntrada();
            // Because the method is async void, the caller regains control at the await below
            // while Iniciando is still true. It is only cleared after the fuel combo has finished
            // loading.
            Iniciando = true;

            // A vehicle counts as fuelled when either the local or the in-memory fuel id is set.
            // Consumo and IduConsumo are then cast directly, and the factor grid is hidden.
            if (((FuenteBase)lista.SelectedItem).Vehiculo_FK.IdCombustible != null || ((FuenteBase)lista.SelectedItem).Vehiculo_FK.IdCombustibleSF != null)
            {
                FuenteBase d = (FuenteBase)lista.SelectedItem;
                chkCombustible.IsChecked = true;
                txtConsumo.Cargar((double)d.Vehiculo_FK.Consumo);
                cbConsumoDividendo.Cargar((short)d.Vehiculo_FK.IduConsumo);
                gFactor.Visibility = Visibility.Collapsed;

                // When IdCombustible is null the fuel id comes from IdCombustibleSF, which the
                // outer check guarantees is set, and the combo is told to look it up in the
                // SytaLia in-memory model instead of the local Dataset type.
                await cbCombustible.CargarAsync(d.Vehiculo_FK.IdCombustible ?? (uint)d.Vehiculo_FK.IdCombustibleSF, d.Vehiculo_FK.IdCombustible == null ? typeof(BDEnMemoria.SytaLia.Modelo.Dataset) : typeof(Dataset));
            }
            else
            {
                // With no fuel, factor values are entered directly, so the factor grid is shown.
                chkCombustible.IsChecked = false;
                gFactor.Visibility = Visibility.Visible;
            }

            // For a Dataset item that TieneReferencias reports as referenced, the passenger and
            // fuel flags are locked. Every other item keeps them editable.
            if (lista.SelectedItem is Dataset && GCFuentes.Usuario.Datasets.TieneReferencias(((FuenteBase)lista.SelectedItem).Id))
            {
                chkPasajero.IsEnabled = false;
                chkCombustible.IsEnabled = false;
            }
            else
            {
                chkPasajero.IsEnabled = true;
                chkCombustible.IsEnabled = true;
            }

            Iniciando = false;

            // Only Dataset items can be saved here. Hidden, unlike Collapsed, keeps the button's
            // layout space.
            btGuardar.Visibility = lista.SelectedItem is Dataset ? Visibility.Visible : Visibility.Hidden;
        }

        public override void VentanaFactores()
        {
            // The fuel-based dialog is used only for a Dataset item with fuel checked and a fuel
            // selected. Every other case falls through to the base dialog.
            if (lista.SelectedItem is Dataset)
            {
                if (chkCombustible.IsChecked ?? false)
                {
                    if (cbCombustible.GetIdActual() != null)
                    {
                        Window w = new VFactores(cbCombustible.GetValorActual(), txtConsumo.GetValor(), cbConsumoDividendo.ID) { Owner = (Window)wnd.Parent };
                        if (w.ShowDialog() ?? false)
                        {
                            // A true dialog result refreshes the list's default view so changed
                            // values show. The return that follows skips the base dialog whatever
                            // the result.
                            CollectionViewSource.GetDefaultView(lista.DataContext).Refresh();
                        }
                        return;
                    }
                }
            }
            base.VentanaFactores();
        }

        public override bool Guardar()
        {
            string nombre = null, descripcion = null, nombreOriginal = null, hashtag = null; List<string> ubicaciones = []; short idUbicacion = 0; short? idUbicacionOriginal = null;
            // GetDatosGuardar fills the ubicaciones list in place and the other values by ref. A
            // false result aborts the save before anything is written.
            if (!GetDatosGuardar(ref nombre, ref descripcion, ref nombreOriginal, ref hashtag, ubicaciones, ref idUbicacion, ref idUbicacionOriginal))
            {
                return false;
            }

            uint? idCombustible = null;
            uint? idCombustibleSF = null;
            double? consumo = null;
            short? idunidadConsumo = null;

            // The fuel values stay null unless fuel is checked and a fuel is selected, so an
            // unchecked box saves the vehicle with no fuel data.
            if (chkCombustible.IsChecked ?? false)
            {
                if (cbCombustible.GetIdActual() != null)
                {
                    // Only one of the two ids is set. A local Dataset gives idCombustible, and any
                    // other selected value is cast to the in-memory type for idCombustibleSF.
                    if (cbCombustible.GetValorActual() is Dataset d)
                    {
                        idCombustible = d.Id;
                    }
                    else
                    {
                        idCombustibleSF = ((BDEnMemoria.SytaLia.Modelo.Dataset)cbCombustible.GetValorActual()).Id;
                    }

                    consumo = txtConsumo.GetValor();
                    idunidadConsumo = cbConsumoDividendo.ID;

                    // The composition is written before the dataset record. If it fails, Guardar
                    // returns false and the record is not saved.
                    if (!GCFuentes.Usuario.Flujos.GuardarComposicionVehiculoConCombustible(((Dataset)lista.SelectedItem).Id, idCombustible, idCombustibleSF, (double)consumo, (short)idunidadConsumo))
                    {
                        return false;
                    }
                }
            }

            // Indeterminate checkboxes are stored as false through the null-coalescing defaults.
            return GCFuentes.Usuario.Datasets.Guardar(((Dataset)lista.SelectedItems[0]).Id, nombre, descripcion, nombreOriginal, hashtag, ubicaciones, dpFechaInicio.SelectedDate, dpFechaFin.SelectedDate, idUbicacion, idCombustible, idCombustibleSF, consumo, idunidadConsumo, chkPasajero.IsChecked ?? false, chkAereo.IsChecked ?? false);
        }
        #endregion
    }
}
