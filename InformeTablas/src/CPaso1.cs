/*
 * Wires the first step's radio buttons and the one-by-one checkbox of a VInforme window, and
 * enables options only when the window's data supports them. Iniciar adds handlers each time it
 * runs, so it belongs once per window. The handlers find their window from the sender through
 * Window.GetWindow and share no state beyond its controls. Choosing an option turns btCalcular
 * tomato.
 */
using Globales;
using InformeGraficos;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace InformeTablas
{
	internal static class CPaso1
	{
		public static void Iniciar(VInforme wnd)
		{
			wnd.p1rb1.Checked += P1rb_Checked;
			wnd.p1rb2.Checked += P1rb_Checked;
			wnd.p1rb3.Checked += P1rb3_Checked;
			wnd.chk1por1.Checked += Chk1por1_Checked;
			wnd.chk1por1.Unchecked += Chk1por1_Checked;

			// p1rb2 is enabled as soon as one selected element is found, and the loop stops there;
			// nothing here disables it.
			foreach (var elem in wnd.ACV.GetElementos())
			{
				if (elem.EstaSeleccionado())
				{
					wnd.p1rb2.IsEnabled = true;
					break;
				}
			}

			// Drawings are sorted by Texto so the combo lists areas alphabetically; only those
			// with a position and non-blank text are added, and any such drawing enables p1rb3.
			foreach (var dibujo in wnd.ACV.GetDataset().Dibujos.OrderBy(x => x.Texto))
			{
				if (dibujo.Posicion != null && !string.IsNullOrWhiteSpace(dibujo.Texto))
				{
					wnd.p1rb3.IsEnabled = true;
					wnd.cbAreas.Items.Add(new CDatoArea(dibujo.Id, dibujo.Texto));
				}
			}

			// Preselecting the first area leaves a valid choice for p1rb3; with no areas the combo
			// stays unselected.
			if (wnd.cbAreas.Items.Count != 0)
			{
				wnd.cbAreas.SelectedIndex = 0;
			}
		}

		private static void P1rb_Checked(object sender, RoutedEventArgs e)
		{
			VInforme wnd = (VInforme)Window.GetWindow((RadioButton)sender);
			wnd.btCalcular.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Tomato);
		}
		/// <summary>
		/// Choosing area mode also clears p2rb8 in step two.
		/// </summary>
		private static void P1rb3_Checked(object sender, RoutedEventArgs e)
		{
			VInforme wnd = (VInforme)Window.GetWindow((RadioButton)sender);
			wnd.btCalcular.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Tomato);
			wnd.p2rb8.IsChecked = false;
		}
		/// <summary>
		/// One handler serves both Checked and Unchecked and reads IsChecked to decide; if p2rb1,
		/// p2rb7 or p2rb9 was selected when they get disabled, the choice moves to p2rb2.
		/// </summary>
		private static void Chk1por1_Checked(object sender, RoutedEventArgs e)
		{
			VInforme wnd = (VInforme)Window.GetWindow((CheckBox)sender);

			if (wnd.chk1por1.IsChecked == true)
			{
				wnd.p2rb7.IsEnabled = false;
				wnd.p2rb1.IsEnabled = false;
				wnd.p2rb9.IsEnabled = false;
				if (wnd.p2rb1.IsChecked == true || wnd.p2rb7.IsChecked == true || wnd.p2rb9.IsChecked == true)
				{
					wnd.p2rb1.IsChecked = false;
					wnd.p2rb9.IsChecked = false;
					wnd.p2rb7.IsChecked = false;
					wnd.p2rb2.IsChecked = true;
				}
			}
			else
			{
				wnd.p2rb7.IsEnabled = true;
				wnd.p2rb1.IsEnabled = true;
				wnd.p2rb9.IsEnabled = true;
			}
		}
	}
}
