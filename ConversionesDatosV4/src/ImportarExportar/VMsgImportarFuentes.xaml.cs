/*
 * Modal prompt shown when an imported item already exists in a table. It shows the item and table
 * names, and it refuses to close until one of three buttons records an action (Ignorar, Reemplazar
 * or Añadir) together with the remember checkbox.
 */
using static ImportarExportar.CImportarFuentes;
using Traductor;

namespace ImportarExportar
{
	internal partial class VMsgImportarFuentes : ComplementosInterfaz.Ventana
	{
		private readonly string tabla = "";
		private readonly string nombre = "";
		private TipoAccion? respuesta;
		public bool memorizar;

		public VMsgImportarFuentes(GEnums.TipoSeccion tabla, string nombre)
		{
			InitializeComponent();
			this.tabla = tabla.ToString();
			this.nombre = nombre;
		}

		public TipoAccion GetRespuesta()
		{
			// Each button sets respuesta before calling Close, and Closing cancels otherwise, so
			// once the window has closed this holds a value. Called earlier, .Value throws.
			return respuesta!.Value;
		}

		public bool GetMemorizar()
		{
			return memorizar;
		}

		private void MsgImportar_Loaded(object sender, System.Windows.RoutedEventArgs e)
		{
			Label2.Text = ResC.Cadena("The item '") + nombre + ResC.Cadena("' in table") + " " + tabla + " " + ResC.Cadena("already exists.");
		}

		private void MsgImportar_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Cancelling here while no choice exists keeps the title-bar close from dismissing the
			// dialog without an answer.
			if (!respuesta.HasValue)
			{
				e.Cancel = true;
			}
		}

		private void Button1_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			// IsChecked is a nullable bool, so comparing with true treats the indeterminate null
			// state as false.
			memorizar = CheckBox1.IsChecked == true;
			respuesta = TipoAccion.Ignorar;
			Close();
		}

		private void Button2_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			memorizar = CheckBox1.IsChecked == true;
			respuesta = TipoAccion.Reemplazar;
			Close();
		}

		private void Button3_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			memorizar = CheckBox1.IsChecked == true;
			respuesta = TipoAccion.Añadir;
			Close();
		}
	}
}
