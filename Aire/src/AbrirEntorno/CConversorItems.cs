/*
 * Yields true for any count other than exactly one, the same rule GrupoStyleSelector uses to tell
 * groups from single entries; the value must be a boxed int.
 */
using System.Windows;
using System.Windows.Data;

namespace Aire.AbrirEntorno
{
    internal class CConversorItems : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) => (int)value != 1;

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) => DependencyProperty.UnsetValue;
    }
}
