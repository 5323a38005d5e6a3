/*
 * A dialog that edits one Dibujo row. The constructor loads the row's text, font, one of twelve
 * position options, background color and text color into the controls. BtAceptar_Click writes them
 * back into the row and closes with DialogResult true only when CACV.GuardarDibujo succeeds.
 * Bt_Checked previews the style toggles on the text box, and in read-only mode the accept button
 * is hidden.
 */
using DataSetsBase.ACV;
using System.Collections.Generic;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using Color = System.Windows.Media.Color;
using FontFamily = System.Windows.Media.FontFamily;
using FontStyle = System.Drawing.FontStyle;

namespace Dibujables
{
    /// <summary>
    /// Lógica de interacción para VCtlCuadrado.xaml
    /// </summary>
    internal partial class VCtlCuadrado : ComplementosInterfaz.Ventana
    {
        private readonly Dibujo dRow;

        public VCtlCuadrado(Dibujo r, bool soloLectura)
        {
            dRow = r;
            InitializeComponent();
            texto.Text = dRow.Texto;
            // Obtenemos la fuente en el formato esperado
            Font font = new("Verdana", 12);
            // The font is parsed the same way CtlTexto does it, falling back to Verdana 12 when
            // parsing throws or returns null.
            try
            {
                FontConverter fc = new();
                font = (Font?)fc.ConvertFromInvariantString(dRow.Fuente) ?? font;
            }
            catch
            {
            }
            // Buscar la letra en el control de fuentes
            foreach (FontFamily fam in cbFamily.Items)
            {
                // The family is matched by comparing FontFamily.Source with the GDI+ family name.
                // If nothing matches, the combo's selection is left unchanged.
                if (fam.Source == font.FontFamily.Name)
                {
                    cbFamily.SelectedItem = fam;
                    break;
                }
            }
            // Estilos de letra
            txtTamaño.Cargar(font.Size);
            btNegrita.IsChecked = font.Bold;
            btCursiva.IsChecked = font.Italic;
            btSubrayada.IsChecked = font.Underline;
            btTachada.IsChecked = font.Strikeout;
            font.Dispose();
            // Buscar la posición en la pantalla
            RadioButton[] lstrb = { rbP0, rbP1, rbP2, rbP3, rbP4, rbP5, rbP6, rbP7, rbP8, rbP9, rbP10, rbP11 };
            // Posicion must have a value from 0 to 11. A null throws on Value, and anything else
            // is outside the array.
            lstrb[dRow.Posicion!.Value].IsChecked = true;
            if (soloLectura)
            {
                btAceptar.Visibility = Visibility.Hidden;
            }
            // ColorBrush de fondo
            colores.ColorARGB = Color.FromArgb(
                (byte)((dRow.Fondo >> 24) & 0xFF),
                (byte)((dRow.Fondo >> 16) & 0xFF),
                (byte)((dRow.Fondo >> 8) & 0xFF),
                (byte)(dRow.Fondo & 0xFF));
            // Color del texto
            coloresTexto.ColorARGB = Color.FromArgb(
                (byte)(dRow.Color >> 24 & 0xFF), (byte)(dRow.Color >> 16 & 0xFF),
                (byte)(dRow.Color >> 8 & 0xFF), (byte)(dRow.Color & 0xFF));
        }

        private void BtAceptar_Click(object sender, RoutedEventArgs e)
        {
            // Packs the background as A<<24 | R<<16 | G<<8 | B. For example, A 0x80, R 0x12, G
            // 0x34, B 0x56 give 0x80123456, the same layout the constructor unpacks.
            dRow.Fondo = (uint?)((colores.ColorARGB.A << 24) | (colores.ColorARGB.R << 16) | (colores.ColorARGB.G << 8) | (colores.ColorARGB.B));
            dRow.Texto = texto.Text;
            FontStyle fs = System.Drawing.FontStyle.Regular;
            if (btNegrita.IsChecked.GetValueOrDefault())
            {
                fs |= System.Drawing.FontStyle.Bold;
            }
            if (btCursiva.IsChecked.GetValueOrDefault())
            {
                fs |= System.Drawing.FontStyle.Italic;
            }
            if (btSubrayada.IsChecked.GetValueOrDefault())
            {
                fs |= System.Drawing.FontStyle.Underline;
            }
            if (btTachada.IsChecked.GetValueOrDefault())
            {
                fs |= System.Drawing.FontStyle.Strikeout;
            }
            // The font is built in points from the combo text and the chosen size and flags, then
            // stored as an invariant FontConverter string, the format the constructor parses.
            Font font = new(cbFamily.Text, (float)txtTamaño.GetValor(), fs, GraphicsUnit.Point);
            FontConverter fcs = new();
            dRow.Fuente = fcs.ConvertToInvariantString(font)!;
            font.Dispose();
            RadioButton[] lstrb = { rbP0, rbP1, rbP2, rbP3, rbP4, rbP5, rbP6, rbP7, rbP8, rbP9, rbP10, rbP11 };
            // The index of the first checked option is stored. If no option is checked, Posicion
            // keeps its earlier value.
            for (byte b = 0; b < lstrb.Length; b++)
            {
                if (lstrb[b].IsChecked!.GetValueOrDefault())
                {
                    dRow.Posicion = b;
                    break;
                }
            }
            dRow.Color = (uint)(coloresTexto.ColorARGB.A << 24 | coloresTexto.ColorARGB.R << 16 | coloresTexto.ColorARGB.G << 8 | coloresTexto.ColorARGB.B);
            // The row is already modified at this point, so if saving fails the dialog stays open
            // with the edits held in dRow.
            if (PasarelaBD.CACV.GuardarDibujo(dRow))
            {
                DialogResult = true;
                Close();
            }
        }

        /// <summary>
        /// Reads all four toggle buttons and ignores sender, so the preview is the same whichever
        /// button raised the event. Decorations are cleared before being added again so they do not
        /// repeat.
        /// </summary>
        private void Bt_Checked(object sender, RoutedEventArgs e)
        {
            texto.FontWeight = btNegrita.IsChecked.GetValueOrDefault() ? FontWeights.Bold : FontWeights.Normal;
            texto.FontStyle = btCursiva.IsChecked.GetValueOrDefault() ? FontStyles.Italic : FontStyles.Normal;
            texto.TextDecorations.Clear();
            if (btSubrayada.IsChecked.GetValueOrDefault())
            {
                texto.TextDecorations.Add(System.Windows.TextDecorations.Underline);
            }
            if (btTachada.IsChecked.GetValueOrDefault())
            {
                texto.TextDecorations.Add(System.Windows.TextDecorations.Strikethrough);
            }
        }
    }
}
