using System.Globalization;

namespace Globales;

/// <summary>
/// Comparisons use the current culture and ignore case and accents, so "Á" matches "a".
/// </summary>
public static class StringExtensions
{
    /// <summary>
    /// Determina si texto comienza con buscado.
    /// </summary>
    public static bool EmpiezaCon(this string texto, string buscado) =>
	    CultureInfo.CurrentCulture.CompareInfo.IndexOf(texto ?? "", buscado ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreNonSpace) == 0;

    /// <summary>
    /// Same null handling as EmpiezaCon; an empty buscado is always contained.
    /// </summary>
    public static bool Contiene(this string texto, string buscado) =>
	    CultureInfo.CurrentCulture.CompareInfo.IndexOf(texto ?? "", buscado ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreNonSpace) != -1;

    /// <summary>
    /// Null is not replaced here; two nulls are equal and null differs from any non-null text.
    /// </summary>
    public static bool EsIgual(this string texto, string otro) =>
        string.Compare(texto, otro, CultureInfo.CurrentCulture , CompareOptions.IgnoreCase | CompareOptions.IgnoreNonSpace) == 0;
}
