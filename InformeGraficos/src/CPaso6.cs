/*
 * Wires the chart-output step of a VInforme window. Changes to chart type, exponential notation,
 * decimals, unit or cbPara all go through CambiarTipoGrafico. That method asks Paso5 to redraw
 * only when the decimals box holds a value from 1 to 9. Two buttons export the chart in grafico:
 * one saves it as a PNG file chosen in a dialog, and the other copies it to the clipboard as a
 * bitmap.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Media.Imaging;

using ComplementosInterfaz;

using GMsj;

using Microsoft.Win32;

using Traductor;

namespace InformeGraficos;

static class CPaso6 {
    public static void Iniciar (VInforme wnd) {
        // cbPara shares the unit handler, since both only need a redraw.
        wnd.cbPara.SelectionChanged += ComboUnidad_SelectionChanged;

        wnd.chkExponencial.Checked += FrbAspecto_Checked;
        wnd.chkExponencial.Unchecked += FrbAspecto_Checked;
        wnd.txtDecimales.TextoCambiado += TextBox_TextChanged;
        wnd.cbUnidad.SelectionChanged += ComboUnidad_SelectionChanged;

        wnd.rbBarrasH.Checked += FrbAspecto_Checked;
        wnd.rbBarrasV.Checked += FrbAspecto_Checked;
        wnd.rbApiladoH.Checked += FrbAspecto_Checked;
        wnd.rbApiladoV.Checked += FrbAspecto_Checked;
        wnd.rbApiladoH100.Checked += FrbAspecto_Checked;
        wnd.rbApiladoV100.Checked += FrbAspecto_Checked;
        wnd.rbTarta.Checked += FrbAspecto_Checked;

        wnd.btGuardar.Click += Button_Guardar_Click;
        wnd.btPortapapeles.Click += Button_Portapapeles_Click;
    }


    static void FrbAspecto_Checked (object sender,RoutedEventArgs e) { CambiarTipoGrafico(sender); }

    static void TextBox_TextChanged (object sender,EventArgs e) { CambiarTipoGrafico(sender); }

    static void ComboUnidad_SelectionChanged (object sender,SelectionChangedEventArgs e) { CambiarTipoGrafico(sender); }


    static void Button_Guardar_Click (object sender,RoutedEventArgs e) {

        SaveFileDialog saveFileDialog = new SaveFileDialog {
            Filter = UILocal.Cadena<VInforme>("Graphics file(*.png)|*.png"),
            RestoreDirectory = true,
            FileName = UILocal.Cadena<VInforme>("graphic.png"),
        };

        // Characters that Path reports as invalid in paths are removed from the localised default
        // name before the dialog shows it.
        foreach ( char c in Path.GetInvalidPathChars() ) {
            saveFileDialog.FileName = saveFileDialog.FileName.Replace(c.ToString(),"");
        }


        // A cancelled or closed dialog returns false or null, and both count as false here, so
        // nothing is written.
        if ( !saveFileDialog.ShowDialog().GetValueOrDefault() ) {
            return;
        }

        VInforme wnd = (VInforme)Window.GetWindow(((Button)sender));

        // Write failures, such as a locked or read-only target, are shown as a warning and return
        // before the success message.
        try {
            wnd.grafico.SaveImage(saveFileDialog.FileName,ChartImageFormat.Png);
        }
        catch ( Exception ex ) {
            MsgBox.Ver(ex.Message,"Air.e",MessageBoxButton.OK,MessageBoxImage.Warning);
            return;
        }

        MsgBox.Ver("OK","Air.e",MessageBoxButton.OK,MessageBoxImage.Information);

    } //fin Button_Guardar_Click


    static void Button_Portapapeles_Click (object sender,RoutedEventArgs e) {

        VInforme wnd = (VInforme)Window.GetWindow(((Button)sender));

        using ( MemoryStream memoryStream = new MemoryStream() ) {
            wnd.grafico.SaveImage(memoryStream,ChartImageFormat.Bmp);
            // The stream is rewound so BitmapImage decodes the BMP that was just written from its
            // start.
            memoryStream.Position = 0;

            BitmapImage bitmapImage = new BitmapImage();
            bitmapImage.BeginInit();
            bitmapImage.StreamSource = memoryStream;
            // OnLoad decodes the whole image during EndInit, so the bitmap stays usable after the
            // using block disposes the stream.
            bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
            bitmapImage.EndInit();

            Clipboard.SetImage(bitmapImage);
        }
    } //fin Button_Portapapeles_Click


    static void CambiarTipoGrafico (object sender) {

        VInforme wnd = (VInforme)Window.GetWindow(((DependencyObject)sender));

        // For example, 2 decimals triggers a redraw, while 0, 10 or any other value outside 1 to 9
        // leaves the chart as it is.
        if ( wnd.txtDecimales.GetValor() is > 0 and < 10 ) {
            wnd.Paso5.CambiarTipoGrafico();
        }

    } //fin CambiarTipoGrafico

} //fin class CPaso6
