/*
 * Gives access to a control's TabControl.
 */
using System.Windows.Controls;

namespace BaseElementos.Totales
{
    public interface IConTabControl
    {
        TabControl GetTabControl();
    }
}
