/*
 * Hooks the four step-three radio buttons, each to its own handler. p3rb1 fixes the unit combo to
 * power and reloads it, while the other three turn btCalcular tomato and have Paso4 regenerate its
 * complete list. p3rb3 and p3rb4 then clear the sino flag on every impact row, and p3rb4 first
 * selects the metodo -2 entries in the normalization and weighting combos.
 */
using System.Windows;
using System.Windows.Controls;

namespace InformeTablas
{
	internal static class CPaso3
	{
		public static void Iniciar(VInforme wnd)
		{
			wnd.p3rb1.Checked += Fp3rb1_Checked;
			wnd.p3rb2.Checked += Fp3rb2_Checked;
			wnd.p3rb3.Checked += Fp3rb3_Checked;
			wnd.p3rb4.Checked += Fp3rb4_Checked;
		}

		private static void Fp3rb1_Checked(object sender, RoutedEventArgs e)
		{
			VInforme wnd = (VInforme)Window.GetWindow((RadioButton)sender);
			wnd.cbUnidad.Fija1 = Globales.TipoUnidad.Potencia;
			wnd.cbUnidad.Cargar(-10);
		}

		private static void Fp3rb2_Checked(object sender, RoutedEventArgs e)
		{
			VInforme wnd = (VInforme)Window.GetWindow((RadioButton)sender);
			wnd.btCalcular.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Tomato);
			wnd.Paso4.GenerarCompleta();
		}

		private static void Fp3rb3_Checked(object sender, RoutedEventArgs e)
		{
			VInforme wnd = (VInforme)Window.GetWindow((RadioButton)sender);
			wnd.btCalcular.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Tomato);
			wnd.Paso4.GenerarCompleta();
			// The flags are cleared after GenerarCompleta, so they act on the rows it produced and
			// every row ends unmarked.
			foreach (var imp in wnd.Paso4.GetListaImpactos().Rows)
			{
				((DSListaImpactos.LISTARow)imp).sino = false;
			}
		}

		private static void Fp3rb4_Checked(object sender, RoutedEventArgs e)
		{
			VInforme wnd = (VInforme)Window.GetWindow((RadioButton)sender);
			wnd.btCalcular.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Tomato);
			// The combos are set before GenerarCompleta runs, so the regeneration happens with
			// these selections in place; if no item has metodo -2, the selection is left as it
			// was.
			foreach (CPaso4.CI cri in wnd.cbNormalizacion.Items)
			{
				if (cri.metodo == -2)
				{
					wnd.cbNormalizacion.SelectedItem = cri;
					break;
				}
			}
			foreach (CPaso4.CI cri in wnd.cbPonderacion.Items)
			{
				if (cri.metodo == -2)
				{
					wnd.cbPonderacion.SelectedItem = cri;
					break;
				}
			}
			wnd.Paso4.GenerarCompleta();
			foreach (var imp in wnd.Paso4.GetListaImpactos().Rows)
			{
				((DSListaImpactos.LISTARow)imp).sino = false;
			}
		}
	}
}
