/*
 * Hooks all eight second-step radio buttons to one handler. The handler turns btCalcular tomato
 * and, when p3rb2, p3rb3 or p3rb4 is checked, rebuilds the step-four list through
 * Paso4.GenerarCompleta.
 */
using System.Windows;
using System.Windows.Media;

namespace InformeGraficos;

static class CPaso2 {

    public static void Iniciar (VInforme wnd) {
        wnd.p2rb1.Checked += P2rb_Checked;
        wnd.p2rb2.Checked += P2rb_Checked;
        wnd.p2rb3.Checked += P2rb_Checked;
        wnd.p2rb4.Checked += P2rb_Checked;
        wnd.p2rb5.Checked += P2rb_Checked;
        wnd.p2rb6.Checked += P2rb_Checked;
        wnd.p2rb7.Checked += P2rb_Checked;
        wnd.p2rb8.Checked += P2rb_Checked;
    }


    static void P2rb_Checked (object sender,RoutedEventArgs e) {

        VInforme wnd = (VInforme)Window.GetWindow(((System.Windows.Controls.RadioButton)sender));
        wnd.btCalcular.Background = new SolidColorBrush(Colors.Tomato);

        // Otherwise the step-four list is left untouched, and only the button colour changes.
        if ( wnd.p3rb2.IsChecked == true || wnd.p3rb3.IsChecked == true || wnd.p3rb4.IsChecked == true ) {
            wnd.Paso4.GenerarCompleta();
        }

    }

}
