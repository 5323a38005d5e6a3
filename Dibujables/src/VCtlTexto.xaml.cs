/*
 * Edits the text, font and colour of a drawing row in a dialog. The constructor copies the row's
 * values into the controls. Bt_Checked previews the style toggles on the text box. BtAceptar_Click
 * writes the control values back in the same formats, saves the row and closes only if the save
 * succeeds.
 */
using System.CodeDom.Compiler;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using PasarelaBD;

namespace Dibujables
{
    internal partial class VCtlTexto : ComplementosInterfaz.Ventana
    {
        /// <summary>
        /// The row being edited; its fields are overwritten in place on accept.
        /// </summary>
        private readonly DataSetsBase.ACV.Dibujo dRow;

        public VCtlTexto(bool soloLectura, DataSetsBase.ACV.Dibujo r)
        {
            dRow = r;
            InitializeComponent();
            texto.Text = dRow.Texto;

            // Verdana 12 is the fallback if the stored font string is null or fails to parse.
            System.Drawing.Font font = new("Verdana", 12.0f);
            try
            {
                FontConverter fc = new();
                font = (System.Drawing.Font)(fc.ConvertFromInvariantString(dRow.Fuente)??font);
            }
            catch
            {
            }
            // Picks the family whose name matches the parsed font; with no match the combo keeps
            // its current selection.
            foreach(System.Windows.Media.FontFamily f in cbFamily.Items)
                if(f.Source == font.FontFamily.Name)
                {
                    cbFamily.SelectedItem = f;
                    break;
                }
            txtTamaño.Cargar(font.Size);
            btNegrita.IsChecked = font.Bold;
            btCursiva.IsChecked = font.Italic;
            btSubrayada.IsChecked = font.Underline;
            btTachada.IsChecked = font.Strikeout;
            font.Dispose();

            // In read-only mode hiding accept means nothing can be written back.
            if (soloLectura)
                btAceptar.Visibility = Visibility.Hidden;

            // Unpacks the stored ARGB value, e.g. 0x80FF0000 gives A=128, R=255, G=0, B=0.
            colores.ColorARGB = System.Windows.Media.Color.FromArgb(
                (byte)((dRow.Color & 0xff000000) >> 24),
                (byte)((dRow.Color & 0xff0000) >> 16),
                (byte)((dRow.Color & 0xff00) >> 8),
                (byte)(dRow.Color & 0xff));
        }
        private void BtAceptar_Click(object sender, RoutedEventArgs e)
        {
            dRow.Texto = texto.Text;
            System.Drawing.FontStyle fs = new System.Drawing.FontStyle();

            if (btNegrita.IsChecked.GetValueOrDefault())
                fs |= System.Drawing.FontStyle.Bold;
            if (btCursiva.IsChecked.GetValueOrDefault())
                fs |= System.Drawing.FontStyle.Italic;
            if (btSubrayada.IsChecked.GetValueOrDefault())
                fs |= System.Drawing.FontStyle.Underline;
            if (btTachada.IsChecked.GetValueOrDefault())
                fs |= System.Drawing.FontStyle.Strikeout;

            var font = new System.Drawing.Font(cbFamily.Text, (float)txtTamaño.GetValor(),
                fs, System.Drawing.GraphicsUnit.Point);
            FontConverter fc = new();
            dRow.Fuente = fc.ConvertToInvariantString(font);
            font.Dispose();

            // Packs the channels in the order the constructor unpacks them; the uint cast keeps
            // alpha values of 128 and above as the top bits.
            dRow.Color = (uint)((colores.ColorARGB.A << 24) | (colores.ColorARGB.R << 16) |
                (colores.ColorARGB.G << 8) | colores.ColorARGB.B);
            // If the save fails, the dialog stays open so the user can retry or cancel.
            if (CACV.GuardarDibujo(dRow))
            {
                DialogResult = true;
                Close();
            }
        }

        private void Bt_Checked(object sender, RoutedEventArgs e)
        {
            texto.FontWeight = btNegrita.IsChecked.GetValueOrDefault() ? FontWeights.Bold : FontWeights.Normal;
            texto.FontStyle = btCursiva.IsChecked.GetValueOrDefault() ? FontStyles.Italic : FontStyles.Normal;
            // Clears the decorations first so toggling one off doesn't leave the old decoration
            // behind.
            texto.TextDecorations.Clear();
            if (btSubrayada.IsChecked.GetValueOrDefault())
                texto.TextDecorations.Add(TextDecorations.Underline);
            if (btTachada.IsChecked.GetValueOrDefault())
                texto.TextDecorations.Add(TextDecorations.Strikethrough);
        }
    }
}
