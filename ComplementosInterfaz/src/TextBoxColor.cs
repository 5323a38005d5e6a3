/*
 * A numeric text box that exposes the text of its inner txtBox1 as the bindable Texto property.
 * Setting Texto writes the box, and each check after base validation writes the box's text back.
 */
using System.Windows;

namespace ComplementosInterfaz;

class TextBoxColor : TextBoxNumerico
{
	public static readonly DependencyProperty TextoProperty = DependencyProperty.Register(nameof(Texto), typeof(string), typeof(TextBoxColor), new FrameworkPropertyMetadata(TextoPropertyChanged));

	public string Texto
	{
		get => (string)GetValue(TextoProperty);
		set => SetValue(TextoProperty, value);
	}

	static void TextoPropertyChanged(DependencyObject source, DependencyPropertyChangedEventArgs args)
	{
		((TextBoxColor)source).txtBox1.Text = (string)args.NewValue;
	}

	protected override void ComprobarTexto()
	{
		base.ComprobarTexto();

		SetValue(TextoProperty, txtBox1.Text);
	}
}
