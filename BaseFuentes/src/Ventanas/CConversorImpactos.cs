using BaseFuentes.Factor;
using DataSetsBase.Fuentes_Comunes;
using Globales;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace BaseFuentes.Ventanas
{
    /// <summary>
    /// What an impact column of the sources grid needs: the grid's helper, for the method chosen,
    /// and the impact the column shows.
    /// </summary>
    public class ParameterImpactos
    {
        public CtlMetodosComunes MetodosComunes { get; set; }
        public GEnums.TipoImpacto Tipo { get; set; }
    }

    /// <summary>
    /// Shows, for a row of the sources grid, its factor for the impact of the column under the
    /// method chosen in the grid. A row with no factor for that impact shows nothing.
    /// </summary>
    public class CConversorImpactos : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var p = (ParameterImpactos)parameter;
            List<CDSFactor> factores = [];
            short idu = 0;
            short? idu2 = null;
            CFactor.Get(ref factores, (FuenteBase)value, ref idu, ref idu2, p.MetodosComunes.GetMetodoSeleccionado());
            var f = factores.FirstOrDefault(x => x.Impacto == p.Tipo);
            return f == null ? "" : GFormatos.FDouble.Parse(f.Valor, 5);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return DependencyProperty.UnsetValue;
        }
    }
}
