/*
 * Builds the tooltip grid shown for one ecoinvent source in the combo. ModeloVista collects the
 * location, category, system model label, the unit the factors refer to, and the factor value with
 * its unit for the given method and impact; the constructor binds it as DataContext and loads the
 * stored description as a FlowDocument. SetSencillo swaps the rich description for a plain text
 * block.
 */
using static Globales.FlujosElementales;

namespace Ecoinvent.Combo;

internal partial class ComboFuenteToolTip : System.Windows.Controls.Grid, ComplementosInterfaz.Combos.IGridTooltip
{
    public ComboFuenteToolTip(GEnums.Metodos metodo, GEnums.TipoImpacto impacto, DataSetsBase.Ecoinvent.Ecoinvent r) :base()
    {
        InitializeComponent();
        DataContext = new ModeloVista(metodo, impacto, r);
       
        // The description is stored as FlowDocument XAML; null or empty yields an empty document
        // in the WPF presentation namespace, because XamlReader.Parse needs a root element.
        rtbDescripcion.Document = (System.Windows.Documents.FlowDocument)System.Windows.Markup.XamlReader.Parse(string.IsNullOrEmpty(r.Descripcion) ? "<FlowDocument xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation'/>" : r.Descripcion);
    }

    #pragma warning disable CS8776
    /// <summary>
    /// Hides the rich text box and shows the plain description instead.
    /// </summary>
    void ComplementosInterfaz.Combos.IGridTooltip.SetSencillo()
    {
        rtbDescripcion.Visibility = System.Windows.Visibility.Collapsed;
        tbDescripcionSencilla.Visibility = System.Windows.Visibility.Visible;
    }
    #pragma warning restore CS8776
}

internal class ModeloVista
{  
    public string? Categoria { get; set; }
    public string? Fuente { get; set; }
    public string? Ubicacion { get; set; }
    public string? Para { get; set; }
    public System.Windows.Media.ImageSource? Imagen { get; set; }
    public string? Factor { get; set; }
    public string? Unidad { get; set; }

    public DataSetsBase.Ecoinvent.Ecoinvent DsEco { get; }

    public ModeloVista(GEnums.Metodos metodo, GEnums.TipoImpacto impacto, DataSetsBase.Ecoinvent.Ecoinvent r)
    {
        DsEco = r;
        Ubicacion = r.UbicacionNav?.Nombre;
        Categoria = r.CategoriaNav?.Nombre;
        // Same positional mapping of the source enum as in the composition grid; 0 gives "APOS".
        Fuente = new string[] { "APOS", "Consequential", "Cut-off", "EN15804" }[(int)r.Fuente];

        System.Collections.Generic.List<Globales.CDSFactor> factores = [];
        short? unidad2 = null;

        // CFactor.Get fills factores and unidad2 through ref and returns a unit id whose
        // description becomes Para; a second unit is appended after a localized connector.
        Para = Globales.Unidades.GCUnidades.GetDescripcion(CFactor.Get(ref factores, r.Id, ref unidad2, metodo));

        if (unidad2.HasValue)
            Para = Para + " " + Traductor.UILocal.Cadena<CtlEcoinvent>("sf69") + " " + Globales.Unidades.GCUnidades.GetDescripcion(unidad2.Value);

        Imagen = new System.Windows.Media.Imaging.BitmapImage(GCFactores.GetRutaImagen(impacto));

        // Only the first factor for the requested impact is used; Factor and Unidad stay null when
        // none matches.
        foreach (Globales.CDSFactor f in factores)
        {
            if (f.Impacto == impacto)
            {
                Factor = f.Valor.ToString();
                // The method's unit name and the indicator unit name are joined with no separator.
                Unidad = GCFactores.GetNombreUnidad(metodo, f.Impacto) + GCFactores.GetNombreUnidadIndicador(metodo, impacto);
                break;
            }
        }

        factores.Clear();
    }
}
