/*
 * A colour dialog that opens with the given colour in the colores picker. Accept sets DialogResult
 * true, and GetColor then returns the picked colour.
 */
using System.Windows;
using System.Windows.Media;

namespace ComplementosInterfaz;

/// <summary>
/// Lógica de interacción para VColor.xaml
/// </summary>
public partial class VColor : Ventana
{
	public VColor(Color color)
	{
		InitializeComponent();
		colores.ColorARGB = color;
	}

	public Color GetColor() => colores.ColorARGB;

	void btAceptar_Click(object sender, RoutedEventArgs e)
	{
		DialogResult = true;
		Close();
	}
}
