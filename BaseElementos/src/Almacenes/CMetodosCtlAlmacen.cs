/*
 * Drives the storage-section editor. It extends the shared control logic with an "in product"
 * checkbox and a climate expander, and it builds a CAlmacen calculation object from a row's data
 * whenever totals are needed. RecalcularTotal recomputes the impacts and mean DQR of the whole
 * list into ctlTotales. Recalcular does the same into ctlTotalesSel, but only for the row being
 * edited. The mutexCalculos flag, shared with the base class, suppresses recalculation while the
 * checkbox is being set from a selected row. After the base save, GuardarDataset copies the saved
 * flow ids onto each storage record.
 */
using BaseElementos.Elementos;
using BaseElementos.Totales;
using ComplementosInterfaz;
using DataSetsBase.ACV;
using DataSetsBase.Fuentes;
using GEnums;
using static Globales.Fuentes;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using BaseFuentes.Combo;

#nullable disable

namespace BaseElementos.Almacenes
{
    internal class CMetodosCtlAlmacen : CtlMetodosComunes<CtlAlmacenDS>
    {
        /// <summary>
        /// Its state is stored in AlmacenFK.EnProducto both on save and on recalculation.
        /// </summary>
        private readonly CheckBox chkProducto;
        /// <summary>
        /// Iniciar collapses this expander when the climate impact is not available.
        /// </summary>
        private readonly Expander epClima;

        public CMetodosCtlAlmacen(CheckBox chkProducto, Expander epClima, CElemento elPadre, UserControl ctl,
            DataGrid lista, ComboBox cbFFuente, ComboBox cbFCategoria,
            ComboBox cbFUbicacion, Calendar dpFFecha, ComboBox cbCalidadFlTe,
            ComboBox cbCalidadFlG, ComboBox cbCalidadFlT, ComboBox cbCalidadFlI, 
            ComboFuente cbFuente,
            CtlTotales ctlTotales, CtlTotales ctlTotalesSel,
            TextBox txtNombre, TextBox txtDescripcion, TextBox txtFDescripcion, TextBoxNumerico txtCantidad,
            TextBoxNumerico txtDuracion, TextBoxNumerico txtPara, TextBoxNumerico txtProporcion,
            TextBoxNumerico txtCoste, ComboUnidadRefFuente cbUnidadCantidad, ComboUnidad cbUnidad2Cantidad,
            ComboUnidadRefUnidad cbUnidadDuracion, ComboUnidad cbUnidadPara,
            ComboUnidad cbUnidadCoste, CheckBox chkFObsoleto, CheckBox chkPor, CheckBox chkInterno, Button btGuardar,
            TextBlock lblPara, GroupBox panSoloLectura, StackPanel spPor, StackPanel spAsignacion)
            : base(elPadre, new ListaObservable<CtlAlmacenDS>(), TipoSeccion.Almacen, ctl, lista, cbFFuente, cbFCategoria,
                cbFUbicacion, dpFFecha, cbCalidadFlTe, cbCalidadFlG, cbCalidadFlT, cbCalidadFlI, cbFuente,
                ctlTotales, ctlTotalesSel, txtNombre, txtDescripcion, txtFDescripcion, txtCantidad, txtDuracion, txtPara, txtProporcion, txtCoste,
                cbUnidadCantidad, cbUnidad2Cantidad, cbUnidadDuracion, cbUnidadPara, cbUnidadCoste, chkFObsoleto, chkPor, chkInterno,
                btGuardar, lblPara, panSoloLectura, spPor, spAsignacion)
        {
            this.chkProducto = chkProducto;
            this.epClima = epClima;
        }

        public override void Iniciar()
        {
            // The expander is hidden before base initialisation when the session reports no
            // climate impact for the EF31 method with the environment's carbon footprint setting.
            // Otherwise its visibility stays as declared.
            if (!Globales.Sesion.GCSesion.GetImpactoDisponible(Metodos.EF31, TipoImpacto.clima, dsa.Entorno.HuellaDeCarbono))
            {
                epClima.Visibility = Visibility.Collapsed;
            }

            base.Iniciar();
        }

        public override void Seleccionar()
        {
            // The checkbox is loaded only for a single selection outside a filter pass. A
            // multi-selection leaves it as it was.
            if (lista.SelectedItems.Count == 1 && !mutexFiltro)
            {
                CtlAlmacenDS la = (CtlAlmacenDS)lista.SelectedItem;
                // While this flag is set, Recalcular returns early, so setting IsChecked here does
                // not recalculate through a checked handler.
                mutexCalculos = true;
                chkProducto.IsChecked = la.AlmacenFK.EnProducto;
                mutexCalculos = false;
            }

            base.Seleccionar();
        }

        protected override void RecalcularTotal()
        {
            // Running count of rows, used to average the DQR.
            double cuenta = 0;
            totalDQR = 0;
            totales = new CResultado();

            // If the user's datasets cannot be read, the loop is skipped. Zero totals with a DQR
            // of 0 are still shown, and the update event still fires.
            if (GCFuentes.Usuario.GetDatasetsUsuario(out DataSetsBase.DatasetsUsuario dsu) != ResultadoBDOnline.Error)
            {
                foreach (CtlAlmacenDS item in tablaDatos)
                {
                    // Each row is copied, so clearing IdDataset below leaves the listed item
                    // unchanged.
                    FlujoDataset fd = CtlAlmacenDS.CrearCopia(dsa, item);
                    // A row that points at a dataset missing from the user's datasets is
                    // calculated as if it had none.
                    if (item.IdDataset != null && !dsu.Datasets.ExisteId((uint)item.IdDataset))
                    {
                        fd.IdDataset = null;
                    }

                    CAlmacen flEl = new(elPadre.GetDataset(), fd, elPadre);
                    flEl.CalcularImpactos(ref totales, ctlTotales.Metodo);
                    totalDQR += flEl.CalcularDQR();
                    cuenta++;
                }

                // Mean DQR over all rows: for three rows scoring 2, 3 and 4, the sum of 9 becomes
                // 3. The check avoids dividing by zero on an empty list.
                if (cuenta != 0)
                {
                    totalDQR /= cuenta;
                }
            }

            ctlTotales.SetTotales(totales, totalDQR, dsa);
            LanzarEvActualizado();
        }

        protected override CtlAlmacenDS CogerDatosInterfazParaGuardar()
        {
            CtlAlmacenDS rds = base.CogerDatosInterfazParaGuardar();
            if (rds != null)
            {
                // The storage record takes the flow's element and environment ids and the checkbox
                // state, which counts as false when indeterminate.
                rds.AlmacenFK.IdElemento = rds.IdElemento;
                rds.AlmacenFK.IdEntorno = rds.IdEntorno;
                rds.AlmacenFK.EnProducto = chkProducto.IsChecked.GetValueOrDefault();
            }

            return rds;
        }

        protected override void ActualizarDatosEntradaLista(FlujoDataset rds)
        {
            ((FlujoDataset)lista.SelectedItem).AlmacenFK.EnProducto = rds.AlmacenFK.EnProducto;
            // The in-product flag is copied to the selected list row before the base class updates
            // it. A row must be selected, because SelectedItem is cast and dereferenced.
            base.ActualizarDatosEntradaLista(rds);
        }

        public override void Recalcular()
        {
            // Returns without touching the selection totals while a row is being loaded into the
            // controls.
            if (mutexCalculos)
            {
                return;
            }

            CResultado totsel = new();
            double dqr = 0;

            // Without a chosen source or a selected row, empty totals are shown with a warning
            // instead.
            if (cbFuente.GetIdActual() != null && lista.SelectedIndex != -1)
            {
                CtlAlmacenDS rds = GuardarCamposInterfazEnFlujoBase();
                // The current field values get the checkbox state added before the calculation.
                rds.AlmacenFK.EnProducto = chkProducto.IsChecked.GetValueOrDefault();
                CAlmacen flEl = new(elPadre.GetDataset(), rds, elPadre);
                flEl.CalcularImpactos(ref totsel, ctlTotalesSel.Metodo);
                ctlTotalesSel.SetAdvertencia(false);
                dqr = flEl.CalcularDQR();
            }
            else
            {
                ctlTotalesSel.SetAdvertencia(true);
            }

            ctlTotalesSel.SetTotales(totsel, dqr, dsa);
        }

        public override bool GuardarDataset(Elemento elemento)
        {
            // A failed base save stops here and leaves the storage ids untouched.
            if (!base.GuardarDataset(elemento))
            {
                return false;
            }

            if (elemento != null)
            {
                // i counts only flows that have a storage record, so the i-th such flow in
                // elemento is paired with tablaDatos[i]. Both must list the storage rows in the
                // same order, and tablaDatos must have at least as many rows.
                int i = 0;
                foreach (FlujoDataset item in elemento.FlujoDatasetFK)
                {
                    if (item.AlmacenFK != null)
                    {
                        item.AlmacenFK.Id = item.Id;
                        tablaDatos[i].AlmacenFK.Id = tablaDatos[i].Id;
                        i++;
                    }
                }
            }

            return true;
        }
    }
}
