/*
 * Hosts the open life-cycle environments as checkable tabs, each tab's Tag holding its CCicloVida,
 * and drives a shared drawing canvas (bdRejilla), the method and impact status bar, and the main
 * window's menu state. Opening an environment reserves it in the session, builds a CCicloVida
 * bound to the canvas and to ClipBoardCambiado, and checks its tab, which runs SeleccionarPestaña
 * to activate it and refresh menus and totals. CCicloVida reports copy, selection, rename,
 * recalculation, child-window and open requests back through ClipBoardCambiado. The canvas cursor
 * acts as a mode switch: Cross inserts an element, Pen draws a preview line or rectangle, and null
 * starts panning. Closing a tab disposes its cycle and releases it in the session, then checks the
 * first remaining tab or, when none is left, hides the canvas and disables the menus.
 */
using BaseElementos.Totales;
using ComplementosInterfaz;
using CicloVida;
using DataSetsBase.ACV;
using GEnums;
using GMsj;
using GSesion = Globales.Sesion;
using GFactores = Globales.FlujosElementales;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using Traductor;

namespace Aire.VentanaPrincipal
{
    /// <summary>
    ///     Interaction logic for ctlEntornosAbiertos.xaml
    /// </summary>
    internal partial class CtlEntornosAbiertos : Grid, IDisposable
    {
        /// <summary>
        /// Canvas position captured when the context menu opens, so "Paste" from that menu drops
        /// the content where the user right-clicked.
        /// </summary>
        private Point posPegar;
        /// <summary>
        /// Element kind chosen for the next insertion; it decides whether a Pen drag draws a line
        /// or a rectangle and which CCicloVida add method FinDibujo calls.
        /// </summary>
        private TipoElemento tipoInsert;
        /// <summary>
        /// Number of child windows currently open from the cycles; while it is above zero the tab
        /// bar, status bar and main menu stay disabled and open requests are ignored.
        /// </summary>
        private int ventanasAbiertas;
        #region IDisposable Support
        /// <summary>
        /// Set once Dispose has run so a repeated Dispose call does not try to close the tabs
        /// again.
        /// </summary>
        private bool disposedValue;
        #endregion

        /// <summary>
        /// Pointer position, relative to this control, where a pan drag started.
        /// </summary>
        private Point iniPan;
        /// <summary>
        /// Scroll offsets at the start of a pan; MoviendoArea adds the pointer displacement to
        /// these instead of accumulating, so the pan does not drift.
        /// </summary>
        private Point iniOffset;
        /// <summary>
        /// Red preview line shown while dragging a relation or link; non-null only between
        /// InicioDibujo and Cancelar.
        /// </summary>
        private Line lineaRelacion;
        /// <summary>
        /// Red preview rectangle shown while dragging a box or text area; its Tag holds the fixed
        /// anchor corner.
        /// </summary>
        private Rectangle cuadradoDibujo;


        /// <summary>
        /// Scrolls the tab strip 50 units to the left; the ScrollViewer clamps the offset at zero.
        /// </summary>
        private void BtScrollIzq_Click(object sender, RoutedEventArgs e)
        {
            sc1.ScrollToHorizontalOffset((sc1.HorizontalOffset - 50));
        }

        /// <summary>
        /// Scrolls the tab strip 50 units to the right; the ScrollViewer clamps the offset at the
        /// maximum.
        /// </summary>
        private void BtScrollDer_Click(object sender, RoutedEventArgs e)
        {
            sc1.ScrollToHorizontalOffset((sc1.HorizontalOffset + 50));
        }

        private void Fsc1_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            // The arrow buttons are only useful when the tabs are wider than the visible strip, so
            // they are hidden otherwise; Hidden keeps their layout space.
            if (sc1.ExtentWidth > sc1.ViewportWidth) {
                BtScrollIzq.Visibility = Visibility.Visible;
                BtScrollDer.Visibility = Visibility.Visible;
            }

            else {
                BtScrollIzq.Visibility = Visibility.Hidden;
                BtScrollDer.Visibility = Visibility.Hidden;
            }
        }

        #region Eventos para las pestañas

        private void CerrarTabClick(object sender, RoutedEventArgs args)
        {
            // The close button of a tab closes that tab even when it is not the active one.
            Cerrar((TabItemCerrable)sender);
        }

        private void TabItemCerrable_Checked(object sender, RoutedEventArgs e)
        {
            // Checking a tab makes its cycle the active one.
            SeleccionarPestaña((TabItemCerrable)sender);
        }

        private void TabItemCerrable_Unchecked(object sender, RoutedEventArgs e)
        {
            // Unchecking a tab deactivates its cycle.
            CerrarPestaña((TabItemCerrable)sender);
        }

        #endregion

        #region Eventos de las barras de estado

        private void ComboBoxMetodos_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Rebuilds the impact list for the newly chosen method.
            CambiarMetodo();
        }

        private void ComboBoxImpactos_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Applies the chosen impact to the active cycle and recomputes the status total.
            CambiarImpacto();
        }

        #endregion

        #region Eventos para las opciones del entorno

        /// <summary>
        ///     Evento del menú contextual que abre los datos del entorno activo.
        /// </summary>
        /// <param name="sender">Emisor del evento.</param>
        /// <param name="e">Parámetros del evento.</param>
        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Opens the data window of the checked tab's cycle, if any tab is checked.
            VerDatos();
        }

        private void MenuPegar_Click(object sender, RoutedEventArgs e)
        {
            // Uses the position recorded in FbdRejilla_ContextMenuOpening.
            Pegar(posPegar);
        }

        private void Resumen_Click(object sender, RoutedEventArgs e)
        {
            // Delegates to the active cycle.
            VerResumen();
        }

        private void FbdRejilla_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            // The cursor coordinates come from the context menu event arguments and are stored for
            // MenuPegar_Click.
            posPegar = new Point(e.CursorLeft, e.CursorTop);
        }
        #endregion

        #region Eventos para la rejilla

        private void FbdRejilla_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Cross means an element insertion is pending: the element is placed at the click, the
            // pending mode ends and the capture taken by SetTipoInsert is released.
            if (bdRejilla.Cursor == Cursors.Cross) {
                GetCicloVidaActivo().AñadirElemento(tipoInsert, e.GetPosition(bdRejilla));
                bdRejilla.Cursor = Cursors.Arrow;
                bdRejilla.ReleaseMouseCapture();
            }

            else if (bdRejilla.Cursor == Cursors.Pen) {
                // Pen starts a drag-to-draw of a line or rectangle, completed on mouse up.
                InicioDibujo(e.GetPosition(bdRejilla));
            }

            else if (bdRejilla.Cursor == null) {
                // With no special cursor a click on empty canvas starts panning and clears the
                // selection; panning uses coordinates of this control because the canvas itself
                // moves while scrolling.
                IniciarMoverArea(e.GetPosition(this));
                GetCicloVidaActivo().DesSeleccionarTodo();
            }
        }

        private void FbdRejilla_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Mouse up always ends the current gesture; FinDibujo adds any drawn shape and then
            // calls Cancelar, which also resets the Hand cursor and so stops panning.
            FinDibujo(e.GetPosition(bdRejilla));
        }

        private void FbdRejilla_MouseMove(object sender, MouseEventArgs e)
        {
            // Both run on every move; each only acts when its mode is on (Hand cursor for panning,
            // an existing preview shape for drawing).
            MoviendoArea(e.GetPosition(this));
            MoviendoDibujo(e.GetPosition(bdRejilla));
        }

        #endregion

        #region Eventos para el ScrollViewer

        private void Scroll_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // The wheel zooms instead of scrolling.
            Zoom(e.Delta);
            // Marking the event handled stops the ScrollViewer from also scrolling the content.
            e.Handled = true;
        }

        private void Scroll_MouseLeave(object sender, MouseEventArgs e)
        {
            // Leaving the scroll area aborts any pending insert, draw or pan and releases the
            // mouse capture.
            Cancelar();
        }

        private void Scroll_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Redraws only after the control is loaded and while a cycle is active, since
            // GetCicloVidaActivo returns null when no tab is checked.
            if (IsLoaded && GetCicloVidaActivo() != null) {
                GetCicloVidaActivo().Dibujar();
            }
        }

        #endregion


        #region Configuración

        #region IDisposable Support
        /// <summary>
        /// Managed cleanup closes every open tab through Cerrar, which disposes each cycle and
        /// releases it in the session.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue) {
                if (disposing) {
                    // Cerrar removes the tab it closes, so taking index 0 each pass empties the
                    // collection and the loop ends.
                    while (tabControl.Children.Count > 0) {
                        Cerrar((TabItemCerrable)tabControl.Children[0]);
                    }
                }

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            // No cambie este código. Coloque el código de limpieza en Dispose(bool disposing) antes.
            Dispose(true);
            // No finalizer is shown in this class; the call follows the standard dispose pattern.
            GC.SuppressFinalize(this);
        }
        #endregion
        #endregion


        #region Abrir, cerrar y guardar
        /// <summary>
        ///     Abre un entorno en modo de solo/edición o de compartido añadiéndo una pestaña al control y una ventana de edición.
        /// </summary>
        /// <param name="id">ID del entorno que se quiere abrir.</param>
        /// <param name="soloLectura">Indica si el entorno se abrirá en modo de solo lectura.</param>
        /// <returns>True si se puede abrir, false en caso contrario.</returns>
        public bool Abrir(ushort id, bool soloLectura = false)
        {
            // If the environment is already open its tab is just checked, which activates it, and
            // no second reservation is made.
            foreach (TabItemCerrable pestaña in tabControl.Children) {
                if (((CCicloVida)pestaña.Tag).GetId() == id) {
                    pestaña.IsChecked = true;
                    return true;
                }
            }

            // The session must first accept the open; on refusal nothing is created and false is
            // returned.
            if (GSesion.GCSesion.Entornos.Abrir(id, soloLectura, false)) {
                //Creamos el entorno y lo guardamos en la pestaña
                var ccv = new CCicloVida(id, soloLectura, bdRejilla, ClipBoardCambiado);


                //Hacemos un botón para el back en la lista y le añadimos el ciclo
                var pestañaNueva = new TabItemCerrable {
                    Tag = ccv,
                    Content = ccv.GetDatosEntorno().Nombre + " v." + ccv.GetDatosEntorno().Version,
                    HuellaCarbono = ccv.GetDatosEntorno().HuellaDeCarbono,
                    SoloLectura = soloLectura,
                    ToolTip = ccv.GetDatosEntorno().Nombre + " v." + ccv.GetDatosEntorno().Version
                };


                // Handlers are attached before the tab is checked so that checking it below
                // already runs SeleccionarPestaña.
                pestañaNueva.ClickCerrar += CerrarTabClick;
                pestañaNueva.Checked += TabItemCerrable_Checked;
                pestañaNueva.Unchecked += TabItemCerrable_Unchecked;

                // The tab must be in tabControl before it is checked, because SeleccionarPestaña
                // and CambiarImpacto look up the checked tab there.
                tabControl.Children.Add(pestañaNueva);
                pestañaNueva.IsChecked = true;

                // These are hidden again by Cerrar when the last tab closes.
                bdRejilla.Visibility = Visibility.Visible;
                bdTab.Visibility = Visibility.Visible;
                bdStatus.Visibility = Visibility.Visible;

                ((MainWindow)Application.Current.MainWindow).ctlBasesDatos.SetFondo(false);

                ((MainWindow)Application.Current.MainWindow).ctlMenu.btReemplazar.IsEnabled = true;
                ((MainWindow)Application.Current.MainWindow).ctlMenu.btHojaCalculos.IsEnabled = true;

                // Users with read-only access keep the current-cycle panel disabled.
                if (GSesion.GCSesion.Usuarios_GetTipoConectado() != TipoUsuario.Lectura) {
                    ((MainWindow)Application.Current.MainWindow).ctlMenu.pCicloActual.IsEnabled = true;
                }

                // Carbon-footprint environments are switched to the IPCC2021 method;
                // SeleccionarPestaña has already restricted the method list through
                // SoloHuellaCarbono.
                if (ccv.GetDatosEntorno().HuellaDeCarbono) {
                    cbMetodos.Seleccionar(Metodos.IPCC2021);
                }

                ((MainWindow)Application.Current.MainWindow).ctlMenu.ButtonConvertirHC.Visibility = ccv.GetDatosEntorno().HuellaDeCarbono ? Visibility.Collapsed : Visibility.Visible;

                ((MainWindow)Application.Current.MainWindow).ctlMenu.tabEdit.IsEnabled = true;
                ((MainWindow)Application.Current.MainWindow).ctlMenu.tabReports.IsEnabled = true;

                // The menu's convert button is only shown for environments that are not already
                // carbon-footprint ones.
                return true;
            }

            // Reached only when the session refuses the open.
            return false;
        }

        /// <summary>
        ///     Cierra el ciclo seleccionado.
        /// </summary>
        /// <returns>False si se cancela el cierre, true en caso contrario.</returns>
        public bool CerrarCicloActivo()
        {
            // Only the first checked tab is closed; with no tab checked nothing happens and true
            // is returned.
            foreach (TabItemCerrable pestaña in tabControl.Children) {
                if (pestaña.IsChecked == true) {
                    // Cerrar returns true at its end, so the loop breaks after closing the checked
                    // tab.
                    if (Cerrar(pestaña)) {
                        break;
                    }

                    return false;
                }
            }

            return true;
        }

        /// <summary>
        ///     Cierra todos los ciclos.
        /// </summary>
        /// <returns>True si se cierran todos, false en caso contrario.</returns>
        public bool CerrarTodo()
        {
            // Unlike Cerrar, this removes tabs directly without reselecting or resetting the
            // canvas and menus; the id is read before Dispose.
            while (tabControl.Children.Count > 0) {
                var pestaña = (TabItemCerrable)tabControl.Children[0];

                //Cerramos el ciclo
                ushort id = ((CCicloVida)pestaña.Tag).GetDatosEntorno().Id;
                ((CCicloVida)pestaña.Tag).Dispose();
                // Releases the session reservation for the environment, as Cerrar does.
                GSesion.GCSesion.Entornos.Liberar(id, true);

                tabControl.Children.Remove(pestaña);
            }

            return true;
        }

        /// <summary>
        ///     Abre la ventana de propiedades del entorno para cambiar su nombre o borrarlo.
        /// </summary>
        public void VerDatos()
        {
            // Opens the data window of the first checked tab only.
            foreach (TabItemCerrable pestaña in tabControl.Children) {
                if (pestaña.IsChecked == true) {
                    ((CCicloVida)pestaña.Tag).VerDatos();
                    break;
                }
            }
        }

        /// <summary>
        ///     Actualiza los datos de los impactos actuales.
        /// </summary>
        public void ActualizarImpactos()
        {
            // Recomputes the status bar total for the current method and impact.
            CambiarImpacto();
        }

        /// <summary>
        ///     Devuelve el ciclo actualmente seleccionado.
        /// </summary>
        /// <returns>Ciclo actual.</returns>
        public CCicloVida GetCicloVidaActivo()
        {
            // The first checked tab defines the active cycle; with no checked tab, null is
            // returned and callers such as Scroll_SizeChanged test for it.
            foreach (TabItemCerrable pestaña in tabControl.Children) {
                if (pestaña.IsChecked == true) {
                    return (CCicloVida)pestaña.Tag;
                }
            }

            return null;
        }

        /// <summary>
        ///     Devuelve los IDs de los ciclos abiertos.
        /// </summary>
        /// <returns>IDs de los entornos abiertos.</returns>
        public List<int> GetIdsAbiertos()
        {
            // Ids are collected in tab order.
            var ids = new List<int>();

            foreach (TabItemCerrable pestaña in tabControl.Children) {
                ids.Add(((CCicloVida)pestaña.Tag).GetId());
            }

            return ids;
        }

        /// <summary>
        ///     Borra el ciclo seleccionado.
        /// </summary>
        public void EliminarCicloActivo()
        {
            //Seleccionamos el ciclo a borrar
            TabItemCerrable pestañaActiva = null;

            // Finds the checked tab.
            foreach (TabItemCerrable pestaña in tabControl.Children) {
                if (pestaña.IsChecked == true) {
                    pestañaActiva = pestaña;
                    break;
                }
            }

            //Si es un ciclo de solo lectura salimos
            if (((CCicloVida)pestañaActiva.Tag).GetSoloLectura()) {
                // Read-only environments cannot be deleted from here.
                return;
            }

            //Preguntamos si se desea eliminarlo
            if (MsgBox.Ver(UILocal.Cadena<App>("s025"), "Air.e", MessageBoxButton.YesNo, MessageBoxImage.Warning, MessageBoxResult.No) == MessageBoxResult.No) {
                // Proceeds only on an explicit Yes; No is also the dialog's default answer.
                return;
            }

            //Buscamos si el ciclo es un subentorno de otro ciclo abierto 
            foreach (TabItemCerrable pestaña in tabControl.Children) {
                // Every other open cycle is scanned for an element whose SubentornoFK points to
                // this environment; if one exists the user is told and the deletion stops.
                if (pestaña.IsChecked != true) {
                    foreach (Elemento elemento in ((CCicloVida)pestaña.Tag).GetDataset().Elementos) {
                        if (elemento.SubentornoFK != null) {
                            if (elemento.SubentornoFK.IdEntornoApuntado == ((CCicloVida)pestañaActiva.Tag).GetId()) {
                                MsgBox.Ver(UILocal.Cadena<App>("s138"), "Air.e", MessageBoxButton.OK, MessageBoxImage.Information);
                                return;
                            }
                        }
                    }
                }
            }

            // The id is read before Cerrar disposes the cycle stored in the tab.
            ushort id = ((CCicloVida)pestañaActiva.Tag).GetId();

            // Closing first releases the session reservation before the environment is deleted.
            Cerrar(pestañaActiva);

            // Removes the environment from the database through the session's blocked-environments
            // object.
            GSesion.GCSesion.Entornos.Bloqueados.SQLBorrarEntorno(id);
        }

        /// <summary>
        ///     Pega el entorno contenido en el clipboard en el lienzo actual en la posición (0;0).
        /// </summary>
        public void Pegar()
        {
            // Keyboard and menu paste place the content at the canvas origin.
            Pegar(new Point(0, 0));
        }

        /// <summary>
        ///     Pega el entorno contenido en el clipboard en el lienzo actual en la posición señalada cuando se ha activado a
        ///     través del menú contextual y en (0;0) cuando se activa por teclado.
        /// </summary>
        /// <param name="pos">Posición donde se pega.</param>
        private void Pegar(Point pos)
        {
            // The clipboard may belong to any open tab, so content copied in one environment can
            // be pasted into another; copying empties the other tabs' clipboards (see
            // ClipBoardCambiado).
            CCicloVida ccCopiar = null;

            // Takes the first tab, in tab order, that holds copied content.
            foreach (TabItemCerrable pestaña in tabControl.Children) {
                if (((CCicloVida)pestaña.Tag).ClipboardLleno()) {
                    ccCopiar = ((CCicloVida)pestaña.Tag);
                    break;
                }
            }

            // With no content anywhere the paste is skipped, but the paste menus are still
            // disabled below.
            if (ccCopiar != null) {
                GetCicloVidaActivo().ClipboardPegar(ccCopiar, pos);
            }


            ((MainWindow)Application.Current.MainWindow).ctlMenu.mnPegar.IsEnabled = false;
            mnPegar.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        ///     Guarda la imagen del ciclo abierto actual en un fichero.
        /// </summary>
        /// <param name="sinCantidades">True si no se dibujan las cantidades de los elementos.</param>
        public void GuardarGraficoActual(bool sinCantidades)
        {
            // Saving needs an active cycle to name the file and draw from.
            CCicloVida ccActual = GetCicloVidaActivo();

            var guardar = new SaveFileDialog {
                Filter = UILocal.Cadena<App>("Graphics file(*.png)|*.png"),
                RestoreDirectory = true,
                FileName = ccActual.GetDatosEntorno().Nombre + " v" + ccActual.GetDatosEntorno().Version + ".png"
            };

            // The default file name is built from the environment's name and version, so path
            // separators and wildcard characters are replaced with underscores.
            guardar.FileName = guardar.FileName.Replace("/", "_").Replace(@"\", "_").Replace("*", "_").Replace("?", "_").Replace(":", "_");

            // Any remaining character the system rejects in paths is removed.
            foreach (char c in System.IO.Path.GetInvalidPathChars()) {
                guardar.FileName = guardar.FileName.Replace(c.ToString(), "");
            }

            // Cancelling the dialog leaves the canvas untouched.
            if (guardar.ShowDialog() != true) {
                return;
            }

            // Redraws with or without element quantities before the capture.
            ccActual.Dibujar(sinCantidades);

            // Current zoom is read from the ScaleTransform, with 1.0 used when the transform is
            // not a scale.
            var zoom = 1.0;

            if (bdRejilla.LayoutTransform is ScaleTransform scale) {
                zoom = scale.ScaleX;
            }

            // Background and scroll offsets are saved so the on-screen view can be restored after
            // the capture.
            Brush backBdRejilla = bdRejilla.Background;

            var offset = new Point(scroll.HorizontalOffset, scroll.VerticalOffset);

            // The canvas is rendered at its unzoomed size from the origin; for example at zoom 1.5
            // the image still has the canvas's 1:1 pixel size.
            scroll.ScrollToHorizontalOffset(0);
            scroll.ScrollToVerticalOffset(0);

            bdRejilla.LayoutTransform = Transform.Identity;
            // A null background leaves the empty areas transparent in the Pbgra32 bitmap.
            bdRejilla.Background = null;

            // Forces a layout pass so ActualWidth and ActualHeight reflect the removed transform
            // before the bitmap is sized.
            bdRejilla.UpdateLayout();

            // 96 DPI matches WPF's device-independent units, so one unit becomes one pixel.
            var rtb = new RenderTargetBitmap((int)bdRejilla.ActualWidth, (int)bdRejilla.ActualHeight, 96, 96, PixelFormats.Pbgra32);
            rtb.Render(bdRejilla);

            var png = new PngBitmapEncoder();
            png.Frames.Add(BitmapFrame.Create(rtb));

            // File write errors are caught here, so the view below is still restored.
            try {
                var fs = new System.IO.FileStream(guardar.FileName, System.IO.FileMode.Create);
                png.Save(fs);
                fs.Close();
            }

            catch { }

            rtb.Clear();

            // Restores the saved zoom as a new ScaleTransform, plus the background and the scroll
            // position.
            bdRejilla.LayoutTransform = new ScaleTransform(zoom, zoom);
            bdRejilla.Background = backBdRejilla;

            scroll.ScrollToHorizontalOffset(offset.X);
            scroll.ScrollToVerticalOffset(offset.Y);

            // Redraws the canvas with the default drawing call after the export.
            ccActual.Dibujar();
        }


        #endregion

        #region Eventos del lienzo

        /// <summary>
        ///     Asigna el tipo de elemento que se insertará en el ciclo.
        /// </summary>
        /// <param name="tipo">Tipo de elemento insertado.</param>
        public void SetTipoInsert(TipoElemento tipo)
        {
            // Only records the kind; insertion or drawing happens on the next mouse-down according
            // to the canvas cursor.
            tipoInsert = tipo;

            // Capturing the mouse routes pointer events to the canvas until Cancelar or a
            // completed insertion releases it.
            bdRejilla.CaptureMouse();
        }

        #endregion

        #region Edición

        /// <summary>
        ///     Cancela la inserción o borrado de elementos.
        /// </summary>
        public void Cancelar()
        {
            // Removes any preview line or rectangle and clears the field so MoviendoDibujo and
            // FinDibujo stop acting.
            if (lineaRelacion != null) {
                bdRejilla.Children.Remove(lineaRelacion);
                lineaRelacion = null;
            }

            if (cuadradoDibujo != null) {
                bdRejilla.Children.Remove(cuadradoDibujo);
                cuadradoDibujo = null;
            }

            // A null cursor returns the canvas to the idle mode, where a click starts panning.
            bdRejilla.Cursor = null;

            bdRejilla.ReleaseMouseCapture();
        }
        #endregion

        #region Eventos
        /// <summary>
        /// Callback given to each CCicloVida; the meaning of sender depends on the event: an object
        /// array for Abrir, a Metodos for CambiarMetodo and a TipoImpacto for CambiarImpacto.
        /// </summary>
        private void ClipBoardCambiado(object sender, CEvCicloVidaArgs e)
        {
            // Commands such as Nombre and Actualizar act on the tab that is currently checked.
            CCicloVida ccVActual = GetCicloVidaActivo();
            switch (e.Evento) {
                case EvCicloVida.Copiar:

                    // After a copy into the active cycle, the other tabs' clipboards are emptied
                    // so Pegar finds this one as its source.
                    if (ccVActual != null) {
                        if (ccVActual.ClipboardLleno()) {
                            foreach (TabItemCerrable pestaña in tabControl.Children) {
                                if (pestaña.IsChecked != true) {
                                    ((CCicloVida)pestaña.Tag).ClipboardVaciar();
                                }
                            }
                        }

                        // Refreshes the paste menus from all tabs' clipboard state.
                        ComprobarPegar();
                    }

                    break;
                case EvCicloVida.SeleccionarUno:

                    // Copy and clipboard-delete menu items are enabled only while the active cycle
                    // has a selection.
                    if (ccVActual != null) {
                        if (ccVActual.ClipboardHaySeleccionados()) {
                            ((MainWindow)Application.Current.MainWindow).ctlMenu.mnCopiar.IsEnabled = true;
                            ((MainWindow)Application.Current.MainWindow).ctlMenu.mnEliminarClipboard.IsEnabled = true;
                        }

                        else {
                            ((MainWindow)Application.Current.MainWindow).ctlMenu.mnCopiar.IsEnabled = false;
                            ((MainWindow)Application.Current.MainWindow).ctlMenu.mnEliminarClipboard.IsEnabled = false;
                        }
                    }

                    break;
                case EvCicloVida.Nombre:

                    // Refreshes caption and tooltip of the checked tab after a rename, in the same
                    // "name v.version" form used by Abrir.
                    foreach (TabItemCerrable pestaña in tabControl.Children) {
                        if (pestaña.IsChecked == true) {
                            pestaña.Content = ((CCicloVida)pestaña.Tag).GetDatosEntorno().Nombre + " v." + ((CCicloVida)pestaña.Tag).GetDatosEntorno().Version;
                            pestaña.ToolTip = ((CCicloVida)pestaña.Tag).GetDatosEntorno().Nombre + " v." + ((CCicloVida)pestaña.Tag).GetDatosEntorno().Version;

                            break;
                        }
                    }

                    break;
                case EvCicloVida.Actualizar:
                    // Recomputes the total for the selected method and shows the value for the
                    // selected impact, as CambiarImpacto does but without changing the impact
                    // view.
                    var resultado = new CResultado();
                    ccVActual.CalcularImpactos(ref resultado, cbMetodos.GetMetodo());
                    sbiTotal.Content = CCicloVida.CalcularHuellaNormalizada(resultado.Get()[(int)cbMetodos.GetMetodo(), (int)cbImpactos.GetImpacto()], cbMetodos.GetMetodo(), cbImpactos.GetImpacto()) + GFactores.GCFactores.GetNombreUnidadIndicador(cbMetodos.GetMetodo(), cbImpactos.GetImpacto());

                    break;
                case EvCicloVida.ActualizarCalculos:

                    // Applies the current impact again and recomputes the total.
                    CambiarImpacto();

                    break;
                case EvCicloVida.Abrir:

                    // Sender carries the environment id as ushort at index 0 and the read-only
                    // flag at index 1; the request is ignored while a child window is open.
                    if (ventanasAbiertas == 0) {
                        Abrir((ushort)((object[])sender)[0], (bool)((object[])sender)[1]);
                    }

                    break;
                case EvCicloVida.AbrirVventana:

                    // Each opened child window increments the counter and each close decrements
                    // it; ComprobarVentanas locks or unlocks the UI.
                    ventanasAbiertas = ventanasAbiertas + 1;
                    ComprobarVentanas();

                    break;
                case EvCicloVida.CerrarVentana:

                    ventanasAbiertas = ventanasAbiertas - 1;
                    ComprobarVentanas();

                    break;
                case EvCicloVida.CambiarMetodo:
                    //Reiniciamos
                    cbMetodos.SelectedIndex = -1;

                    // Selecting the method raises the method combo's change handler, which
                    // rebuilds the impact list.
                    cbMetodos.Seleccionar((Metodos)sender);

                    break;
                case EvCicloVida.CambiarImpacto:

                    // Selects the first impact item whose value matches; if none matches the
                    // current selection stays.
                    for (var i = 0; i < cbImpactos.Items.Count; i++) {
                        if (cbImpactos.GetImpacto(i) == (TipoImpacto)sender) {
                            cbImpactos.SelectedIndex = i;
                            break;
                        }
                    }

                    break;
            }
        }
        #endregion

        /// <summary>
        /// Enables the paste menu item and makes the canvas's paste menu visible when any open tab
        /// holds copied content, otherwise disables and collapses both.
        /// </summary>
        private void ComprobarPegar()
        {
            var hayCiclos = false;

            foreach (TabItemCerrable pestaña in tabControl.Children) {
                if (((CCicloVida)pestaña.Tag).ClipboardLleno()) {
                    ((MainWindow)Application.Current.MainWindow).ctlMenu.mnPegar.IsEnabled = true;
                    ((MainWindow)Application.Current.MainWindow).ctlEntornos.mnPegar.Visibility = Visibility.Visible;

                    hayCiclos = true;
                    break;
                }
            }

            if (!hayCiclos) {
                ((MainWindow)Application.Current.MainWindow).ctlMenu.mnPegar.IsEnabled = false;
                ((MainWindow)Application.Current.MainWindow).ctlEntornos.mnPegar.Visibility = Visibility.Collapsed;
            }
        }

        #region Funciones para las pestañas

        /// <summary>
        /// Activates the checked tab's cycle and aligns the method list and menus with its
        /// environment type.
        /// </summary>
        private void SeleccionarPestaña(TabItemCerrable sender)
        {
            var ccActual = (CCicloVida)sender.Tag;

            // Carbon-footprint environments limit the method combo before it is reset.
            cbMetodos.SoloHuellaCarbono = ccActual.GetDatosEntorno().HuellaDeCarbono;
            cbMetodos.Reiniciar();

            ccActual.Activar();

            // Summary and water report buttons are hidden for carbon-footprint environments and
            // shown otherwise; the draft summary button is only touched for licences other than
            // Actualizable and Caduca.
            if (ccActual.GetDatosEntorno().HuellaDeCarbono) {
                ((MainWindow)Application.Current.MainWindow).ctlMenu.btResumen.Visibility = Visibility.Collapsed;

                if (GSesion.GCSesion.TipoLicencia != TipoLicencia.Actualizable && GSesion.GCSesion.TipoLicencia != TipoLicencia.Caduca) {
                    ((MainWindow)Application.Current.MainWindow).ctlMenu.btResumenBorrador.Visibility = Visibility.Collapsed;
                }

                ((MainWindow)Application.Current.MainWindow).ctlMenu.ccInformeAgua.Visibility = Visibility.Collapsed;
            }

            else {
                ((MainWindow)Application.Current.MainWindow).ctlMenu.btResumen.Visibility = Visibility.Visible;

                if (GSesion.GCSesion.TipoLicencia != TipoLicencia.Actualizable && GSesion.GCSesion.TipoLicencia != TipoLicencia.Caduca) {
                    ((MainWindow)Application.Current.MainWindow).ctlMenu.btResumenBorrador.Visibility = Visibility.Visible;
                }

                ((MainWindow)Application.Current.MainWindow).ctlMenu.ccInformeAgua.Visibility = Visibility.Visible;
            }

            ((MainWindow)Application.Current.MainWindow).ctlMenu.mnPegar.IsEnabled = false;

            // Syncs the copy menu items with the new cycle's selection and then recomputes the
            // status total.
            ClipBoardCambiado(this, new CEvCicloVidaArgs(EvCicloVida.SeleccionarUno));
            CambiarImpacto();
        }

        /// <summary>
        /// Deactivating here is paired with Activar in SeleccionarPestaña.
        /// </summary>
        private static void CerrarPestaña(TabItemCerrable sender)
        {
            var ccActual = (CCicloVida)sender.Tag;

            ccActual.Desactivar();
        }



        /// <summary>
        /// Closes one tab: the id is read before the cycle is disposed, the environment is released
        /// in the session, and the tab is removed.
        /// </summary>
        private bool Cerrar(TabItemCerrable sender)
        {
            //Cerramos el ciclo
            ushort id = ((CCicloVida)sender.Tag).GetDatosEntorno().Id;
            ((CCicloVida)sender.Tag).Dispose();
            GSesion.GCSesion.Entornos.Liberar(id, true);


            //Quitamos los manejadores de los eventos
            sender.ClickCerrar -= CerrarTabClick;
            sender.Checked -= TabItemCerrable_Checked;

            tabControl.Children.Remove(sender);

            //Activamos el siguiente
            if (tabControl.Children.Count == 0) {
                scroll.ScrollToVerticalOffset(0);
                scroll.ScrollToHorizontalOffset(0);

                bdRejilla.Children.Clear();
                bdRejilla.LayoutTransform = Transform.Identity;


                // Zero size keeps the ScrollViewer from reserving space for an empty canvas.
                bdRejilla.Width = 0;
                bdRejilla.Height = 0;

                // The start menu tab is selected at the end of this branch.
                bdRejilla.Visibility = Visibility.Hidden;
                bdTab.Visibility = Visibility.Hidden;
                bdStatus.Visibility = Visibility.Hidden;

                ((MainWindow)Application.Current.MainWindow).ctlBasesDatos.SetFondo(true);

                ((MainWindow)Application.Current.MainWindow).ctlMenu.btReemplazar.IsEnabled = false;
                ((MainWindow)Application.Current.MainWindow).ctlMenu.btHojaCalculos.IsEnabled = false;
                ((MainWindow)Application.Current.MainWindow).ctlMenu.pCicloActual.IsEnabled = false;

                ((MainWindow)Application.Current.MainWindow).ctlMenu.tabEdit.IsEnabled = false;
                ((MainWindow)Application.Current.MainWindow).ctlMenu.tabReports.IsEnabled = false;

                ((MainWindow)Application.Current.MainWindow).ctlMenu.tabStart.IsSelected = true;
            }

            else {
                ((TabItemCerrable)tabControl.Children[0]).IsChecked = true;
            }

            // The closed tab may have held the clipboard, so paste availability and the status
            // total are recalculated.
            ComprobarPegar();
            CambiarImpacto();

            return true;
        }

        #endregion


        #region Funciones de las barra de estado
        /// <summary>
        /// Rebuilds the impact combo for the selected method, keeping the previous impact when it
        /// is still offered.
        /// </summary>
        private void CambiarMetodo()
        {
            CCicloVida cc = GetCicloVidaActivo();
            // -1 means no previous impact; the value is compared to each added impact after
            // casting to TipoImpacto.
            var ultImp = -1;

            //Guardamos el impacto actual para selccionarlo luego si está
            if (cbImpactos.SelectedIndex != -1) {
                ultImp = (int)cbImpactos.GetImpacto();
            }

            cbImpactos.Items.Clear();

            //Añadimos los impactos para el método seleccionado
            var impactos = new List<TipoImpacto>();

            GFactores.GCFactores.GetImpactos(ref impactos, cbMetodos.GetMetodo());

            foreach (TipoImpacto impacto in impactos) {
                // An impact is listed only when the session reports it available for this method
                // and for the active environment's carbon-footprint flag.
                if (GSesion.GCSesion.GetImpactoDisponible(cbMetodos.GetMetodo(), impacto, cc.GetDatosEntorno().HuellaDeCarbono)) {
                    int indice = cbImpactos.AñadirItem(impacto,GFactores.GCFactores.GetNombreImpacto(cbMetodos.GetMetodo(), impacto));

                    // For example, if the previous impact is offered again it is reselected at its
                    // new index; if not, the first item is chosen below.
                    if (impacto == (TipoImpacto)ultImp) {
                        cbImpactos.SelectedIndex = indice;
                    }
                }
            }

            impactos.Clear();

            //Seleccionamos el primer impacto si no hay ninguno seleccionado
            if (cbImpactos.SelectedIndex == -1) {
                cbImpactos.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// With no impact selected there is nothing to show, so the method returns early.
        /// </summary>
        private void CambiarImpacto()
        {
            if (cbImpactos.SelectedIndex == -1) {
                return;
            }

            foreach (TabItemCerrable pestaña in tabControl.Children) {
                if (pestaña.IsChecked == true) {
                    //Cambiamos el impacto actual del ciclo
                    TipoImpacto impacto = cbImpactos.GetImpacto();
                    Metodos metodo = cbMetodos.GetMetodo();

                    ((CCicloVida)pestaña.Tag).CambiarVistaImpacto(metodo, impacto);


                    //Calculamos el impacto total
                    var resultado = new CResultado();
                    ((CCicloVida)pestaña.Tag).CalcularImpactos(ref resultado, metodo);

                    //Añadimos solo los decimales necesarios
                    sbiTotal.Content = CCicloVida.CalcularHuellaNormalizada(resultado.Get()[(int)metodo, (int)impacto], metodo, impacto) + GFactores.GCFactores.GetNombreUnidadIndicador(metodo, impacto);

                    // The result table is indexed by method and impact; the chosen cell is
                    // normalized and followed by the indicator's unit name.
                    break;
                }
            }
        }
        #endregion

        #region Funciones de ventanas anteriores y posteriores
        /// <summary>
        /// Locks the tab bar, status bar and main menu while any child window is open and unlocks
        /// them when the count returns to zero.
        /// </summary>
        private void ComprobarVentanas()
        {
            if (ventanasAbiertas == 0) {
                bdTab.IsEnabled = true;
                bdStatus.IsEnabled = true;

                // When unlocking, the main window and its menu are checked by pattern matching
                // before use.
                if (((MainWindow)Application.Current.MainWindow)?.ctlMenu is CtlMenus ctlm) {
                    ctlm.IsEnabled = true;
                }
            }

            else {
                bdTab.IsEnabled = false;
                bdStatus.IsEnabled = false;

                ((MainWindow)Application.Current.MainWindow).ctlMenu.IsEnabled = false;
            }
        }
        #endregion

        #region Resumen

        /// <summary>
        /// Opens the summary of the active cycle.
        /// </summary>
        private void VerResumen()
        {
            GetCicloVidaActivo().VerResumen();
        }
        #endregion


        #region Funcioones para mover el grafo

        /// <summary>
        /// Switching to the Hand cursor turns on panning in MoviendoArea; Cancelar ends it by
        /// resetting the cursor.
        /// </summary>
        private void IniciarMoverArea(Point p)
        {
            bdRejilla.Cursor = Cursors.Hand;

            iniPan = p;
            iniOffset = new Point(scroll.HorizontalOffset, scroll.VerticalOffset);
        }

        /// <summary>
        /// Scrolls opposite to the pointer so the content follows it; for example a start at
        /// (100,100) with offsets (200,50) and a move to (130,90) gives offsets 170 and 60.
        /// </summary>
        private void MoviendoArea(Point p)
        {
            if (bdRejilla.Cursor == Cursors.Hand) {
                scroll.ScrollToHorizontalOffset((-(p.X - iniPan.X) + iniOffset.X));
                scroll.ScrollToVerticalOffset((-(p.Y - iniPan.Y) + iniOffset.Y));
            }
        }
        #endregion

        #region Funciones para el zoom 

        /// <summary>
        /// Each wheel notch changes the scale by 0.1 regardless of the delta's size, with X and Y
        /// kept equal.
        /// </summary>
        private void Zoom(int delta)
        {
            var zoom = 1.0;


            // A missing or non-scale transform counts as zoom 1.0.
            if (bdRejilla.LayoutTransform is ScaleTransform scale) {
                zoom = scale.ScaleX;
            }

            if (delta > 0) {
                bdRejilla.LayoutTransform = new ScaleTransform(zoom + 0.1, zoom + 0.1);
            }

            else {
                //Mínimo zoom permitido
                if (zoom > 0.15) {
                    // The scale only shrinks while it is above 0.15, so it stops around 0.1; for
                    // example 0.2 steps to 0.1, and at 0.1 further wheel-down events are ignored.
                    bdRejilla.LayoutTransform = new ScaleTransform(zoom - 0.1, zoom - 0.1);
                }
            }
        }
        #endregion

        #region Funciones dibujo
        /// <summary>
        /// Relations and links are previewed as a line that starts and ends at the press point;
        /// every other kind uses a rectangle.
        /// </summary>
        private void InicioDibujo(Point p)
        {
            if (tipoInsert == TipoElemento.Relacion || tipoInsert == TipoElemento.Enlace) {
                lineaRelacion = new Line {
                    Stroke = Brushes.Red,
                    HorizontalAlignment = HorizontalAlignment.Left,
                    VerticalAlignment = VerticalAlignment.Top,

                    X1 = p.X,
                    Y1 = p.Y,

                    X2 = p.X,
                    Y2 = p.Y
                };

                bdRejilla.Children.Add(lineaRelacion);
            }

            else {
                // The rectangle's Tag keeps the press point as a fixed anchor, since its Margin
                // changes while dragging.
                cuadradoDibujo = new Rectangle {
                    Stroke = Brushes.Red,
                    HorizontalAlignment = HorizontalAlignment.Left,
                    VerticalAlignment = VerticalAlignment.Top,
                    Margin = new Thickness(p.X, p.Y, 0, 0),
                    Tag = new Point(p.X, p.Y)
                };

                bdRejilla.Children.Add(cuadradoDibujo);
            }
        }

        /// <summary>
        /// Follows the pointer while a preview shape exists.
        /// </summary>
        private void MoviendoDibujo(Point p)
        {
            //Es una relación 
            if (lineaRelacion != null) {
                // The line's start stays fixed and its end follows the pointer.
                lineaRelacion.X2 = p.X;
                lineaRelacion.Y2 = p.Y;
            }

            if (cuadradoDibujo != null) {
                // Width and height are absolute differences from the anchor, and the top-left
                // corner moves to whichever point is smaller; for example anchor (50,40) and
                // pointer (20,70) give left 20, width 30, top 40, height 30.
                if (p.X < ((Point)cuadradoDibujo.Tag).X) {
                    cuadradoDibujo.Width = ((Point)cuadradoDibujo.Tag).X - p.X;
                    cuadradoDibujo.Margin = new Thickness(p.X, cuadradoDibujo.Margin.Top, 0, 0);
                }

                else {
                    cuadradoDibujo.Width = p.X - ((Point)cuadradoDibujo.Tag).X;
                    cuadradoDibujo.Margin = new Thickness(((Point)cuadradoDibujo.Tag).X, cuadradoDibujo.Margin.Top, 0, 0);
                }


                if (p.Y < ((Point)cuadradoDibujo.Tag).Y) {
                    cuadradoDibujo.Height = ((Point)cuadradoDibujo.Tag).Y - p.Y;
                    cuadradoDibujo.Margin = new Thickness(cuadradoDibujo.Margin.Left, p.Y, 0, 0);
                }

                else {
                    cuadradoDibujo.Height = p.Y - ((Point)cuadradoDibujo.Tag).Y;
                    cuadradoDibujo.Margin = new Thickness(cuadradoDibujo.Margin.Left, ((Point)cuadradoDibujo.Tag).Y, 0, 0);
                }
            }
        }

        /// <summary>
        /// Turns the preview into a real element of the active cycle, according to tipoInsert, then
        /// clears the preview.
        /// </summary>
        private void FinDibujo(Point p)
        {
            if (lineaRelacion != null) {
                if (tipoInsert == TipoElemento.Relacion) {
                    // Relations and links are passed the line's start point and the release point.
                    GetCicloVidaActivo().AñadirRelacion(new Point(lineaRelacion.X1, lineaRelacion.Y1), p);
                }

                if (tipoInsert == TipoElemento.Enlace) {
                    GetCicloVidaActivo().AñadirEnlace(new Point(lineaRelacion.X1, lineaRelacion.Y1), p);
                }
            }

            if (cuadradoDibujo != null) {
                if (tipoInsert == TipoElemento.Cuadrado) {
                    // Boxes and text areas are passed the rectangle's top-left corner from its
                    // Margin and its size; a rectangle that was never dragged has no Width or
                    // Height set.
                    GetCicloVidaActivo().AñadirCuadrado(new Point(cuadradoDibujo.Margin.Left, cuadradoDibujo.Margin.Top), cuadradoDibujo.Width, cuadradoDibujo.Height);
                }

                if (tipoInsert == TipoElemento.Texto) {
                    GetCicloVidaActivo().AñadirTexto(new Point(cuadradoDibujo.Margin.Left, cuadradoDibujo.Margin.Top), cuadradoDibujo.Width, cuadradoDibujo.Height);
                }
            }

            // Always runs, so the preview shapes go away and the cursor and mouse capture reset
            // even when nothing was added.
            Cancelar();
        }
        #endregion
    }
}
