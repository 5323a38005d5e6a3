/*
 * Holds one row of 37 nullable decimal impact values, each bound to a database column by the
 * Column attribute, and lets callers reach any of them through a GEnums.TipoImpacto value instead
 * of a property name. Set routes a value into the matching property and Get reads it back, so code
 * that walks over impact kinds can fill and read a row in a loop rather than naming each property.
 * Every column name here equals the name of the enum member that reaches it. The properties, the
 * Set cases and the Get arms are three lists that must be kept in step.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace DataSetsBase.Comunes.Metodos;

/// <summary>
/// Abstract, so rows come only from derived types. Set and Get are public and non-virtual, so a
/// derived type cannot change this mapping through override.
/// </summary>
public abstract class IReCiPe : IImpacto
{
    /// <summary>
    /// Null means no value is stored for that impact kind. Many kinds come in groups of three
    /// related columns, such as clima_20, clima and clima_e. Each variant is a separate column and
    /// a separate enum member, so setting one leaves the other two untouched.
    /// </summary>
    [Column("clima_20")] public decimal? Clima20 { get; set; }
    [Column("clima")] public decimal? Clima { get; set; }
    [Column("clima_e")] public decimal? ClimaE { get; set; }

    [Column("ozono_20")] public decimal? Ozono20 { get; set; }
    [Column("ozono")] public decimal? Ozono { get; set; }
    [Column("ozono_e")] public decimal? OzonoE { get; set; }
    
    [Column("ionizacion_20")] public decimal? Ionizacion20 { get; set; }
    /// <summary>
    /// The property is IonizacionHumana, but its column and enum member are ionizacion_humana, not
    /// ionizacion; search by the column name when tracing it.
    /// </summary>
    [Column("ionizacion_humana")] public decimal? IonizacionHumana { get; set; }
    [Column("ionizacion_e")] public decimal? IonizacionE { get; set; }
    
    /// <summary>
    /// This block has four members. particulas_i and particulas sit between the two
    /// ozono_fotoquimico columns rather than in a group of their own.
    /// </summary>
    [Column("ozono_fotoquimico")] public decimal? OzonoFotoquimico { get; set; }
    [Column("particulas_i")] public decimal? ParticulasI { get; set; }
    [Column("particulas")] public decimal? Particulas { get; set; }
    [Column("ozono_fotoquimico_eco")] public decimal? OzonoFotoquimicoEco { get; set; }
    
    [Column("acidificacion")] public decimal? Acidificacion { get; set; }
    [Column("eutrofizacion_agua")] public decimal? EutrofizacionAgua { get; set; }
    [Column("eutrofizacion_mar")] public decimal? EutrofizacionMar { get; set; }
    
    /// <summary>
    /// For the three ecotoxicidad groups the variants are _20, _100 and the plain column. The
    /// properties declare the plain one last, while Set and Get list it first; this order does not
    /// matter, because each case matches its own enum member.
    /// </summary>
    [Column("ecotoxicidad_terrestre_20")] public decimal? EcotoxicidadTerrestre20 { get; set; }
    [Column("ecotoxicidad_terrestre_100")] public decimal? EcotoxicidadTerrestre100 { get; set; }
    [Column("ecotoxicidad_terrestre")] public decimal? EcotoxicidadTerrestre { get; set; }

    [Column("ecotoxicidad_20")] public decimal? Ecotoxicidad20 { get; set; }
    [Column("ecotoxicidad_100")] public decimal? Ecotoxicidad100 { get; set; }
    [Column("ecotoxicidad")] public decimal? Ecotoxicidad { get; set; }

    [Column("ecotoxicidad_marina_20")] public decimal? EcotoxicidadMarina20 { get; set; }
    [Column("ecotoxicidad_marina_100")] public decimal? EcotoxicidadMarina100 { get; set; }
    [Column("ecotoxicidad_marina")] public decimal? EcotoxicidadMarina { get; set; }
    
    [Column("toxicidad_cancer_i")] public decimal? ToxicidadCancerI { get; set; }
    [Column("toxicidad_cancer")] public decimal? ToxicidadCancer { get; set; }
    [Column("toxicidad_cancer_e")] public decimal? ToxicidadCancerE { get; set; }

    /// <summary>
    /// The C# names spell NoCancer, while the columns and enum members use ncancer.
    /// </summary>
    [Column("toxicidad_ncancer_i")] public decimal? ToxicidadNoCancerI { get; set; }
    [Column("toxicidad_ncancer")] public decimal? ToxicidadNoCancer { get; set; }
    [Column("toxicidad_ncancer_e")] public decimal? ToxicidadNoCancerE { get; set; }
    
    [Column("transformacion_terreno")] public decimal? TransformacionTerreno { get; set; }
    [Column("ocupacion_terreno")] public decimal? OcupacionTerreno { get; set; }
    
    [Column("recursos_agua")] public decimal? RecursosAgua { get; set; }
    /// <summary>
    /// This class has no recursos_fosil_e member, although IReCiPe_ep_r does. On this class, Set
    /// with that value does nothing and Get with it throws.
    /// </summary>
    [Column("recursos_mineral_i")] public decimal? RecursosMineralI { get; set; }
    [Column("recursos_mineral")] public decimal? RecursosMineral { get; set; }
    [Column("recursos_fosil")] public decimal? RecursosFosil { get; set; }
    
    /// <summary>
    /// Assigns d to the property that matches impacto, replacing any earlier value; passing null
    /// clears it. An impacto with no case here, such as recursos_fosil_e, falls through the switch,
    /// which has no default, so the call returns with no change and no error. Example:
    /// Set(GEnums.TipoImpacto.ozono, 1.5m) stores 1.5 in Ozono and leaves Ozono20 and OzonoE as
    /// they were.
    /// </summary>
    public void Set(GEnums.TipoImpacto impacto, decimal? d)
    {
        switch (impacto)
        {
            case GEnums.TipoImpacto.clima_20: Clima20 = d; break;
            case GEnums.TipoImpacto.clima: Clima = d; break;
            case GEnums.TipoImpacto.clima_e: ClimaE = d; break;
            
            case GEnums.TipoImpacto.ozono_20: Ozono20 = d; break;
            case GEnums.TipoImpacto.ozono: Ozono = d; break;
            case GEnums.TipoImpacto.ozono_e: OzonoE = d; break;
            
            case GEnums.TipoImpacto.ionizacion_20: Ionizacion20 = d; break;
            case GEnums.TipoImpacto.ionizacion_humana: IonizacionHumana = d; break;
            case GEnums.TipoImpacto.ionizacion_e: IonizacionE = d; break;
            
            case GEnums.TipoImpacto.ozono_fotoquimico: OzonoFotoquimico = d; break;
            case GEnums.TipoImpacto.particulas_i: ParticulasI = d; break;
            case GEnums.TipoImpacto.particulas: Particulas = d; break;
            case GEnums.TipoImpacto.ozono_fotoquimico_eco: OzonoFotoquimicoEco = d; break;
            
            case GEnums.TipoImpacto.acidificacion: Acidificacion = d; break;
            case GEnums.TipoImpacto.eutrofizacion_agua: EutrofizacionAgua = d; break;
            case GEnums.TipoImpacto.eutrofizacion_mar: EutrofizacionMar = d; break;
            
            case GEnums.TipoImpacto.ecotoxicidad_terrestre: EcotoxicidadTerrestre = d; break;
            case GEnums.TipoImpacto.ecotoxicidad_terrestre_20: EcotoxicidadTerrestre20 = d; break;
            case GEnums.TipoImpacto.ecotoxicidad_terrestre_100: EcotoxicidadTerrestre100 = d; break;
            
            case GEnums.TipoImpacto.ecotoxicidad: Ecotoxicidad = d; break;
            case GEnums.TipoImpacto.ecotoxicidad_20: Ecotoxicidad20 = d; break;
            case GEnums.TipoImpacto.ecotoxicidad_100: Ecotoxicidad100 = d; break;
            
            case GEnums.TipoImpacto.ecotoxicidad_marina: EcotoxicidadMarina = d; break;
            case GEnums.TipoImpacto.ecotoxicidad_marina_20: EcotoxicidadMarina20 = d; break;
            case GEnums.TipoImpacto.ecotoxicidad_marina_100: EcotoxicidadMarina100 = d; break;
            
            case GEnums.TipoImpacto.toxicidad_cancer_i: ToxicidadCancerI = d; break;
            case GEnums.TipoImpacto.toxicidad_cancer: ToxicidadCancer = d; break;
            case GEnums.TipoImpacto.toxicidad_cancer_e: ToxicidadCancerE = d; break;
            
            case GEnums.TipoImpacto.toxicidad_ncancer_i: ToxicidadNoCancerI = d; break;
            case GEnums.TipoImpacto.toxicidad_ncancer: ToxicidadNoCancer = d; break;
            case GEnums.TipoImpacto.toxicidad_ncancer_e: ToxicidadNoCancerE = d; break;
            
            case GEnums.TipoImpacto.transformacion_terreno: TransformacionTerreno = d; break;
            case GEnums.TipoImpacto.ocupacion_terreno: OcupacionTerreno = d; break;
            
            case GEnums.TipoImpacto.recursos_agua: RecursosAgua = d; break;
            case GEnums.TipoImpacto.recursos_mineral_i: RecursosMineralI = d; break;
            case GEnums.TipoImpacto.recursos_mineral: RecursosMineral = d; break;
            case GEnums.TipoImpacto.recursos_fosil: RecursosFosil = d; break;
        }
    }

    /// <summary>
    /// Returns the stored value for impacto, or null if that column holds none, so a null result
    /// cannot tell an unset value from one set to null. Unlike Set, a kind with no arm here reaches
    /// the discard arm and throws NotImplementedException. A caller looping over every enum member
    /// must therefore expect it for kinds this class lacks. Example: after Set(ozono, 1.5m),
    /// Get(ozono) gives 1.5, while Get(recursos_fosil_e) throws.
    /// </summary>
    public decimal? Get(GEnums.TipoImpacto impacto)
    {
        return impacto switch
        {   
            GEnums.TipoImpacto.clima_20 => Clima20,
            GEnums.TipoImpacto.clima => Clima,
            GEnums.TipoImpacto.clima_e => ClimaE,
            
            GEnums.TipoImpacto.ozono_20 => Ozono20,
            GEnums.TipoImpacto.ozono => Ozono,
            GEnums.TipoImpacto.ozono_e => OzonoE,
            
            GEnums.TipoImpacto.ionizacion_20 => Ionizacion20,
            GEnums.TipoImpacto.ionizacion_humana => IonizacionHumana,
            GEnums.TipoImpacto.ionizacion_e => IonizacionE,
            
            GEnums.TipoImpacto.ozono_fotoquimico => OzonoFotoquimico,
            GEnums.TipoImpacto.particulas_i => ParticulasI,
            GEnums.TipoImpacto.particulas => Particulas,
            GEnums.TipoImpacto.ozono_fotoquimico_eco => OzonoFotoquimicoEco,
            
            GEnums.TipoImpacto.acidificacion => Acidificacion,
            GEnums.TipoImpacto.eutrofizacion_agua => EutrofizacionAgua,
            GEnums.TipoImpacto.eutrofizacion_mar => EutrofizacionMar,
            
            GEnums.TipoImpacto.ecotoxicidad_terrestre => EcotoxicidadTerrestre,
            GEnums.TipoImpacto.ecotoxicidad_terrestre_20 => EcotoxicidadTerrestre20,
            GEnums.TipoImpacto.ecotoxicidad_terrestre_100 => EcotoxicidadTerrestre100,
            
            GEnums.TipoImpacto.ecotoxicidad => Ecotoxicidad,
            GEnums.TipoImpacto.ecotoxicidad_20 => Ecotoxicidad20,
            GEnums.TipoImpacto.ecotoxicidad_100 => Ecotoxicidad100,
            
            GEnums.TipoImpacto.ecotoxicidad_marina => EcotoxicidadMarina,
            GEnums.TipoImpacto.ecotoxicidad_marina_20 => EcotoxicidadMarina20,
            GEnums.TipoImpacto.ecotoxicidad_marina_100 => EcotoxicidadMarina100,
            
            GEnums.TipoImpacto.toxicidad_cancer_i => ToxicidadCancerI,
            GEnums.TipoImpacto.toxicidad_cancer => ToxicidadCancer,
            GEnums.TipoImpacto.toxicidad_cancer_e => ToxicidadCancerE,
            
            GEnums.TipoImpacto.toxicidad_ncancer_i => ToxicidadNoCancerI,
            GEnums.TipoImpacto.toxicidad_ncancer => ToxicidadNoCancer,
            GEnums.TipoImpacto.toxicidad_ncancer_e => ToxicidadNoCancerE,
            
            GEnums.TipoImpacto.transformacion_terreno => TransformacionTerreno,
            GEnums.TipoImpacto.ocupacion_terreno => OcupacionTerreno,
            
            GEnums.TipoImpacto.recursos_agua => RecursosAgua,
            GEnums.TipoImpacto.recursos_mineral_i => RecursosMineralI,
            GEnums.TipoImpacto.recursos_mineral => RecursosMineral,
            GEnums.TipoImpacto.recursos_fosil => RecursosFosil,
            _ => throw new NotImplementedException()
        };
    }
}
