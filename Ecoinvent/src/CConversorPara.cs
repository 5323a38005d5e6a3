/*
 * Converts an Ecoinvent dataset into the text of its reference unit for a WPF binding. When the
 * dataset has a second unit, that unit is appended after a translated joining word. Datasets not
 * in the source cache produce UnsetValue.
 */
#nullable disable annotations
using System.Windows;

namespace Ecoinvent;

class CConversorPara :System.Windows.Data .IValueConverter
{
    public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        if (Globales .Fuentes .GCFuentes .Ecoinvent .EstaEnCache (((DataSetsBase .Ecoinvent .Ecoinvent )value!).Id ))
        {
            String sTxt = Globales .Unidades .GCUnidades .GetDescripcion (((DataSetsBase .Ecoinvent .Ecoinvent )value ).IdUnidadPara );
            if(((DataSetsBase .Ecoinvent .Ecoinvent )value ).IdUnidadPara2!= null )
                sTxt += " " + Traductor .UILocal .Cadena<CtlEcoinvent >("sf69") + " " +Globales .Unidades .GCUnidades .GetDescripcion ((short ) ((DataSetsBase .Ecoinvent .Ecoinvent )value ).IdUnidadPara2 );
            return sTxt;
        }
        // UnsetValue makes WPF use the binding's fallback value, so a dataset that is not cached
        // shows no unit text at all.
        return DependencyProperty.UnsetValue ;
    }
    public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture) => DependencyProperty.UnsetValue;
}
