/*
 * Turns a bound FuenteBase into display text for its vehicle's fuel. The fuel name comes from the
 * user's own datasets when the vehicle has IdCombustible, and otherwise from the common SytaLia
 * datasets when it has IdCombustibleSF. The consumption and its unit name are then appended in
 * parentheses. The conversion runs one way only.
 */
using DataSetsBase;
using DataSetsBase.Fuentes;
using DataSetsBase.Fuentes_Comunes;
using static Globales.Fuentes;
using static Globales.Unidades;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Vehiculos
{
    class CConversorCombustible : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            FuenteBase dataset = (FuenteBase)value;

            string nombreCombustible = null;

            // The user fuel id is checked first, so when both ids are set the SytaLia id is
            // ignored.
            if (dataset.Vehiculo_FK.IdCombustible.HasValue)
            {
                if (GCFuentes.Usuario.GetDatasetsUsuario(out DatasetsUsuario dsu) != GEnums.ResultadoBDOnline.Error)
                {
                    // A failed lookup leaves ds null, so the name stays null and the converter
                    // returns null.
                    dsu.Datasets.TryCogerValor(dataset.Vehiculo_FK.IdCombustible.Value, out Dataset ds);
                    nombreCombustible = ds?.Nombre;
                }
            }
            else if (dataset.Vehiculo_FK.IdCombustibleSF.HasValue)
            {
                nombreCombustible = GCFuentes.SytaLia.GetDS.Datasets[dataset.Vehiculo_FK.IdCombustibleSF.Value].Nombre;
            }
            // The suffix is added only when a name was found, so a vehicle with no fuel yields
            // null rather than a bare consumption.
            if (nombreCombustible != null)
            {
                nombreCombustible += $" ({dataset.Vehiculo_FK.Consumo} {GCUnidades.GetNombreUnidad(dataset.Vehiculo_FK.IduConsumo.Value)})";
            }
            return nombreCombustible;
        }

        /// <summary>
        /// UnsetValue tells the binding engine that no value flows back to the source.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return DependencyProperty.UnsetValue;
        }
    }
}
