namespace Ecoinvent.Caracterización;

/// <summary>
/// Convierte el valor de la cantidad de las UPR en ecoinvent a
/// una cuya representación es g/unidad, kg/unidad, t/unidad en lugar de
/// kg/unidad, kg/unidad y g/unidad
/// </summary>
public class CConversorVFactores_CantidadEco : System.Windows.Data.IValueConverter
{
    /// <summary>
    /// The value must be a boxed decimal. It is unboxed as decimal before the cast to double, since
    /// unboxing a decimal straight to double throws. The result is formatted with 5 decimals.
    /// </summary>
    public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        => GFormatos.FDouble.Parse((double)(decimal)value, 5);

    /// <summary>
    /// Conversion is one way only, and UnsetValue leaves the source unchanged.
    /// </summary>
    public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture) => System.Windows.DependencyProperty.UnsetValue;
}
