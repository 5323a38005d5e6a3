/*
 * Handles the output step: unit, decimals, null-hiding and exponential-format controls each call
 * into Paso5 so the shown table is reformatted on every change, and two buttons export the table
 * as text to a file or the clipboard. cbPara and cbUnidad share one handler that has Paso5 change
 * units. Both exports take their text from Paso5.GetTablaEnTexto through a ref string, so they
 * hold the same content.
 */
using Globales;
using GMsj;
using System;
using System.IO;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using Traductor;

namespace InformeTablas
{
	internal static partial class CPaso6
	{
		public static void Iniciar(VInforme wnd)
		{
			wnd.cbPara.SelectionChanged += ComboUnidad_SelectionChanged;
			// Cargar runs before TextoCambiado is hooked, so loading the initial value cannot
			// reach TextBox_TextChanged.
			wnd.txtDecimales.Cargar(4);
			wnd.chkNulos.Checked += P5_Checked;
			wnd.chkNulos.Unchecked += P5_Checked;
			wnd.chkExponencial.Checked += ChkExponencial_Checked;
			wnd.chkExponencial.Unchecked += ChkExponencial_Checked;

			wnd.btGuardar.Click += Button_Guardar_Click;
			wnd.btPortapapeles.Click += Button_Portapapeles_Click;
			wnd.txtDecimales.TextoCambiado += TextBox_TextChanged;
			wnd.cbUnidad.SelectionChanged += ComboUnidad_SelectionChanged;
		}

		/// <summary>
		/// Checking or clearing the header box selects or deselects every row through
		/// Paso5.SeleccionarTodo; a null IsChecked counts as cleared.
		/// </summary>
		public static void ColCheckBox_Checked(object sender, RoutedEventArgs e)
		{
			VInforme wnd = (VInforme)Window.GetWindow((CheckBox)sender);
			wnd.Paso5.SeleccionarTodo(((CheckBox)sender).IsChecked == true);
		}

		private static void P5_Checked(object sender, RoutedEventArgs e)
		{
			VInforme wnd = (VInforme)Window.GetWindow((CheckBox)sender);
			wnd.Paso5.QuitarNulos();
		}

		private static void ChkExponencial_Checked(object sender, RoutedEventArgs e)
		{
			VInforme wnd = (VInforme)Window.GetWindow((CheckBox)sender);
			wnd.Paso5.CambiarFormatoCantidad();
		}

		private static void Button_Guardar_Click(object sender, RoutedEventArgs e)
		{
			Microsoft.Win32.SaveFileDialog dialogo = new Microsoft.Win32.SaveFileDialog()
			{
				Filter = UILocal.Cadena<VInforme>("CSV file, tab separated(*.csv)|*.csv"),
				RestoreDirectory = true,
				FileName = UILocal.Cadena<VInforme>("table.csv")
			};
			// The default name comes from a localized string, so any invalid path characters are
			// stripped before the dialog shows it.
			foreach (char c in System.IO.Path.GetInvalidPathChars())
				dialogo.FileName = dialogo.FileName.Replace(c.ToString(), "");
			if (dialogo.ShowDialog() == true)
			{
				VInforme wnd = (VInforme)Window.GetWindow((Button)sender);
				string s = "";
				wnd.Paso5.GetTablaEnTexto(ref s);
				StreamWriter sw = null;
				try
				{
					// Writes UTF-16 via Encoding.Unicode and overwrites an existing file, since
					// append is false.
					sw = new StreamWriter(dialogo.FileName, false, System.Text.Encoding.Unicode);
					sw.Write(s);
					sw.Flush();
				}
				catch (Exception err)
				{
					// On failure the warning shows and return skips the OK message; the finally
					// block still closes the writer and swallows any error from closing.
					MsgBox.Ver(err.Message, "Air.e", MessageBoxButton.OK, MessageBoxImage.Warning);
					return;
				}
				finally
				{
					if (sw != null)
						try { sw.Close(); } catch { }
				}
				MsgBox.Ver("OK", "Air.e", MessageBoxButton.OK, MessageBoxImage.Information);

			}
		}

		private static void Button_Portapapeles_Click(object sender, RoutedEventArgs e)
		{
			VInforme wnd = (VInforme)Window.GetWindow((Button)sender);
			string s = "";
			wnd.Paso5.GetTablaEnTexto(ref s);
			// Clipboard.SetText can throw while another process holds the clipboard, so it is
			// tried ten times, 100 ms apart, ignoring errors; the loop runs all ten times even
			// after a success, so a click takes about a second.
			for (byte i = 0; i < 10; i++)
			{
				try
				{
					Clipboard.SetText(s);
				}
				catch { }
				Thread.Sleep(100);
			}
		}

		private static void ComboUnidad_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			VInforme wnd = (VInforme)Window.GetWindow((ComboBox)sender);
			wnd.Paso5.CambiarUnidad();
		}
	}
}
