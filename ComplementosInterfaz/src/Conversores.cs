using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;
using GEnums;
using Traductor;

namespace ComplementosInterfaz;

/// <summary>
/// Shows an image only when the bound flag is true; used inline in XAML as
/// Converter={ComplementosInterfaz:CConversorBooleanoAVisibilidadImagen}.
/// </summary>
public class CConversorBooleanoAVisibilidadImagen : MarkupExtension, IValueConverter
{
    public override object ProvideValue(IServiceProvider serviceProvider) => this;

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value is true ? Visibility.Visible : Visibility.Collapsed;

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => DependencyProperty.UnsetValue;
}

/// <summary>
/// Name of an inventory section in the program's language, with the same texts the source windows
/// use as titles.
/// </summary>
public class CConversorEnumTSeccionATextoTraducido : MarkupExtension, IValueConverter
{
    public override object ProvideValue(IServiceProvider serviceProvider) => this;

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value switch
    {
        TipoSeccion.Almacen => UILocal.Cadena<Ventana>("sf82"),
        TipoSeccion.Combustible => UILocal.Cadena<Ventana>("sf64"),
        TipoSeccion.Energia => UILocal.Cadena<Ventana>("sf65"),
        TipoSeccion.MateriaPrima => UILocal.Cadena<Ventana>("sf52"),
        TipoSeccion.Residuo => UILocal.Cadena<Ventana>("sf66"),
        TipoSeccion.Servicio => UILocal.Cadena<Ventana>("sf68"),
        TipoSeccion.UsoTerreno => UILocal.Cadena<Ventana>("sf72"),
        TipoSeccion.Vehiculo => UILocal.Cadena<Ventana>("sf74"),
        _ => value?.ToString()
    };

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => DependencyProperty.UnsetValue;
}
