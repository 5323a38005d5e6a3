using ComplementosInterfaz;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Informes;

internal partial class CMetodosComunes
{
    /// <summary>
    /// Ticking a row's check box selects its category for the report.
    /// </summary>
    public void CheckBox_Checked(object sender, RoutedEventArgs e)
    {
        Marcar(sender, true);
    }

    /// <summary>
    /// Clearing a row's check box leaves its category out of the report.
    /// </summary>
    public void CheckBox_Unchecked(object sender, RoutedEventArgs e)
    {
        Marcar(sender, false);
    }

    private static void Marcar(object sender, bool sino)
    {
        if (((CheckBox)sender).DataContext is DataRowView rowView)
        {
            rowView.Row["sino"] = sino;
        }
    }

    /// <summary>
    /// Copies the unit picked in each row's combo box into the row's "unidad"; a row whose combo
    /// box is hidden (a category with no unit) keeps the one it was listed with.
    /// </summary>
    private void GenerarUnidades()
    {
        foreach (ComboUnidad combobox in CombosUnidad(dgImpactos))
        {
            if (combobox.Visibility == Visibility.Visible && combobox.SelectedIndex != -1 && combobox.DataContext is DataRowView rowView)
            {
                rowView.Row["unidad"] = combobox.ID;
            }
        }
    }

    private static IEnumerable<ComboUnidad> CombosUnidad(DependencyObject padre)
    {
        for (int i = 0; i < VisualTreeHelper.GetChildrenCount(padre); i++)
        {
            DependencyObject hijo = VisualTreeHelper.GetChild(padre, i);
            if (hijo is ComboUnidad combobox)
            {
                yield return combobox;
            }
            else
            {
                foreach (ComboUnidad interior in CombosUnidad(hijo))
                {
                    yield return interior;
                }
            }
        }
    }
}
