/*
 * WPF value converters for one-way bindings: one flags an Ecoinvent entry whose reference value is
 * negative, the other shows a source's start and end dates as a range. Neither converts back; both
 * return DependencyProperty.UnsetValue for that.
 */
using DataSetsBase.Fuentes_Comunes;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace ComplementosInterfaz.Themes;

class CConversorResiduo : IValueConverter
{
    /// <summary>
    /// The value is cast directly, so any other type, or null, throws; the result is true only when
    /// ValorReferencia is below zero.
    /// </summary>
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => ((DataSetsBase.Ecoinvent.Ecoinvent)value).ValorReferencia < 0.0;

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => DependencyProperty.UnsetValue;
}

class CConversorFechas : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value != null)
        {
            // Expects a dictionary entry keyed by uint and uses only the source it holds.
            FuenteBase fuente = ((KeyValuePair<uint, DataSetsBase.Fuentes_Comunes.FuenteBase>)value).Value;

            string inicio = fuente.FechaInicio == null ? "" : fuente.FechaInicio.Value.ToShortDateString(), fin = fuente.FechaFin == null ? "" : fuente.FechaFin.Value.ToShortDateString();
            // Example: only a start date gives "start .. ", only an end date gives " .. end", and
            // neither gives an empty string.
            return (inicio.Length > 0 || fin.Length > 0) ? (inicio + " .. " + fin) : "";
        }
        else
            return "";
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => DependencyProperty.UnsetValue;
}
