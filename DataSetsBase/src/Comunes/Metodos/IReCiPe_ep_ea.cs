/*
 * Holds a narrower row of eight nullable impact values, using the same Column bindings and the
 * same Set and Get routing as IReCiPe. It covers the clima trio, eutrofizacion_agua, the
 * ecotoxicidad trio and recursos_agua. Set ignores any other TipoImpacto value, while Get throws
 * NotImplementedException for it, so callers should ask only for the kinds listed here.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace DataSetsBase.Comunes.Metodos;

public abstract class IReCiPe_ep_ea : IImpacto
{
    [Column("clima_20")] public decimal? Clima20 { get; set; }
    [Column("clima")] public decimal? Clima { get; set; }
    [Column("clima_e")] public decimal? ClimaE { get; set; }
    
    [Column("eutrofizacion_agua")] public decimal? EutrofizacionAgua { get; set; }
    
    [Column("ecotoxicidad_20")] public decimal? Ecotoxicidad20 { get; set; }
    [Column("ecotoxicidad_100")] public decimal? Ecotoxicidad100 { get; set; }
    [Column("ecotoxicidad")] public decimal? Ecotoxicidad { get; set; }

    [Column("recursos_agua")] public decimal? RecursosAgua { get; set; }
    
    
    /// <summary>
    /// Each of the eight cases overwrites one property. For example, Set(ecotoxicidad_100, 3m)
    /// changes only Ecotoxicidad100, and Set(eutrofizacion_mar, 3m) is dropped without error
    /// because this class has no such column.
    /// </summary>
    public void Set(GEnums.TipoImpacto impacto, decimal? d)
    {
        switch (impacto)
        {
            case GEnums.TipoImpacto.clima_20: Clima20 = d; break;
            case GEnums.TipoImpacto.clima: Clima = d; break;
            case GEnums.TipoImpacto.clima_e: ClimaE = d; break;
            
            case GEnums.TipoImpacto.eutrofizacion_agua: EutrofizacionAgua = d; break;
            
            case GEnums.TipoImpacto.ecotoxicidad: Ecotoxicidad = d; break;
            case GEnums.TipoImpacto.ecotoxicidad_20: Ecotoxicidad20 = d; break;
            case GEnums.TipoImpacto.ecotoxicidad_100: Ecotoxicidad100 = d; break;
            
            case GEnums.TipoImpacto.recursos_agua: RecursosAgua = d; break;
        }
    }

    /// <summary>
    /// Mirrors the Set cases one for one; keep both lists and the properties in step when a column
    /// is added.
    /// </summary>
    public decimal? Get(GEnums.TipoImpacto impacto)
    {
        return impacto switch
        {   
            GEnums.TipoImpacto.clima_20 => Clima20,
            GEnums.TipoImpacto.clima => Clima,
            GEnums.TipoImpacto.clima_e => ClimaE,
            
            GEnums.TipoImpacto.eutrofizacion_agua => EutrofizacionAgua,
            
            GEnums.TipoImpacto.ecotoxicidad => Ecotoxicidad,
            GEnums.TipoImpacto.ecotoxicidad_20 => Ecotoxicidad20,
            GEnums.TipoImpacto.ecotoxicidad_100 => Ecotoxicidad100,
            
            GEnums.TipoImpacto.recursos_agua => RecursosAgua,
            _ => throw new NotImplementedException()
        };
    }
}
