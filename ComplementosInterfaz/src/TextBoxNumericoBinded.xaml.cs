/*
 * Adds a two-way bindable Cantidad property to the numeric box. External changes to Cantidad
 * overwrite the text directly, and every validation pushes the parsed text back to Cantidad.
 */
using System.Windows;

namespace ComplementosInterfaz
{
	 public class TextBoxNumericoBinded : TextBoxNumerico
	 {
		  #region Cantidad
		  public static readonly DependencyProperty CantidadProperty =	DependencyProperty.Register("Cantidad", typeof(double), typeof(TextBoxNumericoBinded),
			  new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, CantidadPropertyChanged));

		  private static void CantidadPropertyChanged(DependencyObject source, DependencyPropertyChangedEventArgs args)
		  {
				((TextBoxNumericoBinded)source).txtBox1.Text = args.NewValue.ToString();
		  }
		  public double Cantidad
		  {
				get => (double)GetValue(CantidadProperty);
				set { SetValue(CantidadProperty, value); }
		  }
		  #endregion


		  protected override void ComprobarTexto()
		  {
				base.ComprobarTexto();
				if(double.TryParse(txtBox1.Text, out double cantidad))
					 SetCurrentValue(CantidadProperty, cantidad);
		  }
	 }
}
