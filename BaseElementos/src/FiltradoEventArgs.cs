/*
 * Routed event arguments for filter changes, carrying the read-only ChkObsoleto flag set at
 * construction.
 */
using System.Windows;
using System.Windows.Controls;
namespace BaseElementos
{
  public class FiltradoEventArgs : RoutedEventArgs
  {
    public bool ChkObsoleto { get; }
    public FiltradoEventArgs(RoutedEvent routedEvent, bool obsoleto) : base(routedEvent)
    {
      ChkObsoleto = obsoleto;
    }
  }
}
