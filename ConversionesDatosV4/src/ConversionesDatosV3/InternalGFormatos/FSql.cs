/*
 * Prepares values for SQL text. ParseTexto trims a non-null string, doubles single quotes and
 * turns backslashes into forward slashes, and GetFormat supplies an invariant number format
 * without group separators.
 */
using System;
using System.Globalization;

namespace ConversionesDatosV3.InternalGFormatos
{
    internal class FSql : IFormatProvider
    {
        internal static string ParseTexto(string texto)
        {
            ArgumentNullException.ThrowIfNull(texto, nameof(texto));
            return texto.Trim().Replace("'", "''").Replace("\\", "/");
        }

        public object GetFormat(Type formatType)
        {
            if (formatType == typeof(NumberFormatInfo))
            {
                // InvariantInfo is read-only, so it is cloned before the separator is cleared.
                NumberFormatInfo numberFormat = (NumberFormatInfo) NumberFormatInfo.InvariantInfo.Clone();
                numberFormat.NumberGroupSeparator = "";
                return numberFormat;
            }
            return null;
        }
    }
}
