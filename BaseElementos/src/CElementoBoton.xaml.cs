/*
 * Shows a CElemento as a 100×50 tile on a parent Grid (rejilla) and turns mouse input into
 * selection, dragging, double-click opening and a view/copy/delete context menu. A left press
 * records the pointer and margin and brings the tile to the front. The first move with the button
 * held captures the mouse, and later moves shift the margin. On release, a press that never moved
 * changes the selection, while a drag reports the final position through Mover. Menu item click
 * handlers are attached when the menu opens and detached when it closes, and Dispose clears the
 * references so the mouse handlers return early.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using BaseElementos.Elementos;
using Traductor;
namespace BaseElementos
{
  /// <summary>
  /// Lógica de interacción para CElementoBoton.xaml
  /// </summary>
  public partial class CElementoBoton : Grid, IDisposable
  {
    /// <summary>
    /// Null after Dispose, which makes every mouse handler return without acting.
    /// </summary>
    private CElemento? elemento;
    /// <summary>
    /// Set on press and cleared by the first drag step or by release; if it is still true at
    /// release the gesture counts as a click that changes selection instead of a move.
    /// </summary>
    private bool mouseClick;
    /// <summary>
    /// Pointer position in rejilla coordinates at press time; drag offsets are measured from it.
    /// </summary>
    private Point puntoRef;
    /// <summary>
    /// Margin at press time; the dragged margin is puntoIni plus the pointer's offset from
    /// puntoRef.
    /// </summary>
    private Point puntoIni;
    private Grid? rejilla;
    private ContextMenu? menuCtx;
    private bool disposedValue;

    public CElementoBoton(CElemento el, Grid rejilla)
    {
      elemento = el;
      this.rejilla = rejilla;
      InitializeComponent();
      Width = 100;
      Height = 50;
      // Built after InitializeComponent because the menu icons are looked up in Resources loaded
      // from the XAML.
      CrearMenu();

    }

    protected virtual void Dispose(bool disposing)
    {
      if (!disposedValue)
      {
        if (disposing)
        {
          // Eliminar manejadores de eventos y liberar menú contextual
          if (ContextMenu != null)
          {
            ContextMenu.IsOpen = false;
            ContextMenuOpening -= MenuCompartido_ContextMenuOpening;
            ContextMenuClosing -= MenuCompartido_ContextMenuClosing;
            ContextMenu = null;
          }

          menuCtx = null;

          // Liberar imagen de fondo
          imgFondo.Source = null;
          imgFondo.Effect = null;

          // Liberar captura de mouse si está activa
          if (IsMouseCaptured)
          {
            ReleaseMouseCapture();
          }

          // Eliminar referencia al cursor de la rejilla
          rejilla?.ClearValue(Grid.CursorProperty);

          // Anulación de referencias para ayudar al GC
          rejilla = null;
          elemento = null;
        }
        // Set even when disposing is false, so later calls do nothing.
        disposedValue = true;
      }
    }

    // Implementación de IDisposable
    public void Dispose()
    {
      Dispose(disposing: true);
      GC.SuppressFinalize(this);
    }
    private void CrearMenu()
    {
      // Keeps the menu and its opening/closing handlers from being added twice.
      if (menuCtx == null)
      {
        menuCtx = new ContextMenu();
        // Item 0 is a non-clickable bold header whose text is set to the element type on each
        // opening; the handlers reach items 1–3 by index, so this order must stay.
        menuCtx.Items.Add(new MenuItem() { Focusable = false, IsHitTestVisible = false, IsTabStop = false, FontWeight = FontWeights.Bold, Background = new SolidColorBrush(Color.FromArgb(38, 0, 0, 255)) });
        menuCtx.Items.Add(new MenuItem() { Header = ResC.CadenaV("sf241"), Icon = new Image() { Source = (BitmapImage)Resources["iconEditar"] } });
        // Copiar
        menuCtx.Items.Add(new MenuItem() { Header = ResC.CadenaV("sf54"), Icon = new Image() { Source = (BitmapImage)Resources["iconCopiar"] } });
        menuCtx.Items.Add(new MenuItem() { Header = ResC.CadenaV("sf10"), Icon = new Image() { Source = (BitmapImage)Resources["iconEliminar"] } });
        ContextMenu = menuCtx;

        ContextMenuOpening += MenuCompartido_ContextMenuOpening;
        ContextMenuClosing += MenuCompartido_ContextMenuClosing;
      }
    }
    public void DesSeleccionar()
    {
      sel.Visibility = Visibility.Hidden;
    }
    private void ToggleButton_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
      if (elemento == null || rejilla == null)
      {
        return;
      }

      // A double-click opens the element's window and skips drag setup.
      if (e.ClickCount == 2)
      {
        elemento.MostrarVentana();
        return;
      }
      // Removing and re-adding puts the tile last in Children, so it draws above its siblings
      // while dragged.
      rejilla.Children.Remove(this);
      rejilla.Children.Add(this);
      puntoRef = e.GetPosition(rejilla);
      puntoIni = new(Margin.Left, Margin.Top);
      mouseClick = true;
      rejilla.Cursor = Cursors.Arrow;
    }
    private void MenuCompartido_ContextMenuOpening(object sender, ContextMenuEventArgs e)
    {
      ((MenuItem)menuCtx.Items[1]).Click += FmnVer_Click;
      ((MenuItem)menuCtx.Items[2]).Click += FmnCopiar_Click;
      ((MenuItem)menuCtx.Items[3]).Click += FmnEliminar_Click;
      if (elemento == null || rejilla == null)
      {
        return;
      }
      // A type not listed here keeps the header text from an earlier opening, which is empty the
      // first time.
      switch (elemento.GetDatosBase().Tipo)
      {
        case GEnums.TipoElemento.Coproducto:
          ((MenuItem)menuCtx.Items[0]).Header = ResC.CadenaV("sf194");
          break;
        case GEnums.TipoElemento.Generico:
          ((MenuItem)menuCtx.Items[0]).Header = ResC.CadenaV("sf143");
          break;
        case GEnums.TipoElemento.Subentorno:
          ((MenuItem)menuCtx.Items[0]).Header = ResC.CadenaV("sf245");
          break;
        case GEnums.TipoElemento.Ecoinvent:
          ((MenuItem)menuCtx.Items[0]).Header = "Ecoinvent";
          break;
      }
    }
    private void MenuCompartido_ContextMenuClosing(object sender, ContextMenuEventArgs e)
    {
      ((MenuItem)menuCtx.Items[1]).Click -= FmnVer_Click;
      ((MenuItem)menuCtx.Items[2]).Click -= FmnCopiar_Click;
      ((MenuItem)menuCtx.Items[3]).Click -= FmnEliminar_Click;
    }
    private void FmnVer_Click(object sender, RoutedEventArgs e)
    {
      elemento?.MostrarVentana();
    }
    private void FmnCopiar_Click(object sender, RoutedEventArgs e)
    {
      if (elemento != null)
      {
        // Deselects and reselects the element and shows the highlight before it is copied.
        elemento.DesSeleccionar();
        elemento.Seleccionar();
        sel.Visibility = Visibility.Visible;
      }
      elemento?.ClipboardCopiar();
    }
    private void FmnEliminar_Click(object sender, RoutedEventArgs e)
    {
      elemento?.ClipboardEliminar();
    }
    private void ToggleButton_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
    {
      if (elemento == null || rejilla == null)
      {
        return;
      }
      // Read-only elements can still be clicked and selected but are never moved.
      if (!elemento.GetSoloLectura())
      {
        if (e.LeftButton == MouseButtonState.Pressed && IsMouseCaptured)
        {
          Point puntoActual = e.GetPosition(rejilla);
          // Example: puntoIni (40,20), press at (100,100), pointer now at (130,90) gives margin
          // (70,10).
          Margin = new Thickness(puntoIni.X + (puntoActual.X - puntoRef.X), puntoIni.Y + (puntoActual.Y - puntoRef.Y), 0, 0);
          mouseClick = false;
        }
        // The first move with the button held starts the drag; capture keeps MouseMove arriving
        // after the pointer leaves the tile, and repositioning begins on the next move.
        if (e.LeftButton == MouseButtonState.Pressed && !IsMouseCaptured && mouseClick)
        {
          CaptureMouse();
          Opacity = 0.75;
          rejilla.Cursor = Cursors.ScrollAll;
        }
      }
    }
    private void ToggleButton_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
      if (elemento == null || rejilla == null)
      {
        return;
      }
      rejilla.Cursor = null;
      if (mouseClick)
      {
        // Only Ctrl with no other modifier calls Seleccionar; any other modifier state calls
        // SeleccionarUno, then the highlight follows EstaSeleccionado.
        if (Keyboard.Modifiers == ModifierKeys.Control)
        {
          elemento.Seleccionar();
        }
        else
        {
          elemento.SeleccionarUno();
        }
        if (elemento.EstaSeleccionado())
        {
          sel.Visibility = Visibility.Visible;
        }
        else
        {
          sel.Visibility = Visibility.Hidden;
        }
      }
      // Only a drag leaves the mouse captured, so only then is opacity restored and the new margin
      // passed to Mover.
      if (IsMouseCaptured)
      {
        Opacity = 1;
        elemento.Mover(new Point(Margin.Left, Margin.Top));
      }
      mouseClick = false;
      ReleaseMouseCapture();
    }
    private void Grid_ContextMenuOpening(object sender, ContextMenuEventArgs e)
    {
      if (elemento == null || rejilla == null)
      {
        return;
      }
      // Right-clicking an unselected tile makes it the single selection and shows its highlight.
      if (!elemento.EstaSeleccionado())
      {
        sel.Visibility = Visibility.Visible;
        elemento.SeleccionarUno();
      }
    }

  }
}
