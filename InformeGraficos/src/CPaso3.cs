/*
 * Handles the third step's options p3rb2, p3rb3 and p3rb4. Each one turns btCalcular tomato and
 * then regenerates the step-four list. p3rb3 and p3rb4 first clear the sino flag on every row of
 * the impact list. p3rb4 also forces a stacked 100% vertical chart, checks p5rb4, and picks the
 * first normalisation and weighting entries.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace InformeGraficos;

static class CPaso3 {

    public static void Iniciar (VInforme wnd) {
        wnd.p3rb2.Checked += P3rb2_Checked;
        wnd.p3rb3.Checked += P3rb3_Checked;
        wnd.p3rb4.Checked += P3rb4_Checked;
    }


    static void P3rb2_Checked (object sender,RoutedEventArgs e) {

        VInforme wnd = (VInforme)Window.GetWindow(((RadioButton)sender));
        ResetCalcular(sender);
        wnd.Paso4.GenerarCompleta();

    } //fin P3rb2_Checked


    static void P3rb3_Checked (object sender,RoutedEventArgs e) {

        VInforme wnd = (VInforme)Window.GetWindow(((RadioButton)sender));
        ResetCalcular(sender);

        // The flags are cleared before GenerarCompleta, so the regeneration already sees them
        // reset.
        foreach ( DSListaImpactos.LISTARow row in wnd.Paso4.GetListaImpactos().Rows ) {
            row.sino = false;
        }

        wnd.Paso4.GenerarCompleta();

    } //fin P3rb3_Checked


    static void P3rb4_Checked (object sender,RoutedEventArgs e) {

        VInforme wnd = (VInforme)Window.GetWindow(((RadioButton)sender));
        ResetCalcular(sender);
        // If this button was not already checked, this raises CPaso6's aspect handler, which may
        // redraw the chart before GenerarCompleta runs.
        wnd.rbApiladoV100.IsChecked = true;
        wnd.p5rb4.IsChecked = true;
        wnd.cbNormalizacion.SelectedIndex = 0;
        wnd.cbPonderacion.SelectedIndex = 0;

        foreach ( DSListaImpactos.LISTARow row in wnd.Paso4.GetListaImpactos().Rows ) {
            row.sino = false;
        }

        wnd.Paso4.GenerarCompleta();

    } //fin P3rb4_Checked


    /// <summary>
    /// The window is found again from the sender, which must be a RadioButton, or the cast throws.
    /// </summary>
    static void ResetCalcular (object sender) {

        VInforme wnd = (VInforme)Window.GetWindow(((RadioButton)sender));
        wnd.btCalcular.Background = new SolidColorBrush(Colors.Tomato);
    }

}
