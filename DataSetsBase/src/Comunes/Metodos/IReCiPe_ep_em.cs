/*
 * Holds four nullable values, eutrofizacion_mar and the ecotoxicidad_marina trio, each bound to a
 * column by name. They are reached through Set and Get with a GEnums.TipoImpacto value, as in
 * IReCiPe.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace DataSetsBase.Comunes.Metodos;

public abstract class IReCiPe_ep_em : IImpacto
{
    [Column("eutrofizacion_mar")] public decimal? EutrofizacionMar { get; set; }
    
    [Column("ecotoxicidad_marina_20")] public decimal? EcotoxicidadMarina20 { get; set; }
    [Column("ecotoxicidad_marina_100")] public decimal? EcotoxicidadMarina100 { get; set; }
    [Column("ecotoxicidad_marina")] public decimal? EcotoxicidadMarina { get; set; }

    /// <summary>
    /// Any other impact kind is ignored without error, so Set(clima, 1m) on this class changes
    /// nothing.
    /// </summary>
    public void Set(GEnums.TipoImpacto impacto, decimal? d)
    {
        switch (impacto)
        {
            case GEnums.TipoImpacto.eutrofizacion_mar: EutrofizacionMar = d; break;
            
            case GEnums.TipoImpacto.ecotoxicidad_marina: EcotoxicidadMarina = d; break;
            case GEnums.TipoImpacto.ecotoxicidad_marina_20: EcotoxicidadMarina20 = d; break;
            case GEnums.TipoImpacto.ecotoxicidad_marina_100: EcotoxicidadMarina100 = d; break;
        }
    }

    /// <summary>
    /// Only the four kinds above return a value or null; every other kind throws
    /// NotImplementedException.
    /// </summary>
    public decimal? Get(GEnums.TipoImpacto impacto)
    {
        return impacto switch
        {   
            GEnums.TipoImpacto.eutrofizacion_mar => EutrofizacionMar,
            
            GEnums.TipoImpacto.ecotoxicidad_marina => EcotoxicidadMarina,
            GEnums.TipoImpacto.ecotoxicidad_marina_20 => EcotoxicidadMarina20,
            GEnums.TipoImpacto.ecotoxicidad_marina_100 => EcotoxicidadMarina100,
            _ => throw new NotImplementedException()
        };
    }
}
