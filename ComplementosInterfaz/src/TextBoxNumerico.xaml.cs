/*
 * A numeric input box that filters typed characters and then normalises and clamps its text after
 * a 1.5 second pause or when focus is lost, raising TextoCambiado each time. A combo box switches
 * between manual entry and a value computed by a CHojaCalculos sheet. The sheet is created lazily
 * and only when the hosting window implements IHojaCalculos. Cargar, Guardar and GetValor move
 * values between the control and data objects, with GetValor validating the text before parsing
 * it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DataSetsBase;
using System.Windows.Media;
using System.Windows.Threading;
using System.Reflection;
using System.Linq.Expressions;

namespace ComplementosInterfaz
{
	 /// <summary>
	 /// Lógica de interacción para TextBoxNumerico.xaml
	 /// </summary>
	 public partial class TextBoxNumerico : UserControl, IDisposable
	 {
		  /// <summary>
		  /// Debounce timer: each accepted keystroke restarts it, and when it fires the text is
		  /// validated and TextoCambiado is raised.
		  /// </summary>
		  private readonly DispatcherTimer tick = new DispatcherTimer();
		  private bool mutexTxtChanged = false;
		  private CHojaCalculos hoja;
		  /// <summary>
		  /// Set by Dispose so the sheet is released only once.
		  /// </summary>
		  private bool disposed;
		  public TextBoxNumerico()
		  {
				InitializeComponent();

				tick.Interval = new TimeSpan(0, 0, 0, 1, 500);
				tick.Tick += TeclaTick_Tick;
		  }

		  private void TeclaTick_Tick(object sender, EventArgs e)
		  {
				tick.Stop();
				ComprobarTexto();
				TextoCambiado?.Invoke(txtBox1, e);
		  }

		  /// <summary>
		  /// The timer is stopped first and restarted only if the input is accepted, so rejected
		  /// input never triggers validation.
		  /// </summary>
		  private void TxtBox1_PreviewTextInput(object sender, TextCompositionEventArgs e)
		  {
				tick.Stop();

				String signoDecTmp = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;
				// Counts include the whole current text, not just the selection being replaced.
				// With separator "," and text "1,5", typing "," brings the count to 2 and is
				// rejected.
				int separadores = txtBox1.Text.Contains(signoDecTmp) ? 1 : 0;
				int menos = txtBox1.Text.Contains('-') ? 1 : 0;
				foreach(var t in e.Text)
				{
					 if((t < '0' || t > '9') && (t != signoDecTmp[0]) && (t != '-'))
					 {
						  e.Handled = true;
						  return;
					 }
					 if(t == signoDecTmp[0])
						  separadores++;
					 if(t == '-')
						  menos++;
				}

				if(separadores > 1 || (SoloEnteros && separadores > 0))
				{
					 e.Handled = true;
					 return;
				}
				// A minus sign is only allowed when Minimo is negative.
				if(menos > 1 || (Minimo >= 0 && menos > 0))
				{
					 e.Handled = true;
					 return;
				}

				tick.Start();
		  }
		  private void TextBox1_KeyPress(object sender, KeyEventArgs e)
		  {
				// Any held modifier, including Shift, swallows the key.
				if(Keyboard.Modifiers != ModifierKeys.None)
				{
					 e.Handled = true;
					 return;
				}
				// The numeric keypad decimal key inserts the culture separator unless SoloEnteros
				// is set. It does nothing when the text already has one.
				if(e.Key == Key.Decimal)
				{
					 e.Handled = true;
					 String signoDecTmp = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;
					 if(!SoloEnteros && !txtBox1.Text.Contains(signoDecTmp))
					 {
						  var t = txtBox1.CaretIndex;
						  txtBox1.Text = txtBox1.Text.Insert(t, signoDecTmp);
						  txtBox1.CaretIndex = t + 1;
					 }
				}
		  }

		  public bool SoloEnteros { get; set; } = false;
		  public double Minimo { get; set; } = double.MinValue;
		  public double Maximo { get; set; } = double.MaxValue;
		  public bool DistintoDe0 { get; set; } = false;
		  public bool Nullable { get; set; } = false;


		  public TextAlignment AlineadoTexto
		  {
				get => txtBox1.TextAlignment;
				set { txtBox1.TextAlignment = value; }
		  }

		  public bool SoloManual
		  {
				// A zero-width selection column hides the combo, and 17 shows it.
				get => colSeleccion.Width.Value == 0;
				set { colSeleccion.Width = value ? new GridLength(0) : new GridLength(17); }
		  }


		  public event EventHandler TextoCambiado;
		  protected virtual void ComprobarTexto()
		  {
				// Only manual mode (combo index 0) is normalised, so computed text is left as it
				// is.
				if((Nullable && txtBox1.Text.Trim() == "") || Combo1.SelectedIndex > 0)
					 return;

				String signoDecTmp = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;

				mutexTxtChanged = true;
				// Text with an exponent is reparsed and written back as a plain double string.
				if(txtBox1.Text.ToLower().Contains('e') && double.TryParse(txtBox1.Text, out double valDouble))
					 txtBox1.Text = valDouble.ToString();

				// Keeps the first decimal separator and removes the later ones.
				if(txtBox1.Text.Trim() != "")
					 while(txtBox1.Text.LastIndexOf(signoDecTmp) != txtBox1.Text.IndexOf(signoDecTmp))
						  txtBox1.Text = txtBox1.Text.Remove(txtBox1.Text.LastIndexOf(signoDecTmp), 1);
				// A leading minus is kept and all others are dropped. For example, "-1-2" becomes
				// "+1-2", then "+12", then "-12".
				if(txtBox1.Text.Length > 0 && txtBox1.Text[0] == '-')
					 txtBox1.Text = "+" + txtBox1.Text.Remove(0, 1);

				txtBox1.Text = txtBox1.Text.Replace("-", "");
				txtBox1.Text = txtBox1.Text.Replace("+", "-");

				if(txtBox1.Text.Length > 0 && txtBox1.Text.StartsWith(signoDecTmp))
					 txtBox1.Text = "0" + txtBox1.Text;


				// Unparseable text becomes "0" before clamping, so the Parse calls below cannot
				// fail.
				if(!double.TryParse(txtBox1.Text, out var _))
					 txtBox1.Text = 0.ToString();
				if(Minimo != double.MinValue && double.Parse(txtBox1.Text) < Minimo)
					 txtBox1.Text = Minimo.ToString();
				if(Maximo != double.MaxValue && double.Parse(txtBox1.Text) > Maximo)
					 txtBox1.Text = Maximo.ToString();
				if(DistintoDe0 && double.Parse(txtBox1.Text) == 0)
					 txtBox1.Text = 1.ToString();

				if(mutexTxtChanged)
					 mutexTxtChanged = false;
		  }
		  internal void RestablecerTextoManual()
		  {
				txtBox1.Text = txtManual.Text;
				txtBox1.IsReadOnly = false;
				txtBox1.ToolTip = null;
				txtBox1.Foreground = SystemColors.ControlTextBrush;
				txtBox1.Background = SystemColors.WindowBrush;
				ComprobarTexto();
		  }
		  internal void RestablecerTextoCalculado()
		  {
				txtBox1.IsReadOnly = true;
				txtBox1.Text = txtCalculado.Text;
				// The tooltip comes from the third combo item, which is the computed option.
				txtBox1.ToolTip = ((ComboBoxItem)Combo1.Items[2]).ToolTip;
				txtBox1.Foreground = new SolidColorBrush(Color.FromRgb(250, 225, 255));
				txtBox1.Background = new SolidColorBrush(Color.FromArgb(255, 139, 0, 255));
		  }

		  private void Combo1_SelectionChanged(object sender, SelectionChangedEventArgs e)
		  {
				hoja?.CambiarSeleccion();
		  }
		  private void Combo1_DropDownOpened(object sender, EventArgs e)
		  {
				// Saves the manual text before the user switches mode, so RestablecerTextoManual
				// can restore it.
				if(Combo1.SelectedIndex == 0)
					 txtManual.Text = txtBox1.Text;
		  }

		  private void TextBox1_Leave(object sender, RoutedEventArgs e)
		  {
				if(e.RoutedEvent == Keyboard.LostKeyboardFocusEvent)
				{
					 ComprobarTexto();
					 TextoCambiado?.Invoke(sender, e);
					 // Stopping the timer prevents a second validation and TextoCambiado after the
					 // focus-loss one.
					 tick.Stop();
				}
		  }

		  #region IDisposable
		  private void IniciarHoja()
		  {
				if(hoja == null && Window.GetWindow(this) is IHojaCalculos)
					 hoja = new CHojaCalculos(this);
		  }

		  public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
		  private void Dispose(bool disposing)
		  {
				if(!disposed)
					 if(disposing)
					 {
						  hoja?.Dispose();
					 }
				disposed = true;
		  }
		  #endregion

		  public void Cargar(double valor)
		  {
				// Without a hosting IHojaCalculos window there is no sheet, so the value is shown as
				// manual text.
				if(SoloManual || Window.GetWindow(this) is not IHojaCalculos)
				{
					 txtBox1.Text = ((decimal)(valor)).ToString();
					 return;
				}
				IniciarHoja();
				hoja.Cargar(valor);
		  }
		  public void Cargar(double valor, ushort? idtValor)
		  {
				IniciarHoja();
				// Without a sheet this falls back to Cargar(valor), which writes the value as
				// text.
				if(hoja == null)
					 Cargar(valor);
				else if(idtValor == null)
					 hoja.Cargar(valor);
				else
					 hoja.Cargar(valor, idtValor.Value);
		  }

		  public void Guardar<TClase, TPropValor, TPropIdt>(TClase obj, Expression<Func<TPropValor>> campoValor, Expression<Func<TPropIdt>> campoIdt)
		  {
				// Each expression must be a property access such as () => x.Prop; anything else
				// fails these casts.
				PropertyInfo propValor = (PropertyInfo)((MemberExpression)campoValor.Body).Member;
				PropertyInfo propIdt = (PropertyInfo)((MemberExpression)campoIdt.Body).Member;

				if(EsNull())
				{
					 propValor.SetValue(obj, null);
					 propIdt.SetValue(obj, null);
				}
				else
				{
					 propValor.SetValue(obj, GetValor());
					 // An identifier is stored only when the computed option (index 2) is
					 // selected.
					 propIdt.SetValue(obj, Combo1.SelectedIndex == 2 ? hoja.GetId() : null);
				}
		  }


		  /// <summary>
		  /// This is an exact empty-string check, whereas ComprobarTexto trims the text.
		  /// </summary>
		  public bool EsNull() => Nullable && txtBox1.Text == "";
		  public void SetNull()
		  {
				// The text is cleared only when the combo is hidden and the control allows null.
				if(SoloManual && Nullable)
					 txtBox1.Text = "";
		  }
		  public double GetValor()
		  {
				// Validation already clamps manual text, so the range checks below mainly catch
				// computed text. For example, with Minimo 5 a computed "3" yields 0, not 5.
				ComprobarTexto();
				try
				{
					 double val = 0;
					 if(txtBox1.Text.Trim() != "")
					 {
						  if(SoloEnteros)
								val = int.Parse(txtBox1.Text);
						  else
								val = double.Parse(txtBox1.Text);
					 }
					 if(Minimo != double.MinValue && val < Minimo)
						  val = 0;
					 if(Maximo != double.MaxValue && val > Maximo)
						  val = 0;
					 if(DistintoDe0 && val == 0)
						  val = 1;
					 return val;
				}
				catch
				{
					 if(DistintoDe0)
						  return 1;
					 return 0;
				}
		  }
	 }
}
