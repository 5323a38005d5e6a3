using System.ComponentModel.DataAnnotations.Schema;

namespace DataSetsBase.Comunes.Metodos;

/// <summary>
/// Abstract base for endpoint results: health, terrestrial, freshwater and marine ecosystems, and
/// resources, each with I, base and E variants where the columns exist.
/// </summary>
public abstract class IReCiPe_ep : IImpacto
{
    [Column("salud_i")] public decimal?SaludI { get; set; }
    [Column("salud")] public decimal?Salud { get; set; }
    [Column("salud_e")] public decimal?SaludE { get; set; }
    
    [Column("ecosistema_terrestre_i")] public decimal?EcosistemaTerrestreI { get; set; }
    [Column("ecosistema_terrestre")] public decimal?EcosistemaTerrestre { get; set; }
    [Column("ecosistema_terrestre_e")] public decimal?EcosistemaTerrestreE { get; set; }
    
    [Column("ecosistema_agua_i")] public decimal?EcosistemaAguaI { get; set; }
    [Column("ecosistema_agua")] public decimal?EcosistemaAgua { get; set; }
    [Column("ecosistema_agua_e")] public decimal?EcosistemaAguaE { get; set; }
    
    [Column("ecosistema_mar")] public decimal?EcosistemaMar { get; set; }
    
    [Column("recursos_i")] public decimal?RecursosI { get; set; }
    [Column("recursos")] public decimal?Recursos { get; set; }
    [Column("recursos_e")] public decimal?RecursosE { get; set; }
    

    /// <summary>
    /// Unknown impacto values fall through the switch and leave every column unchanged.
    /// </summary>
    public void Set(GEnums.TipoImpacto impacto, decimal? d)
    {
        switch (impacto)
        {
            case GEnums.TipoImpacto.SaludI: SaludI = d; break;
            case GEnums.TipoImpacto.Salud: Salud = d; break;
            case GEnums.TipoImpacto.SaludE: SaludE = d; break;
            
            case GEnums.TipoImpacto.EcosistemaTerrestreI: EcosistemaTerrestreI = d; break;
            case GEnums.TipoImpacto.EcosistemaTerrestre: EcosistemaTerrestre = d; break;
            case GEnums.TipoImpacto.EcosistemaTerrestreE: EcosistemaTerrestreE = d; break;
            
            case GEnums.TipoImpacto.EcosistemaAguaI: EcosistemaAguaI = d; break;
            case GEnums.TipoImpacto.EcosistemaAgua: EcosistemaAgua = d; break;
            case GEnums.TipoImpacto.EcosistemaAguaE: EcosistemaAguaE = d; break;
            
            case GEnums.TipoImpacto.EcosistemaMar: EcosistemaMar = d; break;
            
            case GEnums.TipoImpacto.RecursosI: RecursosI = d; break;
            case GEnums.TipoImpacto.Recursos: Recursos = d; break;
            case GEnums.TipoImpacto.RecursosE: RecursosE = d; break;
        }
    }

    /// <summary>
    /// Throws NotImplementedException for any midpoint type such as Clima; callers must pick the
    /// getter of the class that holds the column.
    /// </summary>
    public decimal? Get(GEnums.TipoImpacto impacto)
    {
        return impacto switch
        {
            GEnums.TipoImpacto.SaludI => SaludI,
            GEnums.TipoImpacto.Salud => Salud,
            GEnums.TipoImpacto.SaludE => SaludE,
            
            GEnums.TipoImpacto.EcosistemaTerrestreI => EcosistemaTerrestreI,
            GEnums.TipoImpacto.EcosistemaTerrestre => EcosistemaTerrestre,
            GEnums.TipoImpacto.EcosistemaTerrestreE => EcosistemaTerrestreE,
            
            GEnums.TipoImpacto.EcosistemaAguaI => EcosistemaAguaI,
            GEnums.TipoImpacto.EcosistemaAgua => EcosistemaAgua,
            GEnums.TipoImpacto.EcosistemaAguaE => EcosistemaAguaE,
            
            GEnums.TipoImpacto.EcosistemaMar => EcosistemaMar,
            
            GEnums.TipoImpacto.RecursosI => RecursosI,
            GEnums.TipoImpacto.Recursos => Recursos,
            GEnums.TipoImpacto.RecursosE => RecursosE,
            
            _ => throw new NotImplementedException()
        };
    }
}
