/*
 * One-way WPF value converters for the factor view: one shows whether a flow type applies, one
 * formats an amount and one picks an impact's text. Each ConvertBack returns
 * DependencyProperty.UnsetValue, so these bindings never write back to their source.
 */
using static BDFuentes.ModelosFlujos.Elemental;
using GEnums;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace BaseFuentes.Caracterización
{
    public class CConversorVFactores_Tipo : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // True only for the Elemental and EcoInvent flow types; any other TipoFlujo gives
            // false. A value that is not a boxed TipoFlujo throws on the cast.
            return (TipoFlujo)value == TipoFlujo.Elemental || (TipoFlujo)value == TipoFlujo.EcoInvent;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return DependencyProperty.UnsetValue;
        }
    }


    public class CConversorVFactores_Cantidad : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value must be a boxed double; it is formatted through FDouble.Parse with 5 as
            // the second argument.
            return GFormatos.FDouble.Parse((double)value,5);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return DependencyProperty.UnsetValue;
        }
    }

    public class CConversorVFactores_Elemental : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            ((Dictionary<TipoImpacto, DatoImpacto>)value).TryGetValue((TipoImpacto)parameter, out var r);
            // The binding parameter chooses the impact key. When the key is absent, TryGetValue
            // leaves r null and the binding receives null instead of text.
            return r?.Texto;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return DependencyProperty.UnsetValue;
        }
    }
}
