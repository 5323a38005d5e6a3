/*
 * Holds one nullable decimal per endpoint impact category, each bound to a database column by its
 * Column attribute, and reaches them by TipoImpacto through the paired Set and Get. Set copies the
 * given value, null included, into the one property that matches the enum, and Get reads that
 * property back. The two methods share nothing but these properties, so their case lists must name
 * the same enum values; otherwise Set silently drops a value that Get would throw for.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace DataSetsBase.Comunes.Metodos;

/// <summary>
/// Abstract base for endpoint results: health, terrestrial, freshwater and marine ecosystems, and
/// resources, each with I, base and E variants where the columns exist.
/// </summary>
public abstract class IReCiPe_ep : IImpacto
{
    /// <summary>
    /// Null means no value was stored, which stays distinct from a stored zero; renaming a Column
    /// attribute changes the schema that derived entities expect.
    /// </summary>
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
        // Example: Set(salud_e, 3.5m) assigns SaludE = 3.5 and leaves the rest untouched, while
        // Set(clima, 1m) matches no case and changes nothing.
        switch (impacto)
        {
            case GEnums.TipoImpacto.salud_i: SaludI = d; break;
            case GEnums.TipoImpacto.salud: Salud = d; break;
            case GEnums.TipoImpacto.salud_e: SaludE = d; break;
            
            case GEnums.TipoImpacto.ecosistema_terrestre_i: EcosistemaTerrestreI = d; break;
            case GEnums.TipoImpacto.ecosistema_terrestre: EcosistemaTerrestre = d; break;
            case GEnums.TipoImpacto.ecosistema_terrestre_e: EcosistemaTerrestreE = d; break;
            
            case GEnums.TipoImpacto.ecosistema_agua_i: EcosistemaAguaI = d; break;
            case GEnums.TipoImpacto.ecosistema_agua: EcosistemaAgua = d; break;
            case GEnums.TipoImpacto.ecosistema_agua_e: EcosistemaAguaE = d; break;
            
            case GEnums.TipoImpacto.ecosistema_mar: EcosistemaMar = d; break;
            
            case GEnums.TipoImpacto.recursos_i: RecursosI = d; break;
            case GEnums.TipoImpacto.recursos: Recursos = d; break;
            case GEnums.TipoImpacto.recursos_e: RecursosE = d; break;
        }
    }

    /// <summary>
    /// Throws NotImplementedException for any midpoint type such as Clima; callers must pick the
    /// getter of the class that holds the column.
    /// </summary>
    public decimal? Get(GEnums.TipoImpacto impacto)
    {
        // Example: Get(salud) with nothing stored returns null, but Get(clima) reaches the discard
        // arm and throws, even though IReCiPe stores that column.
        return impacto switch
        {
            GEnums.TipoImpacto.salud_i => SaludI,
            GEnums.TipoImpacto.salud => Salud,
            GEnums.TipoImpacto.salud_e => SaludE,
            
            GEnums.TipoImpacto.ecosistema_terrestre_i => EcosistemaTerrestreI,
            GEnums.TipoImpacto.ecosistema_terrestre => EcosistemaTerrestre,
            GEnums.TipoImpacto.ecosistema_terrestre_e => EcosistemaTerrestreE,
            
            GEnums.TipoImpacto.ecosistema_agua_i => EcosistemaAguaI,
            GEnums.TipoImpacto.ecosistema_agua => EcosistemaAgua,
            GEnums.TipoImpacto.ecosistema_agua_e => EcosistemaAguaE,
            
            GEnums.TipoImpacto.ecosistema_mar => EcosistemaMar,
            
            GEnums.TipoImpacto.recursos_i => RecursosI,
            GEnums.TipoImpacto.recursos => Recursos,
            GEnums.TipoImpacto.recursos_e => RecursosE,
            
            _ => throw new NotImplementedException()
        };
    }
}
