/*
 * Turns an environment into one line of its tags, each prefixed with "#" and joined by spaces;
 * converting back is not supported.
 */
using DataSetsBase.ACV;
using System.Windows;
using System.Windows.Data;

namespace Aire.AbrirEntorno
{
    internal class CConversorEtiquetas : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var v = (DataSetsBase.ACV.Entorno)value;

            List<string> lista = [];

            foreach (var et in v.EntornoACVEtiquetaFK)
            {
                lista.Add("#" + et.EtiquetaNav.Nombre);
            }

            // An environment with no tags yields an empty string; tags "A" and "B" give "#A #B".
            return string.Join(" ", lista);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) => DependencyProperty.UnsetValue; //No se utiliza
    }
}
