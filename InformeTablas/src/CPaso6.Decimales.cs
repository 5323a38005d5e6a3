using System.Windows;

namespace InformeTablas
{
	internal static partial class CPaso6
	{
		/// <summary>
		/// A new number of decimals rewrites the quantities of the table in that precision.
		/// </summary>
		private static void TextBox_TextChanged(object sender, EventArgs e)
		{
			VInforme wnd = (VInforme)Window.GetWindow((DependencyObject)sender);
			wnd.Paso5.CambiarFormatoCantidad();
		}
	}
}
