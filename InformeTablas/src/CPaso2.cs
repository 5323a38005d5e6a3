/*
 * Registers one shared handler on the nine step-two radio buttons. Each choice turns btCalcular
 * tomato and, when step three is in one of the modes p3rb2 to p3rb4, has Paso4 regenerate its
 * complete list.
 */
using System.Windows;
using System.Windows.Controls;

namespace InformeTablas
{
	internal static class CPaso2
	{
		public static void Iniciar(VInforme wnd)
		{
			wnd.p2rb1.Checked += P2rb_Checked;
			wnd.p2rb2.Checked += P2rb_Checked;
			wnd.p2rb3.Checked += P2rb_Checked;
			wnd.p2rb4.Checked += P2rb_Checked;
			wnd.p2rb5.Checked += P2rb_Checked;
			wnd.p2rb6.Checked += P2rb_Checked;
			wnd.p2rb7.Checked += P2rb_Checked;
			wnd.p2rb8.Checked += P2rb_Checked;
			wnd.p2rb9.Checked += P2rb_Checked;
		}

		private static void P2rb_Checked(object sender, RoutedEventArgs e)
		{
			VInforme wnd = (VInforme)Window.GetWindow((RadioButton)sender);
			wnd.btCalcular.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Tomato);

			// With p3rb1 or no step-three option checked, no regeneration happens.
			if (wnd.p3rb2.IsChecked == true || wnd.p3rb3.IsChecked == true || wnd.p3rb4.IsChecked == true)
			{
				wnd.Paso4.GenerarCompleta();
			}
		}
	}
}
