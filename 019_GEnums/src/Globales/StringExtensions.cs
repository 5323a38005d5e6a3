using System.Globalization;

namespace Globales;

/// <summary>
/// Comparisons use the current culture and ignore case and accents, so "Á" matches "a".
/// </summary>
public static class StringExtensions
{
    /// <summary>
    /// Determina si str1 comienza con str2.
    /// </summary>
    public static bool EmpiezaCon(this string str1, string str2) =>
	    CultureInfo.CurrentCulture.CompareInfo.IndexOf(str1 ?? "", str2 ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreNonSpace) == 0;

    /// <summary>
    /// Same null handling as EmpiezaCon; an empty str2 is always contained.
    /// </summary>
    public static bool Contiene(this string str1, string str2) =>
	    CultureInfo.CurrentCulture.CompareInfo.IndexOf(str1 ?? "", str2 ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreNonSpace) != -1;

    /// <summary>
    /// Null is not replaced here; two nulls are equal and null differs from any non-null text.
    /// </summary>
    public static bool EsIgual(this string str1, string str2) =>
        string.Compare(str1, str2, CultureInfo.CurrentCulture , CompareOptions.IgnoreCase | CompareOptions.IgnoreNonSpace) == 0;
}
