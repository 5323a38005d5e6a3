using System;
using System.Globalization;

namespace GFormatos;

/// <summary>
/// Used as a format provider so numbers come out invariant, with '.' as the decimal point and no
/// grouping.
/// </summary>
public class FSql : IFormatProvider
{
    /// <summary>
    /// Regresa un string válido para una sentencia Sql
    /// </summary>
    /// <param name="texto">Texto a evaluar</param>
    /// <returns>texto válido</returns>
    public static string ParseTexto(string texto)
    {
        // Null throws instead of returning empty text.
        ArgumentNullException.ThrowIfNull(texto);

        // Trims the text, doubles single quotes so they stay literal inside '...', and turns
        // backslashes into forward slashes.
        return texto.Trim().Replace("'", "''").Replace(@"\", "/");
    }

    public object? GetFormat(Type? formatType)
    {
        // Only number formatting is provided; null makes the caller fall back to its default.
        if (formatType != typeof(NumberFormatInfo)) return null;

        // Cloned because InvariantInfo is read-only.
        NumberFormatInfo formatInfoSinSeparador = (NumberFormatInfo) NumberFormatInfo.InvariantInfo.Clone();
        // Se elimina cualquier separador de grupo para que no se ponga por defecto.
        formatInfoSinSeparador.NumberGroupSeparator = "";

        return formatInfoSinSeparador;
    }
}
