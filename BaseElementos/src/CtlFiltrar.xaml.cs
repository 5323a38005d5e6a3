/*
 * Filter bar that raises the bubbling EvFiltrado routed event when the description text, a combo
 * selection, the chosen year or the obsolete checkbox changes. Text changes are debounced by a
 * one-second timer that each keystroke restarts, so only its tick raises the event. The year comes
 * from a calendar in a popup: a display-date change switches it to decade view, closes the popup
 * and takes that date as the selection. Closing the calendar updates the button's animation and
 * tooltip before raising the event.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using Traductor;
namespace BaseElementos
{
  /// <summary>
  /// Lógica de interacción para CtlFiltrar.xaml
  /// </summary>
  public partial class CtlFiltrar : Grid
  {
    /// <summary>
    /// Runs at Background priority, so the tick waits behind higher-priority dispatcher work.
    /// </summary>
    private readonly DispatcherTimer tFDescripcion = new(DispatcherPriority.Background);
    public static readonly RoutedEvent EvFiltradoEvent = EventManager.RegisterRoutedEvent("EvFiltrado", RoutingStrategy.Bubble, typeof(EventHandler<FiltradoEventArgs>), typeof(CtlFiltrar));
    public event EventHandler<FiltradoEventArgs> EvFiltrado { add => AddHandler(EvFiltradoEvent, value); remove => RemoveHandler(EvFiltradoEvent, value); }
    public CtlFiltrar()
    {
      InitializeComponent();
      tFDescripcion.Interval = new TimeSpan(0, 0, 0, 1);
      tFDescripcion.Tick += delegate
      {
        // Stopping first makes the timer fire once per burst of typing.
        tFDescripcion.Stop();
        RaiseEvent(new FiltradoEventArgs(EvFiltradoEvent, false));
      };
    }
    private void FtxtFDescripcion_TextChanged(object sender, TextChangedEventArgs e)
    {
      // Restarting on every change: typing three characters quickly raises a single event one
      // second after the last one.
      tFDescripcion.Stop();
      tFDescripcion.Start();
    }
    private void FcbF_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      RaiseEvent(new FiltradoEventArgs(EvFiltradoEvent, false));
    }
    private void CalendarButton_Click(object sender, RoutedEventArgs e)
    {
      ppCalendario.IsOpen = !ppCalendario.IsOpen;
    }
    private void DpFFecha_CalendarOpened(object sender, EventArgs e)
    {
      // Cleared on opening so that closing without a pick resets the year filter.
      dpFFecha.SelectedDate = null;
    }
    private void DpFFecha_DisplayDateChanged(object sender, CalendarDateChangedEventArgs e)
    {
      dpFFecha.DisplayMode = CalendarMode.Decade;
      ppCalendario.IsOpen = false;
      dpFFecha.SelectedDate = dpFFecha.DisplayDate;
    }
    private void DpFFecha_CalendarClosed(object sender, EventArgs e)
    {
      // With a year chosen, the button animates and its tooltip shows only the year.
      if (dpFFecha.SelectedDate != null)
      {
        ((Storyboard)btFFecha.FindResource("animacionColor")).Begin();
        btFFecha.ToolTip = dpFFecha.SelectedDate.Value.Year.ToString();
      }
      else
      {
        btFFecha.ToolTip = null;
        // No year: resets the display date to today and stops the animation.
        dpFFecha.DisplayDate = DateTime.Today;
        dpFFecha.SelectedDate = null;
        ((Storyboard)btFFecha.FindResource("animacionColor")).Stop();
      }
      RaiseEvent(new FiltradoEventArgs(EvFiltradoEvent, false));
    }
    private void ChkObsoleto_UnChecked(object sender, RoutedEventArgs e)
    {
      // The only place that raises the event with ChkObsoleto true.
      RaiseEvent(new FiltradoEventArgs(EvFiltradoEvent, true));
    }
  }
}
