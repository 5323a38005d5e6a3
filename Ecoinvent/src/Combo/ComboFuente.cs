namespace Ecoinvent.Combo;

/// <summary>
/// Combo que muestra las fuentes disponibles de ecoinvent instaladas
/// por el usuario con la categoría, ubicación, para que método es y
/// la descripción en un tooltip personalizado
/// </summary>
public class ComboFuente : ComplementosInterfaz.ComboFuenteEcoinvent
{
    /// <summary>
    /// The item arrives untyped from the base combo and is cast straight to an Ecoinvent dataset,
    /// so any other item type throws InvalidCastException here.
    /// </summary>
    protected override System.Windows.Controls.Grid GetToolTip(GEnums.Metodos metodo, GEnums.TipoImpacto impacto, object r)
        => new ComboFuenteToolTip(metodo, impacto, (DataSetsBase.Ecoinvent.Ecoinvent)r);
}
