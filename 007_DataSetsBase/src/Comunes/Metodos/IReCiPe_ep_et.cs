using System.ComponentModel.DataAnnotations.Schema;

namespace DataSetsBase.Comunes.Metodos;

/// <summary>
/// Holds the climate, photochemical ozone, acidification, terrestrial ecotoxicity, land and water
/// columns; the column names repeat those in IReCiPe.
/// </summary>
public abstract class IReCiPe_ep_et : IImpacto
{
    [Column("clima_20")] public decimal? Clima20 { get; set; }
    [Column("clima")] public decimal? Clima { get; set; }
    [Column("clima_e")] public decimal? ClimaE { get; set; }

    [Column("ozono_fotoquimico_eco")] public decimal? OzonoFotoquimicoEco { get; set; }
    
    [Column("acidificacion")] public decimal? Acidificacion { get; set; }
    
    [Column("ecotoxicidad_terrestre_20")] public decimal? EcotoxicidadTerrestre20 { get; set; }
    [Column("ecotoxicidad_terrestre_100")] public decimal? EcotoxicidadTerrestre100 { get; set; }
    [Column("ecotoxicidad_terrestre")] public decimal? EcotoxicidadTerrestre { get; set; }
    
    /// <summary>
    /// Land transformation and occupation are separate columns; OcupacionTerreno does not hold
    /// their sum.
    /// </summary>
    [Column("transformacion_terreno")] public decimal? TransformacionTerreno { get; set; }
    [Column("ocupacion_terreno")] public decimal? OcupacionTerreno { get; set; }
    
    [Column("recursos_agua")] public decimal? RecursosAgua { get; set; }
    

    /// <summary>
    /// An impacto with no matching column is ignored, so a value for a type this class lacks is
    /// lost with no error.
    /// </summary>
    public void Set(GEnums.TipoImpacto impacto, decimal? d)
    {
        switch (impacto)
        {
            case GEnums.TipoImpacto.Clima20: Clima20 = d; break;
            case GEnums.TipoImpacto.Clima: Clima = d; break;
            case GEnums.TipoImpacto.ClimaE: ClimaE = d; break;
            
            case GEnums.TipoImpacto.OzonoFotoquimicoEco: OzonoFotoquimicoEco = d; break;
            
            case GEnums.TipoImpacto.Acidificacion: Acidificacion = d; break;
            
            case GEnums.TipoImpacto.EcotoxicidadTerrestre: EcotoxicidadTerrestre = d; break;
            case GEnums.TipoImpacto.EcotoxicidadTerrestre20: EcotoxicidadTerrestre20 = d; break;
            case GEnums.TipoImpacto.EcotoxicidadTerrestre100: EcotoxicidadTerrestre100 = d; break;
            
            case GEnums.TipoImpacto.TransformacionTerreno: TransformacionTerreno = d; break;
            case GEnums.TipoImpacto.OcupacionTerreno: OcupacionTerreno = d; break;
            
            case GEnums.TipoImpacto.RecursosAgua: RecursosAgua = d; break;
        }
    }

    /// <summary>
    /// Every case in Set has an arm here; any other impacto throws NotImplementedException.
    /// </summary>
    public decimal? Get(GEnums.TipoImpacto impacto)
    {
        return impacto switch
        {   
            GEnums.TipoImpacto.Clima20 => Clima20,
            GEnums.TipoImpacto.Clima => Clima,
            GEnums.TipoImpacto.ClimaE => ClimaE,
            
            GEnums.TipoImpacto.OzonoFotoquimicoEco => OzonoFotoquimicoEco,
            
            GEnums.TipoImpacto.Acidificacion => Acidificacion,
            
            GEnums.TipoImpacto.EcotoxicidadTerrestre => EcotoxicidadTerrestre,
            GEnums.TipoImpacto.EcotoxicidadTerrestre20 => EcotoxicidadTerrestre20,
            GEnums.TipoImpacto.EcotoxicidadTerrestre100 => EcotoxicidadTerrestre100,
            
            GEnums.TipoImpacto.TransformacionTerreno => TransformacionTerreno,
            GEnums.TipoImpacto.OcupacionTerreno => OcupacionTerreno,
            
            GEnums.TipoImpacto.RecursosAgua => RecursosAgua,
            
            _ => throw new NotImplementedException()
        };
    }
}
