/*
 * Formats doubles as text in the current culture and switches to scientific notation when a value
 * is too large or too small for the requested number of places.
 */
using System;
using System.Globalization;
using System.Threading;

namespace ConversionesDatosV3.InternalGFormatos
{
    internal static class FDouble
    {
        internal static string Parse(double num, byte posiciones)
        {
            if (posiciones > 15) return num.ToString("0.00000000000000E+00", CultureInfo.CurrentCulture);

            // With posiciones 2, limite becomes 99 and limiteMinimo 0.01. So 150 prints as 1.5E+02
            // and 0.005 as 5E-03, while 12.5 stays fixed, and zero always takes the fixed branch.
            double limite = Math.Pow(10, posiciones);
            double limiteMinimo = 1 / limite;
            limite--;

            if (num != 0)
            {
                if (Math.Abs(num) > limite || Math.Abs(num) < limiteMinimo)
                {
                    return num.ToString("0." + new string('#', posiciones) + "E+00", CultureInfo.CurrentCulture);
                }
            }

            return num.ToString("#,0." + new string('#', posiciones), CultureInfo.CurrentCulture);
        }

        internal static string ParseN(double num)
        {
            return ParseN(num, 0);
        }

        internal static string ParseN(double num, byte nDecimales)
        {
            if (num != 0)
            {
                if (Math.Abs(num) > 99999999 || Math.Abs(num) < 0.00001)
                {
                    return num.ToString("0." + ((nDecimales != 0) ? new string('0', nDecimales) : "00###") + "E+00", CultureInfo.CurrentCulture);
                }
            }

            if (nDecimales == 0)
            {
                string separador = Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;

                string textoBase = num.ToString("####0.00", CultureInfo.CurrentCulture);
                // With no decimals asked, an integer part shorter than 4 characters (sign
                // included) gets 4 minus its length extra optional places. In an English culture
                // 3.14159 uses ####,0.00### and prints 3.14159, while 1234.5 gets none and prints
                // 1,234.50.
                string formatoArmado = "####,0.00" + (((5 - textoBase.Split(separador[0])[0].Length) > 1) ? new string('#', 4 - textoBase.Split(separador[0])[0].Length) : "");

                return num.ToString(formatoArmado, CultureInfo.CurrentCulture);
            }

            return num.ToString("N" + nDecimales.ToString(CultureInfo.CurrentCulture), CultureInfo.CurrentCulture);
        }
    }
}
