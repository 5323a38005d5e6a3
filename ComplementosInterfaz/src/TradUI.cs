using System.Windows.Markup;
using Traductor;

namespace ComplementosInterfaz;

/// <summary>
/// Text of the interface in the program's language: {ComplementosInterfaz:TradUI Texto=Name} gives the
/// entry Texto of this part's dictionary (Traduccion/es.xaml or en.xaml).
/// </summary>
[MarkupExtensionReturnType(typeof(string))]
public class TradUI : MarkupExtension
{
    public TradUI()
    {
    }

    public TradUI(string texto)
    {
        Texto = texto;
    }

    public string Texto { get; set; }

    public override object ProvideValue(IServiceProvider serviceProvider) => UILocal.Cadena<TradUI>(Texto);
}
