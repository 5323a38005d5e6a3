/*
 * Shows one stored drawing (a Dibujo row of a DatasetACV) as a WPF Border with a pre-rendered drop
 * shadow (imgSombra), a filled rectangle (capa1) and a text block (txt) placed inside or around
 * it. Cargar copies the row's position, size, colours, font and text position onto these visuals,
 * and runs again after the VCtlCuadrado dialog is accepted. Dragging with the left button moves
 * the control through its Margin relative to rejilla, then writes X and Y back to the row and
 * saves through CACV.GuardarDibujo, returning to the start point if saving fails. Deletion goes
 * through CACV.BorrarDibujo, removes the row from the dataset and raises the lifecycle handler
 * passed to the constructor.
 */
using CicloVida;
using DataSetsBase;
using DataSetsBase.ACV;
using PasarelaBD;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using Font = System.Drawing.Font;
using FontConverter = System.Drawing.FontConverter;

namespace Dibujables
{
    /// <summary>
    /// Lógica de interacción para CtlCuadrado.xaml
    /// </summary>
    public partial class CtlCuadrado : Border, IDisposable
    {
        #region Variables
        /// <summary>
        /// Coordinate reference for dragging and the target of cursor changes; while it is null the
        /// mouse handlers and FmnVer_Click return at once, which is also the state Dispose leaves
        /// behind.
        /// </summary>
        private Grid? rejilla;
        private ContextMenu menuCtx = new();
        private readonly DatasetACV dsa;
        private readonly Dibujo dRow;
        private readonly bool soloLectura;
        /// <summary>
        /// Armed by a left button press on an editable control; the first move with the button held
        /// and this flag set captures the mouse, and moving or releasing clears it.
        /// </summary>
        private bool mouseClick;
        /// <summary>
        /// Pointer position in rejilla at the press; puntoIni holds the Margin at that moment and
        /// is what the control returns to if saving fails.
        /// </summary>
        private Point puntoRef;
        private Point puntoIni;
        private readonly EventHandler<CEvCicloVidaArgs> eventosCicloVida;
        #endregion Variables

        #region Constructores y Destructor
        /// <summary>
        /// Builds a new row and adds it to dsa.Dibujos only if the edit dialog returns true;
        /// otherwise the row is dropped and false is returned.
        /// </summary>
        public static bool CrearNuevo(DatasetACV dsa, bool soloLectura, Point p, double ancho, double alto)
        {
            // Takes the first gap in the sorted ids: for ids 1, 2, 4 the loop raises idNuevo to 3
            // and stops at 4, giving 3; for ids 1, 2, 3 it gives 4.
            ushort idNuevo = 1;
            foreach (Dibujo d in dsa.Dibujos.OrderBy(x => x.Id))
            {//Obtengo el id para la nueva fila
                if (d.Id > idNuevo) { break; }
                idNuevo++;
            }
            // NaN or negative coordinates become 0, and a NaN size or one below 20 becomes 100;
            // Fondo is packed ARGB in the layout Cargar unpacks.
            Dibujo dRow = new()
            {
                Id = idNuevo,
                IdEntorno = dsa.Entorno.Id,
                X = double.IsNaN(p.X) || p.X < 0 ? 0 : p.X,
                Y = double.IsNaN(p.Y) || p.Y < 0 ? 0 : p.Y,
                Ancho = double.IsNaN(ancho) || ancho < 20 ? 100 : ancho,
                Alto = double.IsNaN(alto) || alto < 20 ? 100 : alto,
                Fondo = 0x28808080u,
                Texto = "",
                Posicion = 0,
            };
            Window f = new VCtlCuadrado(dRow, soloLectura)
            {
                Owner = Application.Current.MainWindow
            };
            if (f.ShowDialog() == true)
            {
                dsa.Dibujos.Add(dRow);
                return true;
            }
            return false;
        }
        /// <summary>
        /// InitializeComponent must run before Cargar, which uses the XAML parts capa1, txt and
        /// imgSombra, and the row must be stored before either CrearMenu or Cargar reads it.
        /// </summary>
        public CtlCuadrado(DatasetACV dsa, bool soloLectura, EventHandler<CEvCicloVidaArgs> evClip, Dibujo dr, Grid? rejilla)
        {
            this.rejilla = rejilla;

            this.InitializeComponent();
            this.dsa = dsa;
            this.soloLectura = soloLectura;
            this.dRow = dr;

            eventosCicloVida = evClip;

            this.CrearMenu();
            this.Cargar();
        }
        #region IDisposable Support
        private bool disposedValue;

        /// <summary>
        /// Closes the menu, removes the opening and closing handlers and clears menuCtx and
        /// rejilla; disposedValue turns later calls into no-ops.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    if (this.ContextMenu != null)
                    {
                        this.ContextMenu.IsOpen = false;
                        this.ContextMenuOpening -= this.CtlCuadrado_ContextMenuOpening;
                        this.ContextMenuClosing -= this.CtlCuadrado_ContextMenuClosing;
                        this.ContextMenu = null;
                    }
                    this.menuCtx = null;
                    this.rejilla = null;
                }
                disposedValue = true;
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion IDisposable Support
        #endregion Constructores y Destructor

        /// <summary>
        /// Repairs the row in place before using it, with 20 as the size floor rather than the 100
        /// used by CrearNuevo, so a later save stores the corrected values.
        /// </summary>
        private void Cargar()
        {
            this.VerticalAlignment = VerticalAlignment.Top;
            this.HorizontalAlignment = HorizontalAlignment.Left;
            if (double.IsNaN(this.dRow.X) || this.dRow.X < 0) { this.dRow.X = 0; }
            if (double.IsNaN(this.dRow.Y) || this.dRow.Y < 0) { this.dRow.Y = 0; }
            if (double.IsNaN(this.dRow.Ancho) || this.dRow.Ancho < 20) { this.dRow.Ancho = 20; }
            if (double.IsNaN(this.dRow.Alto) || this.dRow.Alto < 20) { this.dRow.Alto = 20; }
            // With Top/Left alignment the Margin's left and top act as the position inside the
            // parent.
            this.Margin = new Thickness(this.dRow.X, this.dRow.Y, 0, 0);
            // Runs after the size repair because the shadow image is built from Ancho and Alto.
            this.Capa0();


            this.capa1.Width = this.dRow.Ancho;
            this.capa1.Height = this.dRow.Alto;
            byte r, g, b;
            // Fondo is unpacked as ARGB; for 0xFF0A1E05 the fill is A 255, R 10, G 30, B 5.
            r = (byte)((this.dRow.Fondo & 0x00FF0000) >> 16);
            g = (byte)((this.dRow.Fondo & 0x0000FF00) >> 8);
            b = (byte)((this.dRow.Fondo & 0x000000FF));
            this.capa1.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb((byte)((this.dRow.Fondo & 0xFF000000) >> 24), r, g, b));
            // The border is each channel minus 10, floored at 0, and fully opaque; for the example
            // above that gives R 0, G 20, B 0.
            r = (byte)(r > 10 ? r - 10 : 0);
            g = (byte)(g > 10 ? g - 10 : 0);
            b = (byte)(b > 10 ? b - 10 : 0);
            this.capa1.Stroke = new SolidColorBrush(System.Windows.Media.Color.FromRgb(r, g, b));
            this.txt.Text = this.dRow.Texto;

            Font fuente = new("Verdana", 12);
            // An unreadable or empty Fuente leaves the Verdana 12 default in place; the catch and
            // the null fallback are what make that work.
            try { fuente = (Font?)new FontConverter().ConvertFromInvariantString(this.dRow.Fuente) ?? fuente; }
            catch { }
            if (fuente.Italic) { this.txt.FontStyle = FontStyles.Italic; }
            else { this.txt.FontStyle = FontStyles.Normal; }
            if (fuente.Bold) { this.txt.FontWeight = FontWeights.Bold; }
            else { this.txt.FontWeight = FontWeights.Normal; }
            this.txt.TextDecorations.Clear();
            if (fuente.Underline) { this.txt.TextDecorations.Add(TextDecorations.Underline); }
            if (fuente.Strikeout) { this.txt.TextDecorations.Add(TextDecorations.Strikethrough); }
            // Only family, size and style flags are taken from the System.Drawing font, and its
            // Size is used as the WPF FontSize with no unit conversion.
            this.txt.FontFamily = new FontFamily(fuente.FontFamily.Name);
            this.txt.FontSize = fuente.Size;
            // Color uses the same packed ARGB layout as Fondo.
            this.txt.Foreground = new SolidColorBrush(
                System.Windows.Media.Color.FromArgb((byte)((this.dRow.Color & 0xFF000000) >> 24),
                                                    (byte)((this.dRow.Color & 0x00FF0000) >> 16),
                                                    (byte)((this.dRow.Color & 0x0000FF00) >> 8),
                                                    (byte)(this.dRow.Color & 0x000000FF)));
            // The font is disposed only after all of its values have been copied to txt.
            fuente.Dispose();

            // Posicion 0 to 11 forms four rows of three, and the column (Posicion mod 3) picks
            // left, centre or right; any other value falls to right and matches no case in the
            // switch below, so the margin stays zero.
            if (this.dRow.Posicion == 0 || this.dRow.Posicion == 3 || this.dRow.Posicion == 6 || this.dRow.Posicion == 9)
            { this.txt.HorizontalAlignment = HorizontalAlignment.Left; }
            else if (this.dRow.Posicion == 1 || this.dRow.Posicion == 4 || this.dRow.Posicion == 7 || this.dRow.Posicion == 10)
            { this.txt.HorizontalAlignment = HorizontalAlignment.Center; }
            else
            { this.txt.HorizontalAlignment = HorizontalAlignment.Right; }

            Thickness margen = new(0, 0, 0, 0);
            // Measures the text with txt's own typeface and size so the outside positions can move
            // it by exactly its height.
            FormattedText dfText = new(this.dRow.Texto ?? "",
                System.Globalization.CultureInfo.CurrentCulture,
                FlowDirection.LeftToRight,
                new Typeface(this.txt.FontFamily, this.txt.FontStyle, this.txt.FontWeight, this.txt.FontStretch),
                this.txt.FontSize,
                Brushes.Black,
                VisualTreeHelper.GetDpi(this.txt).PixelsPerDip);
            // Rows are: 0-2 above the shape, 3-5 inside at the top, 6-8 inside at the bottom, 9-11
            // below; side columns get a 2-unit inset, and a text 15.3 high placed outside gets a
            // margin of -18.
            switch (this.dRow.Posicion)
            {
                case 0:
                case 1:
                case 2:
                    margen.Top = -Math.Ceiling(dfText.Height) - 2;
                    this.txt.VerticalAlignment = VerticalAlignment.Top;
                    break;
                case 3:
                    margen.Left = 2;
                    this.txt.VerticalAlignment = VerticalAlignment.Top;
                    break;
                case 4:
                    this.txt.VerticalAlignment = VerticalAlignment.Top;
                    break;
                case 5:
                    margen.Right = 2;
                    this.txt.VerticalAlignment = VerticalAlignment.Top;
                    break;
                case 6:
                    margen.Left = 2;
                    this.txt.VerticalAlignment = VerticalAlignment.Bottom;
                    break;
                case 7:
                    this.txt.VerticalAlignment = VerticalAlignment.Bottom;
                    break;
                case 8:
                    margen.Right = 2;
                    this.txt.VerticalAlignment = VerticalAlignment.Bottom;
                    break;
                case 9:
                case 10:
                case 11:
                    this.txt.VerticalAlignment = VerticalAlignment.Bottom;
                    margen.Bottom = -Math.Ceiling(dfText.Height) - 2;
                    break;
            }

            this.txt.Margin = margen;
        }
        #region Gráficos
        /// <summary>
        /// Renders the shadow once into a bitmap instead of keeping a live effect: a rounded yellow
        /// rectangle, through a VisualBrush, fills a rectangle with a DropShadowEffect, which is
        /// drawn 14 units larger than the shape to leave room for the offset and blur. For a 100 by
        /// 60 shape the bitmap is 114 by 74.
        /// </summary>
        private void Capa0()
        {
            Rectangle rectSombra = new()
            {
                HorizontalAlignment = HorizontalAlignment.Left,
                VerticalAlignment = VerticalAlignment.Top,
                Width = this.dRow.Ancho,
                Height = this.dRow.Alto,
                Effect = new DropShadowEffect()
                {
                    ShadowDepth = 6,
                    BlurRadius = 8,
                    Opacity = 0.3
                }
            };
            Rectangle rectFormaBase = new()
            {
                Fill = Brushes.Yellow,
                RadiusX = 10,
                RadiusY = 10,
                Width = this.dRow.Ancho - 2,
                Height = this.dRow.Alto - 2
            };
            VisualBrush vb = new(rectFormaBase)
            {
                Stretch = Stretch.None
            };
            rectSombra.Fill = vb;
            // The rectangle is not in the visual tree, so it is measured and arranged by hand to
            // have a layout size before Render.
            rectSombra.Measure(new Size(this.dRow.Ancho, this.dRow.Alto));
            rectSombra.Arrange(new Rect(new Point(0, 0), new Size(this.dRow.Ancho, this.dRow.Alto)));
            rectSombra.UpdateLayout();
            Size tamaño = new(rectSombra.Width + 14, rectSombra.Height + 14);
            // The size is truncated to whole pixels, and at 96 DPI one pixel equals one layout
            // unit.
            RenderTargetBitmap rtb = new((int)tamaño.Width, (int)tamaño.Height, 96, 96, PixelFormats.Pbgra32);
            rtb.Render(rectSombra);
            this.imgSombra.Source = rtb;
            this.imgSombra.Width = tamaño.Width;
            this.imgSombra.Height = tamaño.Height;
            // Cuts a rounded hole of the shape's size, less one unit per side, out of the image so
            // only the shadow outside the shape shows through the translucent fill.
            CombinedGeometry combinedGeometry = new()
            {
                Geometry1 = new RectangleGeometry(new Rect(0, 0, tamaño.Width, tamaño.Height), 10, 10),
                Geometry2 = new RectangleGeometry(new Rect(1, 1, this.dRow.Ancho - 2, this.dRow.Alto - 2), 10, 10),
                GeometryCombineMode = GeometryCombineMode.Exclude
            };
            this.imgSombra.Clip = combinedGeometry;
        }
        #endregion Gráficos

        #region Eventos
        /// <summary>
        /// The Click handlers of items 1 and 2 are attached only while the menu is open; both items
        /// must be MenuItems or the casts throw.
        /// </summary>
        private void CtlCuadrado_ContextMenuClosing(object sender, ContextMenuEventArgs e)
        {
            ((MenuItem)this.menuCtx.Items[1]).Click -= this.FmnVer_Click;
            ((MenuItem)this.menuCtx.Items[2]).Click -= this.FmnEliminar_Click;
        }
        private void CtlCuadrado_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            ((MenuItem)this.menuCtx.Items[1]).Click += this.FmnVer_Click;
            ((MenuItem)this.menuCtx.Items[2]).Click += this.FmnEliminar_Click;
        }
        /// <summary>
        /// A double click opens the dialog even when the control is read-only, since the dialog
        /// itself gets the flag; a single click only records the start points, and capture waits
        /// for the first move.
        /// </summary>
        private void ToggleButton_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (this.rejilla == null) { return; }
            if (e.ClickCount == 2)
            {
                this.FmnVer_Click(this, null);
                e.Handled = true;
                return;
            }
            if (!this.soloLectura)
            {
                this.puntoRef = e.GetPosition(this.rejilla);
                this.puntoIni = new Point(this.Margin.Left, this.Margin.Top);
                this.mouseClick = true;
                this.rejilla.Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Accepting the dialog reloads the visuals from the edited row, including a new shadow
        /// image for a changed size.
        /// </summary>
        private void FmnVer_Click(object sender, RoutedEventArgs e)
        {
            if (this.rejilla == null) { return; }

            Window f = new VCtlCuadrado(this.dRow, this.soloLectura)
            {
                Owner = Application.Current.MainWindow
            };
            if (f.ShowDialog() == true) { this.Cargar(); }
        }

        /// <summary>
        /// The row leaves the dataset only if CACV.BorrarDibujo returns true, and only then is
        /// Eliminar raised to the handler given at construction.
        /// </summary>
        private void FmnEliminar_Click(object sender, RoutedEventArgs e)
        {
            if (CACV.BorrarDibujo(this.dRow))
            {
                this.dsa.Dibujos.Remove(this.dRow);
                this.eventosCicloVida.Invoke(this, new(EvCicloVida.Eliminar));
            }
        }

        private void ToggleButton_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.rejilla == null) { return; }

            // While captured, the Margin is the start Margin plus the pointer's offset: puntoIni
            // (50,40), puntoRef (200,100) and pointer (230,90) give (80,30).
            if (e.LeftButton == MouseButtonState.Pressed && this.IsMouseCaptured)
            {
                Point p = e.GetPosition(this.rejilla);
                this.Margin = new Thickness(this.puntoIni.X + (p.X - this.puntoRef.X),
                                            this.puntoIni.Y + (p.Y - this.puntoRef.Y),
                                            0, 0);
                this.mouseClick = false;
            }
            // This test comes after the move, so the move that captures the mouse does not shift
            // the control; clearing mouseClick above keeps it from capturing again.
            if (e.LeftButton == MouseButtonState.Pressed && !this.IsMouseCaptured && this.mouseClick)
            {
                this.CaptureMouse();
                this.rejilla.Cursor = Cursors.ScrollAll;
                this.Grid_ContextMenuOpening(sender, null);
            }
        }

        /// <summary>
        /// Negative positions are clamped to 0 before saving, with no upper limit; capture is
        /// released, the flag cleared and the normal look restored whether or not a drag took
        /// place.
        /// </summary>
        private void ToggleButton_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (this.rejilla == null) { return; }

            this.rejilla.Cursor = null;
            if (this.IsMouseCaptured)
            {
                if (this.Margin.Left < 0)
                { this.Margin = new Thickness(0, this.Margin.Top, 0, 0); }
                this.dRow.X = this.Margin.Left;
                if (this.Margin.Top < 0)
                { this.Margin = new Thickness(this.Margin.Left, 0, 0, 0); }
                this.dRow.Y = this.Margin.Top;
                if (!CACV.GuardarDibujo(this.dRow))
                {
                    this.dRow.X = this.puntoIni.X;
                    this.dRow.Y = this.puntoIni.Y;
                    this.Margin = new Thickness(this.puntoIni.X, this.puntoIni.Y, 0, 0);
                }
            }
            this.mouseClick = false;
            this.ReleaseMouseCapture();
            this.Grid_ContextMenuClosing(sender, null);
        }

        /// <summary>
        /// Highlight look with dark translucent fill and a solid red border, used both for the
        /// context menu and, with null arguments, while dragging.
        /// </summary>
        private void Grid_ContextMenuOpening(object sender, ContextMenuEventArgs? e)
        {
            this.capa1.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(144, 16, 16, 16));
            this.capa1.Stroke = new SolidColorBrush(Colors.Red);
            this.capa1.StrokeDashArray.Clear();
        }

        /// <summary>
        /// Rebuilds the fill and border from Fondo exactly as Cargar does, and restores the 4-on,
        /// 2-off dash pattern that the highlight removed.
        /// </summary>
        private void Grid_ContextMenuClosing(object sender, ContextMenuEventArgs? e)
        {
            byte r, g, b;
            r = (byte)((this.dRow.Fondo & 0x00FF0000) >> 16);
            g = (byte)((this.dRow.Fondo & 0x0000FF00) >> 8);
            b = (byte)((this.dRow.Fondo & 0x000000FF));
            this.capa1.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb((byte)((this.dRow.Fondo & 0xFF000000) >> 24), r, g, b));
            r = (byte)(r > 10 ? r - 10 : 0);
            g = (byte)(g > 10 ? g - 10 : 0);
            b = (byte)(b > 10 ? b - 10 : 0);
            this.capa1.Stroke = new SolidColorBrush(System.Windows.Media.Color.FromRgb(r, g, b));
            this.capa1.StrokeDashArray.Add(4);
            this.capa1.StrokeDashArray.Add(2);
        }
        #endregion Eventos
    }
}
