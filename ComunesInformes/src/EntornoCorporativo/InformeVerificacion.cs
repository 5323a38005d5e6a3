namespace ComunesInformes.EntornoCorporativo
{
    /// <summary>
    /// Totals of the study for the corporate verification report; the corporate custom element
    /// and ecoinvent builders are the product ones with the corporate layouts.
    /// </summary>
    public class InformeVerificacion : EntornoProducto.InformeVerificacion
    {
    }
}
