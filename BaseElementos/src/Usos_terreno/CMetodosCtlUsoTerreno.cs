/*
 * Connects the land-use editing view to the shared CtlMetodosComunes controller over
 * FlujoDatasetDS rows, passing the view's controls, a new observable list and the UsoTerreno
 * section to the base. It also keeps the duration unit combo. Whenever a source is chosen, that
 * combo is restricted to the unit type of the source's IdUnidadPara2 and loaded with that unit.
 */
using BaseElementos.Elementos;
using ComplementosInterfaz;
using Globales;

namespace BaseElementos.Usos_terreno
{


    internal partial class CMetodosCtlUsoTerreno : CtlMetodosComunes<FlujoDatasetDS>
    {
        /// <summary>
        /// The same combo that is passed to the base as cbUnidadDuracion, kept here so it can be
        /// set after a source is chosen.
        /// </summary>
        ComboUnidad cbDuracion;

        /// <summary>
        /// Land use has no "per" option; its duration unit is loaded from the source's second unit.
        /// </summary>
        public CMetodosCtlUsoTerreno(CElemento elPadre, System.Windows.Controls.UserControl ctl, System.Windows.Controls.DataGrid lista,
            System.Windows.Controls.ComboBox cbFFuente, System.Windows.Controls.ComboBox cbFCategoria, System.Windows.Controls.ComboBox cbFUbicacion, System.Windows.Controls.Calendar dpFFecha,
            System.Windows.Controls.ComboBox cbCalidadFlTe, System.Windows.Controls.ComboBox cbCalidadFlG, System.Windows.Controls.ComboBox cbCalidadFlT, System.Windows.Controls.ComboBox cbCalidadFlI,
            ComboFuenteDataset cbFuente, Totales.CtlTotales ctlTotales, Totales.CtlTotales ctlTotalesSel,
            System.Windows.Controls.TextBox txtNombre, System.Windows.Controls.TextBox txtDescripcion, System.Windows.Controls.TextBox txtFDescripcion,
            TextBoxNumerico txtCantidad, TextBoxNumerico txtDuracion, TextBoxNumerico txtPara, TextBoxNumerico txtProporcion, TextBoxNumerico txtCoste,
            ComboUnidadRefFuente cbUnidadCantidad, ComboUnidad cbUnidad2Cantidad, ComboUnidadRefUnidad cbUnidadDuracion, ComboUnidad cbUnidadPara, ComboUnidad cbUnidadCoste,
            System.Windows.Controls.CheckBox chkFObsoleto, System.Windows.Controls.CheckBox chkInterno, System.Windows.Controls.Button btGuardar,
            System.Windows.Controls.TextBlock lblPara, System.Windows.Controls.GroupBox panSoloLectura, System.Windows.Controls.StackPanel spAsignacion)
            : base(elPadre, new ListaObservable<FlujoDatasetDS>(), GEnums.TipoSeccion.UsoTerreno, ctl, lista, cbFFuente, cbFCategoria, cbFUbicacion, dpFFecha,
                cbCalidadFlTe, cbCalidadFlG, cbCalidadFlT, cbCalidadFlI, cbFuente, ctlTotales, ctlTotalesSel,
                txtNombre, txtDescripcion, txtFDescripcion, txtCantidad, txtDuracion, txtPara, txtProporcion, txtCoste,
                cbUnidadCantidad, cbUnidad2Cantidad, cbUnidadDuracion, cbUnidadPara, cbUnidadCoste, chkFObsoleto, new System.Windows.Controls.CheckBox(), chkInterno, btGuardar,
                lblPara, panSoloLectura, null, spAsignacion)
        {
            // An unattached new CheckBox and a null fill two base parameters, so no control of
            // this view is bound in those slots, while the duration combo is shared with the base.
            cbDuracion = cbUnidadDuracion;
        }

        protected override void CBFuenteSeleccionada()
        {
            // Base handling runs first, so the duration settings below are applied after whatever
            // the base does on selection.
            base.CBFuenteSeleccionada();

            // With no current source, or a source without IdUnidadPara2, the duration combo is
            // left as the base set it.
            if (cbFuente.GetValorActual() != null)
                if (cbFuente.GetValorActual().IdUnidadPara2.HasValue)
                {
                    // The nullable id is cast to short, and Fija1 is assigned before Cargar loads
                    // the combo with that same unit.
                    cbDuracion.Fija1 = Globales.Unidades.GCUnidades.GetTipoUnidad((short)cbFuente.GetValorActual().IdUnidadPara2);
                    cbDuracion.Cargar((short)cbFuente.GetValorActual().IdUnidadPara2);
                }

          
        }
    }

}
