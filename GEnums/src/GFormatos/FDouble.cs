using System;
using System.Globalization;
using System.Threading;

namespace GFormatos;

public static class FDouble
{
    /// <summary>
    /// Formatea un número a una cantidad de decimales necesarios, mostrando en notación cientifica si el número
    /// almacenado es de un orden menor o mayor a los indicados
    /// </summary>
    public static string Parse(double num, byte posiciones)
    {
        // Above 15 positions a fixed 14-decimal mantissa is used instead.
        if (posiciones > 15)
            return num.ToString("0.00000000000000E+00", CultureInfo.CurrentCulture);

        double maxValor = Math.Pow(10, posiciones);
        double minValor = 1/maxValor;

        // Formatea;
        maxValor--;

        // No puede ir por System.Math.Abs(num) < limite --> El indicador de Equilibrio. valdrá 0 y se expresa en notación científica.
        if (num != 0)
            if (Math.Abs(num) > maxValor || Math.Abs(num) < minValor)
                return (num).ToString("0." + new string('#', posiciones) + "E+00", CultureInfo.CurrentCulture);

        return (num).ToString("#,0." + new string('#', posiciones), CultureInfo.CurrentCulture);
    }

    public static string ParseN(double num) =>
        ParseN(num, 0);


    /// <summary>
    /// Scientific notation is used above 99999999 or below 0.00001; zero never is.
    /// </summary>
    public static string ParseN(double num, byte nDecimales)
    {
        if (num != 0)
            if (Math.Abs(num) > 99999999 || Math.Abs(num) < 0.00001)
                return (num).ToString($"0.{(nDecimales != 0 ? new string('0', nDecimales) : "00###")}E+00", CultureInfo.CurrentCulture);
        
        // With no decimal count, fewer integer digits allow more decimals: 12.3 has 2 integer
        // digits and gets "####,0.00##", up to four decimals.
        if (nDecimales == 0)
        {
            // Se obtiene el separador decimal de la cultura en uso.
            string separador = Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            string textoBase = num.ToString("####0.00", CultureInfo.CurrentCulture);
            //Para no poner unos valores tan extraños como 0,004##, se hará que este entre 0,001 y 0,999
            string formatoArmado = "####,0.00" + (5 - textoBase.Split(separador[0])[0].Length > 1 ? new string('#', 4 - textoBase.Split(separador[0])[0].Length) : "");
            return num.ToString(formatoArmado, CultureInfo.CurrentCulture);
        }
        // With a fixed count, "N" gives exactly that many decimals plus culture grouping.
        return num.ToString("N" + nDecimales.ToString(CultureInfo.CurrentCulture), CultureInfo.CurrentCulture);
    }
}
