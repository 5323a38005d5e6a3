/*
 * Holds eleven nullable impact values bound to columns: the clima trio, ozono_fotoquimico_eco,
 * acidificacion, the ecotoxicidad_terrestre trio, the two terreno columns and recursos_agua. Like
 * the other classes beside it, Set writes one property chosen by a GEnums.TipoImpacto value and
 * Get reads it back. The clima trio and recursos_agua also appear in IReCiPe_ep_ea, so the same
 * impact kind can be valid on more than one of these classes.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace DataSetsBase.Comunes.Metodos;

public abstract class IReCiPe_ep_et : IImpacto
{
    [Column("clima_20")] public decimal? Clima20 { get; set; }
    [Column("clima")] public decimal? Clima { get; set; }
    [Column("clima_e")] public decimal? ClimaE { get; set; }

    [Column("ozono_fotoquimico_eco")] public decimal? OzonoFotoquimicoEco { get; set; }
    
    [Column("acidificacion")] public decimal? Acidificacion { get; set; }
    
    /// <summary>
    /// The properties list the _20 and _100 variants before the plain column, while Set and Get
    /// list the plain one first. The order is irrelevant, because each case matches its own enum
    /// member.
    /// </summary>
    [Column("ecotoxicidad_terrestre_20")] public decimal? EcotoxicidadTerrestre20 { get; set; }
    [Column("ecotoxicidad_terrestre_100")] public decimal? EcotoxicidadTerrestre100 { get; set; }
    [Column("ecotoxicidad_terrestre")] public decimal? EcotoxicidadTerrestre { get; set; }
    
    [Column("transformacion_terreno")] public decimal? TransformacionTerreno { get; set; }
    [Column("ocupacion_terreno")] public decimal? OcupacionTerreno { get; set; }
    
    [Column("recursos_agua")] public decimal? RecursosAgua { get; set; }
    

    /// <summary>
    /// Kinds outside these eleven, such as ecotoxicidad or particulas, fall through a switch with
    /// no default and change nothing.
    /// </summary>
    public void Set(GEnums.TipoImpacto impacto, decimal? d)
    {
        switch (impacto)
        {
            case GEnums.TipoImpacto.clima_20: Clima20 = d; break;
            case GEnums.TipoImpacto.clima: Clima = d; break;
            case GEnums.TipoImpacto.clima_e: ClimaE = d; break;
            
            case GEnums.TipoImpacto.ozono_fotoquimico_eco: OzonoFotoquimicoEco = d; break;
            
            case GEnums.TipoImpacto.acidificacion: Acidificacion = d; break;
            
            case GEnums.TipoImpacto.ecotoxicidad_terrestre: EcotoxicidadTerrestre = d; break;
            case GEnums.TipoImpacto.ecotoxicidad_terrestre_20: EcotoxicidadTerrestre20 = d; break;
            case GEnums.TipoImpacto.ecotoxicidad_terrestre_100: EcotoxicidadTerrestre100 = d; break;
            
            case GEnums.TipoImpacto.transformacion_terreno: TransformacionTerreno = d; break;
            case GEnums.TipoImpacto.ocupacion_terreno: OcupacionTerreno = d; break;
            
            case GEnums.TipoImpacto.recursos_agua: RecursosAgua = d; break;
        }
    }

    /// <summary>
    /// Throws NotImplementedException for any kind not among the eleven arms, so check that the
    /// kind belongs to this class before reading.
    /// </summary>
    public decimal? Get(GEnums.TipoImpacto impacto)
    {
        return impacto switch
        {   
            GEnums.TipoImpacto.clima_20 => Clima20,
            GEnums.TipoImpacto.clima => Clima,
            GEnums.TipoImpacto.clima_e => ClimaE,
            
            GEnums.TipoImpacto.ozono_fotoquimico_eco => OzonoFotoquimicoEco,
            
            GEnums.TipoImpacto.acidificacion => Acidificacion,
            
            GEnums.TipoImpacto.ecotoxicidad_terrestre => EcotoxicidadTerrestre,
            GEnums.TipoImpacto.ecotoxicidad_terrestre_20 => EcotoxicidadTerrestre20,
            GEnums.TipoImpacto.ecotoxicidad_terrestre_100 => EcotoxicidadTerrestre100,
            
            GEnums.TipoImpacto.transformacion_terreno => TransformacionTerreno,
            GEnums.TipoImpacto.ocupacion_terreno => OcupacionTerreno,
            
            GEnums.TipoImpacto.recursos_agua => RecursosAgua,
            
            _ => throw new NotImplementedException()
        };
    }
}
