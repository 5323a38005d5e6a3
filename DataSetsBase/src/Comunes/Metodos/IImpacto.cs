/*
 * Stores and reads a nullable decimal value for each impact type.
 */
namespace DataSetsBase.Comunes.Metodos;
public interface IImpacto
{
    public void Set (GEnums.TipoImpacto impacto, decimal? d);
    public decimal? Get (GEnums.TipoImpacto impacto);
}
