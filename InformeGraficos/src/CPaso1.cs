/*
 * Sets up the first step of a VInforme window and fills its area combo box. Iniciar enables the
 * second option only when some element of the window's ACV reports itself selected. It enables the
 * third option only when at least one drawing has a position and non-blank text. Each such
 * drawing, sorted by text, becomes a CDatoArea entry. Checking any of the three options turns
 * btCalcular tomato, marking the current result as needing recalculation.
 */
using System.Linq;
using System.Windows;
using System.Windows.Media;

using DataSetsBase.ACV;

namespace InformeGraficos;

static class CPaso1 {
    public static void Iniciar (VInforme wnd) {
        wnd.p1rb1.Checked += P1rb_Checked;
        wnd.p1rb2.Checked += P1rb_Checked;
        wnd.p1rb3.Checked += P1rb3_Checked;

        foreach ( var proceso in wnd.ACV.GetElementos() ) {
            if ( proceso.EstaSeleccionado() ) {
                wnd.p1rb2.IsEnabled = true;
                break;
            }
        }

        foreach ( Dibujo dibujo in wnd.ACV.GetDataset().Dibujos.OrderBy(x => x.Texto) ) {
            if ( dibujo.Posicion.HasValue && !string.IsNullOrWhiteSpace(dibujo.Texto) ) {
                wnd.p1rb3.IsEnabled = true;
                wnd.cbAreas.Items.Add(new CDatoArea(dibujo.Id,dibujo.Texto));
            }
        }
        if ( wnd.cbAreas.Items.Count != 0 ) {
            wnd.cbAreas.SelectedIndex = 0;
        }

    } //fin Iniciar


    static void P1rb_Checked (object sender,RoutedEventArgs e) { ((VInforme)Window.GetWindow(((System.Windows.Controls.RadioButton)sender))).btCalcular.Background = new SolidColorBrush(Colors.Tomato); }

    static void P1rb3_Checked (object sender,RoutedEventArgs e) {
        VInforme wnd = (VInforme)Window.GetWindow(((System.Windows.Controls.RadioButton)sender));
        wnd.btCalcular.Background = new SolidColorBrush(Colors.Tomato);
        // Choosing the area option also clears p2rb8 in the second step.
        wnd.p2rb8.IsChecked = false;
    }

}
