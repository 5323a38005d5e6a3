using BaseFuentes.Combo;
using ComplementosInterfaz;
using DataSetsBase.ACV;
using static Globales.Unidades;
using System.Windows.Controls;

namespace BaseElementos.Materias_primas
{
	/// <summary>
	/// Métodos del control de datos de la ficha materia prima.
	/// </summary>
	internal class CMetodosCtlMateriaPrima : CtlMetodosComunes<Elementos.FlujoDatasetDS>
	{
		#region Constructores

		/// <summary>
		/// Crea un objeto de la clase de métodos del control de datos de la ficha.
		/// </summary>
		public CMetodosCtlMateriaPrima(Elementos.CElemento elPadre, UserControl ctl, DataGrid lista,
			ComboBox cbFFuente, ComboBox cbFCategoria, ComboBox cbFUbicacion, Calendar dpFFecha, ComboBox cbCalidadFlTe, ComboBox cbCalidadFlG, ComboBox cbCalidadFlT, ComboBox cbCalidadFlI, ComboFuente cbFuente, Totales.CtlTotales ctlTotales, Totales.CtlTotales ctlTotalesSel, TextBox txtNombre, TextBox txtDescripcion, TextBox txtFDescripcion, TextBoxNumerico txtCantidad, TextBoxNumerico txtDuracion, TextBoxNumerico txtPara, TextBoxNumerico txtProporcion, TextBoxNumerico txtCoste, ComboUnidadRefFuente cbUnidadCantidad, ComboUnidad cbUnidad2Cantidad, ComboUnidadRefUnidad cbUnidadDuracion, ComboUnidad cbUnidadPara, ComboUnidad cbUnidadCoste, CheckBox chkFObsoleto, CheckBox chkPor, CheckBox chkInterno, Button btGuardar, TextBlock lblPara, GroupBox panSoloLectura, StackPanel spPor, StackPanel spAsignacion)
			: base(elPadre, [], GEnums.TipoSeccion.MateriaPrima, ctl, lista, cbFFuente, cbFCategoria, cbFUbicacion, dpFFecha, cbCalidadFlTe, cbCalidadFlG, cbCalidadFlT, cbCalidadFlI, cbFuente, ctlTotales, ctlTotalesSel, txtNombre, txtDescripcion, txtFDescripcion, txtCantidad, txtDuracion, txtPara, txtProporcion, txtCoste, cbUnidadCantidad, cbUnidad2Cantidad, cbUnidadDuracion, cbUnidadPara, cbUnidadCoste, chkFObsoleto, chkPor, chkInterno, btGuardar, lblPara, panSoloLectura, spPor, spAsignacion)
		{
		}

		#endregion Constructores
	}
}
