/*
 * Shows one Dibujo row of a DatasetACV as a text annotation in a WPF Grid, placed by its left and
 * top margin, and creates new rows through the VCtlTexto dialog. The constructor stores the
 * dataset, row, grid and lifecycle callback, calls CrearMenu, and then calls Actualizar to copy
 * color, size, position, text and font from the row into the control. A double click opens the
 * dialog and refreshes the control. When the control is not read-only, press, move and release
 * drag it, and the new position is saved with CACV.GuardarDibujo. Deleting calls
 * CACV.BorrarDibujo, removes the row and raises Eliminar through the callback. Dispose clears the
 * grid reference, so the mouse handlers and the view action return early afterwards.
 */
using CicloVida;
using DataSetsBase;
using DataSetsBase.ACV;
using PasarelaBD;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Color = System.Windows.Media.Color;
using FontFamily = System.Windows.Media.FontFamily;
using Point = System.Windows.Point;

namespace Dibujables
{
    /// <summary>
    /// Lógica de interacción para CtlTexto.xaml
    /// </summary>
    public partial class CtlTexto : TextBlock, IDisposable
    {
        /// <summary>
        /// Picks the lowest free Id and builds a row whose geometry is cleaned up: NaN or negative
        /// X and Y become 0, a width under 20 becomes 30, and a height under 10 becomes 10. The row
        /// is added to dsa.Dibujos only when the dialog returns true, so a cancelled dialog leaves
        /// the dataset untouched.
        /// </summary>
        public static bool CrearNuevo(DatasetACV dsa, bool soloLectura, Point p, double ancho, double alto)
        {
            // Buscar el id disponible
            ushort id = 1;
            // Ids are walked in ascending order, and the counter advances while each existing Id
            // is not above it. For example, Ids 1, 2, 4 move id from 1 to 3, then 4 > 3 stops the
            // loop, giving 3. Ids 1, 2, 3 give 4, and an empty table gives 1.
            foreach (var d in dsa.Dibujos.OrderBy(x => x.Id))
            {
                if (d.Id > id)
                {
                    break;
                }
                id++;
            }
            // create the new row
            Dibujo j = new()
            {
                Id = id,
                IdEntorno = dsa.Entorno.Id,
                X = double.IsNaN(p.X) || p.X < 0 ? 0 : p.X,
                Y = double.IsNaN(p.Y) || p.Y < 0 ? 0 : p.Y,
                Ancho = double.IsNaN(ancho) || ancho < 20 ? 30 : ancho,
                Alto = double.IsNaN(alto) || alto < 10 ? 10 : alto,
                Texto = string.Empty
            };
            Window w = new VCtlTexto(soloLectura, j)
            {
                Owner = Application.Current.MainWindow
            };
            // ShowDialog returns bool?, and GetValueOrDefault treats a null result as false.
            if (w.ShowDialog().GetValueOrDefault())
            {
                dsa.Dibujos.Add(j);
                return true;
            }
            return false;
        }

        /// <summary>
        /// The grid is the coordinate space for dragging, and it is set to null on Dispose. Every
        /// mouse handler checks for that null before doing anything.
        /// </summary>
        private Grid? rejilla;
        private readonly DatasetACV dsa;
        private readonly Dibujo dRow;
        /// <summary>
        /// The handlers below read Items[1] and Items[2], so this menu needs at least three items.
        /// </summary>
        private ContextMenu menuCtx = new();
        private readonly bool soloLectura;
        /// <summary>
        /// Set on a press in editable mode and cleared on the first captured move or on release. It
        /// lets MouseMove request capture only once per press.
        /// </summary>
        private bool mouseClick;
        /// <summary>
        /// Pointer position relative to the grid at the moment of the press.
        /// </summary>
        private Point puntoRef;
        /// <summary>
        /// Margin at the moment of the press. It is the base for the drag offset and the value
        /// restored if saving fails.
        /// </summary>
        private Point puntoIni;
        private readonly EventHandler<CEvCicloVidaArgs> eventosCicloVida = null!;

        public CtlTexto(DatasetACV dsa, bool soloLectura, EventHandler<CEvCicloVidaArgs> evClip, Dibujo dr, Grid rejilla)
        {
            this.rejilla = rejilla;
            InitializeComponent();
            this.dsa = dsa;
            this.soloLectura = soloLectura;
            dRow = dr;
            eventosCicloVida = evClip;
            CrearMenu();
            Actualizar();
        }

        #region IDisposable Support
        private bool disposedValue; // Para detectar llamadas redundantes

        /// <summary>
        /// The disposedValue flag makes repeated calls do nothing. The menu is closed before its
        /// opening and closing handlers are removed.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    // Quita los eventos del menú contextual y la referencia a la rejilla (madre)
                    if (ContextMenu != null)
                    {
                        ContextMenu.IsOpen = false;
                        ContextMenuOpening -= CtlTexto_ContextMenuOpening;
                        ContextMenuClosing -= CtlTexto_ContextMenuClosing;
                        ContextMenu = null;
                    }
                    menuCtx = null!;
                    rejilla = null;
                }
                disposedValue = true;
            }
        }

        // Este código se agrega para implementar correctamente el patrón descartable.
        public void Dispose()
        {
            // No cambie este código. Coloque el código de limpieza en Dispose(bool explícito arriba).
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion IDisposable Support

        #region Comportamiento común
        /// <summary>
        /// Click handlers are attached on opening and removed on closing, so reopening the menu
        /// does not stack duplicate subscriptions.
        /// </summary>
        private void CtlTexto_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            ((MenuItem)menuCtx.Items[1]).Click += FmnVer_Click;
            ((MenuItem)menuCtx.Items[2]).Click += FmnEliminar_Click;
        }

        private void CtlTexto_ContextMenuClosing(object sender, ContextMenuEventArgs e)
        {
            ((MenuItem)menuCtx.Items[1]).Click -= FmnVer_Click;
            ((MenuItem)menuCtx.Items[2]).Click -= FmnEliminar_Click;
        }

        /// <summary>
        /// dRow.Color is a packed ARGB value: 0xFF0000FF gives A 255, R 0, G 0, B 255, which is
        /// opaque blue. A width or height that is NaN or -1 falls back to 30 or 10, and any other
        /// value, including 0, is used as is. The Top and Left alignments make the margin act as an
        /// offset from the grid's top-left corner.
        /// </summary>
        private void Actualizar()
        {
            Foreground = new SolidColorBrush(Color.FromArgb(
                (byte)(dRow.Color >> 24 & 0xFF), (byte)(dRow.Color >> 16 & 0xFF),
                (byte)(dRow.Color >> 8 & 0xFF), (byte)(dRow.Color & 0xFF)
            ));
            Width = double.IsNaN(dRow.Ancho) || dRow.Ancho == -1 ? 30 : dRow.Ancho;
            Height = double.IsNaN(dRow.Alto) || dRow.Alto == -1 ? 10 : dRow.Alto;
            Margin = new Thickness(dRow.X, dRow.Y, 0, 0);
            VerticalAlignment = VerticalAlignment.Top;
            HorizontalAlignment = HorizontalAlignment.Left;
            Text = dRow.Texto;
#pragma warning disable CA1416 // Validar la compatibilidad de la plataforma (las operaciones con fuentes precisan asociarse con 'System.Drawing.Common') -> [System.Runtime.Versioning.SupportedOSPlatform("windows")]
            // Obtenemos la fuente en el formato esperado
            Font font = new("Verdana", 12);
            // Fuente is a System.Drawing FontConverter invariant string. An exception or a null
            // result leaves Verdana 12 in place.
            try
            {
                FontConverter fc = new();
                font = (Font?)fc.ConvertFromInvariantString(dRow.Fuente) ?? font;
            }
            catch
            {
            }

            FontStyle = font.Italic ? FontStyles.Italic : FontStyles.Normal;
            FontWeight = font.Bold ? FontWeights.Bold : FontWeights.Normal;
            // Decorations are cleared first so that calling Actualizar again after the dialog does
            // not add them twice.
            TextDecorations.Clear();
            if (font.Underline)
            {
                TextDecorations.Add(System.Windows.TextDecorations.Underline);
            }
            if (font.Strikeout)
            {
                TextDecorations.Add(System.Windows.TextDecorations.Strikethrough);
            }
            FontFamily = new FontFamily(font.FontFamily.Name);
            FontSize = font.Size;
            // The GDI+ font is only needed to read its values, so it is disposed once they are
            // copied.
            font.Dispose();
#pragma warning restore CA1416 // Validar la compatibilidad de la plataforma
        }
        #endregion Comportamiento común

        #region Comportamiento según tipo de manejo de vista
        /// <summary>
        /// Ver, Eliminar, Mover para anotación en pantalla, no solo lectura
        /// </summary>
        private void ToggleButton_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (rejilla == null) return;
            // A double click opens the view even in read-only mode, and it is marked handled so no
            // drag starts from it.
            if (e.ClickCount == 2)
            {
                FmnVer_Click(sender, null!);
                e.Handled = true;
                return;
            }
            if (!soloLectura)
            {
                puntoRef = e.GetPosition(rejilla);
                puntoIni = new Point(Margin.Left, Margin.Top);
                mouseClick = true;
                rejilla.Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Also called from the double-click handler with null event arguments, which this method
        /// never reads. The control refreshes only when the dialog returns true.
        /// </summary>
        private void FmnVer_Click(object sender, RoutedEventArgs e)
        {
            if (rejilla == null)
            {
                return;
            }
            Window w = new VCtlTexto(soloLectura, dRow)
            {
                Owner = Application.Current.MainWindow
            };
            if (w.ShowDialog().GetValueOrDefault())
            {
                Actualizar();
            }
        }

        private void FmnEliminar_Click(object sender, RoutedEventArgs e)
        {
            // The row leaves the dataset and Eliminar is raised only when the database delete
            // succeeds.
            if (CACV.BorrarDibujo(dRow))
            {
                dsa.Dibujos.Remove(dRow);
                eventosCicloVida(this, new CEvCicloVidaArgs(EvCicloVida.Eliminar));
            }
        }

        private void ToggleButton_MouseMove(object sender, MouseEventArgs e)
        {
            if (rejilla == null) return;
            // Once the mouse is captured, the margin follows the pointer's displacement. For
            // example, puntoIni (50,40), puntoRef (100,100) and pointer (130,90) give margin
            // (80,30).
            if (e.LeftButton == MouseButtonState.Pressed && IsMouseCaptured)
            {
                // Mover el texto arrastrado mientras el botón sigue pulsado
                Point pos = e.GetPosition(rejilla);
                Margin = new Thickness(puntoIni.X + pos.X - puntoRef.X, puntoIni.Y + pos.Y - puntoRef.Y, 0, 0);
                mouseClick = false;
            }
            // The first move after an editable press takes the capture, sets the ScrollAll cursor
            // and darkens the background. mouseClick is then cleared by the captured branch, so
            // this block does not run again.
            if (e.LeftButton == MouseButtonState.Pressed && !IsMouseCaptured && mouseClick)
            {
                CaptureMouse();
                rejilla.Cursor = Cursors.ScrollAll;
                TextBlock_ContextMenuOpening(sender, null!);
            }
        }

        /// <summary>
        /// The cursor, flag, capture and background are reset on every release, whether or not a
        /// drag happened.
        /// </summary>
        private void ToggleButton_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (rejilla == null) return;
            rejilla.Cursor = null;
            if (IsMouseCaptured)
            {
                // Each axis is clamped separately, so margin (-5,20) becomes (0,20) before it is
                // written to the row.
                if (Margin.Left < 0)
                {
                    Margin = new Thickness(0, Margin.Top, 0, 0);
                }
                dRow.X = Margin.Left;
                if (Margin.Top < 0)
                {
                    Margin = new Thickness(Margin.Left, 0, 0, 0);
                }
                dRow.Y = Margin.Top;
                // Guardar en BD
                if (!CACV.GuardarDibujo(dRow))
                {
                    dRow.X = puntoIni.X;
                    dRow.Y = puntoIni.Y;
                    Margin = new Thickness(puntoIni.X, puntoIni.Y, 0, 0);
                }
            }
            mouseClick = false;
            ReleaseMouseCapture();
            TextBlock_ContextMenuClosing(sender, null!);
        }

        private void TextBlock_ContextMenuClosing(object sender, ContextMenuEventArgs e)
        {
            Background = null;
        }

        private void TextBlock_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            // A translucent dark brush with alpha 0x60 marks the control while it is being
            // dragged.
            Background = new SolidColorBrush(Color.FromArgb(0x60, 0x10, 0x10, 0x10));
        }
        #endregion
    }
}
