using System.Globalization;

namespace ComplementosInterfaz;

/// <summary>
/// Values of the running program that XAML reads through x:Static.
/// </summary>
public static class AppVariables
{
    /// <summary>
    /// Decimal separator of the current culture, e.g. "," in Spanish and "." in English.
    /// </summary>
    public static string DecimalSeparator => CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
}
