/*
 * Maps an environment Id to a group name using the list given to the constructor: a derived
 * environment yields its base's name and any other yields its own, so a base and its derivatives
 * fall into one group.
 */
using DataSetsBase.ACV;
using System.Linq;
using System.Windows;
using System.Windows.Data;

namespace Aire.AbrirEntorno
{
    internal class CConversorId : IValueConverter
    {
        private readonly IEnumerable<DataSetsBase.ACV.Entorno> entornos;

        public CConversorId(IEnumerable<DataSetsBase.ACV.Entorno> datos)
        {
            this.entornos = datos;
        }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The boxed value must be a ushort, and an Id not in the list yields null.
            var valor = entornos.FirstOrDefault(x => x.Id == (ushort)value);
            if (valor == null)
            {
                return null;
            }

            if (!valor.IdEntornoBase.HasValue && !entornos.Any(x => x.IdEntornoBase == valor.Id))
            {
                return valor.Nombre;
            }

            if (valor.IdEntornoBase.HasValue)
            {
                // For example, Id 7 with IdEntornoBase 5 returns the name of environment 5, or
                // null if 5 is not in the list.
                valor = entornos.FirstOrDefault(x => x.Id == valor.IdEntornoBase);   
            }

            return valor?.Nombre;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) => DependencyProperty.UnsetValue; //No se utiliza
    }
}
