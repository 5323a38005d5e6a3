/*
 * Holds one nullable decimal result per impact category in typed, column-mapped properties, and
 * lets callers read or write any of them by a TipoImpacto value instead of by property name. The
 * 28 properties, the 28 Set cases and the 28 Get arms cover the same set of TipoImpacto members,
 * and each column name is spelled like the member it is stored under. Set and Get share no state
 * beyond these properties, so any order of calls works. Adding a category needs a property, a Set
 * case and a Get arm together, or Get will throw for it while Set silently drops it.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using ConversionesDatosV4.AireV3_18_0_0.GEnums;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Comunes.Metodos;

/// <summary>
/// Abstract, so only derived types are instantiated; it declares no constructor or defaults, so
/// every category starts as null until Set or a property setter assigns it.
/// </summary>
public abstract class IILCD : IImpacto
{
    /// <summary>
    /// The Column attribute gives the stored column name, which matches the TipoImpacto member
    /// name, for example clima_fosil for ClimaFosil; renaming a property keeps the column, but
    /// editing the column string changes where the value is read and written.
    /// </summary>
    [Column("acidificacion")] public decimal? Acidificacion { get; set; }
    [Column("clima")] public decimal? Clima { get; set; }
    [Column("clima_bio")] public decimal? ClimaBio { get; set; }
    [Column("clima_terreno")] public decimal? ClimaTerreno { get; set; }
    [Column("clima_fosil")] public decimal? ClimaFosil { get; set; }
    [Column("ecotoxicidad")] public decimal? Ecotoxicidad { get; set; }
    [Column("ecotoxicidad_org")] public decimal? EcotoxicidadOrg { get; set; }
    [Column("ecotoxicidad_inorg")] public decimal? EcotoxicidadInorg { get; set; }
    [Column("ecotoxicidad_metal")] public decimal? EcotoxicidadMetal { get; set; }
    [Column("eutrofizacion_agua")] public decimal? EutrofizacionAgua { get; set; }
    [Column("eutrofizacion_mar")] public decimal? EutrofizacionMar { get; set; }
    [Column("eutrofizacion_terrestre")] public decimal? EutrofizacionTerrestre { get; set; }
    [Column("ionizacion_humana")] public decimal? IonizacionHumana { get; set; }
    [Column("ozono")] public decimal? Ozono { get; set; }
    [Column("ozono_fotoquimico")] public decimal? OzonoFotoquimico { get; set; }
    [Column("particulas")] public decimal? Particulas { get; set; }
    [Column("toxicidad_cancer")] public decimal? ToxicidadCancer { get; set; }
    [Column("toxicidad_cancer_org")] public decimal? ToxicidadCancerOrg { get; set; }
    [Column("toxicidad_cancer_inorg")] public decimal? ToxicidadCancerInorg { get; set; }
    [Column("toxicidad_cancer_metal")] public decimal? ToxicidadCancerMetal { get; set; }
    /// <summary>
    /// Properties named NoCancer map to columns and TipoImpacto members spelled ncancer, so a
    /// search by property name alone misses them.
    /// </summary>
    [Column("toxicidad_ncancer")] public decimal? ToxicidadNoCancer { get; set; }
    [Column("toxicidad_ncancer_org")] public decimal? ToxicidadNoCancerOrg { get; set; }
    [Column("toxicidad_ncancer_inorg")] public decimal? ToxicidadNoCancerInorg { get; set; }
    [Column("toxicidad_ncancer_metal")] public decimal? ToxicidadNoCancerMetal { get; set; }
    [Column("uso_terreno")] public decimal? UsoTerreno { get; set; }
    [Column("recursos_agua")] public decimal? RecursosAgua { get; set; }
    [Column("recursos_combustibles")] public decimal? RecursosCombustibles { get; set; }
    [Column("recursos_reserva_final")] public decimal? RecursosReservaFinal { get; set; }

    /// <summary>
    /// Stores d in the property that matches impacto, and passing null clears a value that was set
    /// earlier. Example: Set(TipoImpacto.particulas, 0.25m) writes Particulas, and a later
    /// Get(TipoImpacto.particulas) returns 0.25.
    /// </summary>
    public void Set(TipoImpacto impacto, decimal? d)
    {
        // There is no default case, so a TipoImpacto member not listed here, such as clima_20,
        // which IIPCC2001 handles, is ignored without any change or exception, unlike in Get.
        switch (impacto)
        {
            case TipoImpacto.acidificacion:
                Acidificacion = d;
                break;
            case TipoImpacto.clima:
                Clima = d;
                break;
            case TipoImpacto.clima_bio:
                ClimaBio = d;
                break;
            case TipoImpacto.clima_terreno:
                ClimaTerreno = d;
                break;
            case TipoImpacto.clima_fosil:
                ClimaFosil = d;
                break;
            case TipoImpacto.ecotoxicidad:
                Ecotoxicidad = d;
                break;
            case TipoImpacto.ecotoxicidad_inorg:
                EcotoxicidadInorg = d;
                break;
            case TipoImpacto.ecotoxicidad_org:
                EcotoxicidadOrg = d;
                break;
            case TipoImpacto.ecotoxicidad_metal:
                EcotoxicidadMetal = d;
                break;
            case TipoImpacto.eutrofizacion_agua:
                EutrofizacionAgua = d;
                break;
            case TipoImpacto.eutrofizacion_mar:
                EutrofizacionMar = d;
                break;
            case TipoImpacto.eutrofizacion_terrestre:
                EutrofizacionTerrestre = d;
                break;
            case TipoImpacto.ionizacion_humana:
                IonizacionHumana = d;
                break;
            case TipoImpacto.ozono:
                Ozono = d;
                break;
            case TipoImpacto.ozono_fotoquimico:
                OzonoFotoquimico = d;
                break;
            case TipoImpacto.particulas:
                Particulas = d;
                break;
            case TipoImpacto.toxicidad_cancer:
                ToxicidadCancer = d;
                break;
            case TipoImpacto.toxicidad_cancer_inorg:
                ToxicidadCancerInorg = d;
                break;
            case TipoImpacto.toxicidad_cancer_org:
                ToxicidadCancerOrg = d;
                break;
            case TipoImpacto.toxicidad_cancer_metal:
                ToxicidadCancerMetal = d;
                break;
            case TipoImpacto.toxicidad_ncancer:
                ToxicidadNoCancer = d;
                break;
            case TipoImpacto.toxicidad_ncancer_inorg:
                ToxicidadNoCancerInorg = d;
                break;
            case TipoImpacto.toxicidad_ncancer_org:
                ToxicidadNoCancerOrg = d;
                break;
            case TipoImpacto.toxicidad_ncancer_metal:
                ToxicidadNoCancerMetal = d;
                break;
            case TipoImpacto.recursos_agua:
                RecursosAgua = d;
                break;
            case TipoImpacto.recursos_combustibles:
                RecursosCombustibles = d;
                break;
            case TipoImpacto.recursos_reserva_final:
                RecursosReservaFinal = d;
                break;
            // Each member-to-property pairing here must stay identical to the Get arm for the same
            // member, or a value written under one category would be read back under another.
            case TipoImpacto.uso_terreno:
                UsoTerreno = d;
                break;
        }
    }

    /// <summary>
    /// Returns the property that matches impacto, which is null both when nothing was stored and
    /// when null was stored, so callers cannot tell the two apart from this result.
    /// </summary>
    public decimal? Get(TipoImpacto impacto)
    {
        // Any TipoImpacto member without an arm reaches the discard arm and throws
        // NotImplementedException. Even clima_directas throws here, although the IIPCC classes
        // answer it with null, and Get(TipoImpacto.clima_20) fails while Set with the same member
        // returns quietly. Callers that iterate over every enum member must guard against this.
        return impacto switch
        {
            TipoImpacto.acidificacion => Acidificacion,
            TipoImpacto.clima => Clima,
            TipoImpacto.clima_bio => ClimaBio,
            TipoImpacto.clima_fosil => ClimaFosil,
            TipoImpacto.clima_terreno => ClimaTerreno,
            TipoImpacto.ecotoxicidad => Ecotoxicidad,
            TipoImpacto.ecotoxicidad_inorg => EcotoxicidadInorg,
            TipoImpacto.ecotoxicidad_org => EcotoxicidadOrg,
            TipoImpacto.ecotoxicidad_metal => EcotoxicidadMetal,
            TipoImpacto.eutrofizacion_agua => EutrofizacionAgua,
            TipoImpacto.eutrofizacion_mar => EutrofizacionMar,
            TipoImpacto.eutrofizacion_terrestre => EutrofizacionTerrestre,
            TipoImpacto.ionizacion_humana => IonizacionHumana,
            TipoImpacto.ozono => Ozono,
            TipoImpacto.ozono_fotoquimico => OzonoFotoquimico,
            TipoImpacto.particulas => Particulas,
            TipoImpacto.toxicidad_cancer => ToxicidadCancer,
            TipoImpacto.toxicidad_cancer_inorg => ToxicidadCancerInorg,
            TipoImpacto.toxicidad_cancer_org => ToxicidadCancerOrg,
            TipoImpacto.toxicidad_cancer_metal => ToxicidadCancerMetal,
            TipoImpacto.toxicidad_ncancer => ToxicidadNoCancer,
            TipoImpacto.toxicidad_ncancer_inorg => ToxicidadNoCancerInorg,
            TipoImpacto.toxicidad_ncancer_org => ToxicidadNoCancerOrg,
            TipoImpacto.toxicidad_ncancer_metal => ToxicidadNoCancerMetal,
            TipoImpacto.recursos_agua => RecursosAgua,
            TipoImpacto.recursos_combustibles => RecursosCombustibles,
            TipoImpacto.recursos_reserva_final => RecursosReservaFinal,
            TipoImpacto.uso_terreno => UsoTerreno,
            _ => throw new NotImplementedException()
        };
    }
}
