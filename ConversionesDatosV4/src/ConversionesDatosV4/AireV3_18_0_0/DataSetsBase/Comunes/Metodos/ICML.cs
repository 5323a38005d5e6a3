/*
 * Stores one nullable decimal result per impact category as a property, each bound by a Column
 * attribute to a fixed column name. Callers can read and write those properties by TipoImpacto
 * value instead of by property name. Set and Get are two hand-written switches over the same
 * mapping, so a category added as a property is reachable through the enum only once it has a case
 * in both. The class is abstract and keeps no state beyond these properties. A null property means
 * nothing was stored or null was stored explicitly.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using ConversionesDatosV4.AireV3_18_0_0.GEnums;
using IImpacto = ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Comunes.Metodos.IImpacto;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Comunes.Metodos;

/// <summary>
/// Because the class is abstract, instances come only from derived classes. Set and Get are not
/// virtual, so those classes inherit this exact enum-to-property mapping.
/// </summary>
public abstract class ICML : IImpacto
{
    /// <summary>
    /// Four resource columns. Each is written and read only through its own matching enum value, so
    /// storing one never changes another.
    /// </summary>
    [Column("recursos_reserva_final")] public decimal? RecursosReservaFinal { get; set; }
    [Column("recursos_combustibles")] public decimal? RecursosCombustibles { get; set; }
    [Column("recursos_reserva_base")] public decimal? RecursosReservaBase { get; set; }
    [Column("recursos_reserva_economia")] public decimal? RecursosReservaEconomia { get; set; }
    
    /// <summary>
    /// Every column is independent of its related ones: storing TipoImpacto.clima sets only Clima,
    /// never Clima20, Clima100Min or the rest, and no column is ever derived from another.
    /// </summary>
    [Column("uso_terreno")] public decimal? UsoTerreno { get; set; }
    [Column("clima")] public decimal? Clima { get; set; }
    /// <summary>
    /// Min and max are stored separately; nothing here checks that Clima100Min is at most
    /// Clima100Max.
    /// </summary>
    [Column("clima_100min")] public decimal? Clima100Min { get; set; }
    [Column("clima_100max")] public decimal? Clima100Max { get; set; }
    [Column("clima_20")] public decimal? Clima20 { get; set; }
    [Column("clima_500")] public decimal? Clima500 { get; set; }
    /// <summary>
    /// Ozone has seven suffixed variants from 5 to 40, each its own column and its own enum case;
    /// the class never computes Ozono from them.
    /// </summary>
    [Column("ozono")] public decimal? Ozono { get; set; }
    [Column("ozono_5")] public decimal? Ozono5 { get; set; }
    [Column("ozono_10")] public decimal? Ozono10 { get; set; }
    [Column("ozono_15")] public decimal? Ozono15 { get; set; }
    [Column("ozono_20")] public decimal? Ozono20 { get; set; }
    [Column("ozono_25")] public decimal? Ozono25 { get; set; }
    [Column("ozono_30")] public decimal? Ozono30 { get; set; }
    [Column("ozono_40")] public decimal? Ozono40 { get; set; }
    [Column("toxicidad")] public decimal? Toxicidad { get; set; }
    [Column("ecotoxicidad")] public decimal? Ecotoxicidad { get; set; }
    [Column("ecotoxicidad_marina")] public decimal? EcotoxicidadMarina { get; set; }
    [Column("ecotoxicidad_sedimentos")] public decimal? EcotoxicidadSedimentos { get; set; }
    [Column("ecotoxicidad_sedimentos_mar")] public decimal? EcotoxicidadSedimentosMar { get; set; }
    [Column("ecotoxicidad_terrestre")] public decimal? EcotoxicidadTerrestre { get; set; }
    /// <summary>
    /// The suffixed toxicity block repeats the six base toxicity columns for 20, 100 and 500,
    /// giving 18 properties. The suffix appears unchanged in the column name, the property name and
    /// the enum member.
    /// </summary>
    [Column("toxicidad_20")] public decimal? Toxicidad20 { get; set; }
    [Column("ecotoxicidad_20")] public decimal? Ecotoxicidad20 { get; set; }
    [Column("ecotoxicidad_marina_20")] public decimal? EcotoxicidadMarina20 { get; set; }
    [Column("ecotoxicidad_sedimentos_20")] public decimal? EcotoxicidadSedimentos20 { get; set; }
    [Column("ecotoxicidad_sedimentos_mar_20")] public decimal? EcotoxicidadSedimentosMar20 { get; set; }
    [Column("ecotoxicidad_terrestre_20")] public decimal? EcotoxicidadTerrestre20 { get; set; }
    [Column("toxicidad_100")] public decimal? Toxicidad100 { get; set; }
    [Column("ecotoxicidad_100")] public decimal? Ecotoxicidad100 { get; set; }
    [Column("ecotoxicidad_marina_100")] public decimal? EcotoxicidadMarina100 { get; set; }
    [Column("ecotoxicidad_sedimentos_100")] public decimal? EcotoxicidadSedimentos100 { get; set; }
    [Column("ecotoxicidad_sedimentos_mar_100")] public decimal? EcotoxicidadSedimentosMar100 { get; set; }
    [Column("ecotoxicidad_terrestre_100")] public decimal? EcotoxicidadTerrestre100 { get; set; }
    [Column("toxicidad_500")] public decimal? Toxicidad500 { get; set; }
    [Column("ecotoxicidad_500")] public decimal? Ecotoxicidad500 { get; set; }
    [Column("ecotoxicidad_marina_500")] public decimal? EcotoxicidadMarina500 { get; set; }
    [Column("ecotoxicidad_sedimentos_500")] public decimal? EcotoxicidadSedimentos500 { get; set; }
    [Column("ecotoxicidad_sedimentos_mar_500")] public decimal? EcotoxicidadSedimentosMar500 { get; set; }
    [Column("ecotoxicidad_terrestre_500")] public decimal? EcotoxicidadTerrestre500 { get; set; }
    /// <summary>
    /// Five photochemical ozone columns. The unsuffixed TipoImpacto.ozono_fotoquimico has no column
    /// of its own and is ignored by Set.
    /// </summary>
    [Column("ozono_fotoquimico_alto")] public decimal? OzonoFotoquimicoAlto { get; set; }
    [Column("ozono_fotoquimico_bajo")] public decimal? OzonoFotoquimicoBajo { get; set; }
    /// <summary>
    /// The upper-case suffixes appear identically in the column name, the property name and the
    /// enum member.
    /// </summary>
    [Column("ozono_fotoquimico_MIR")] public decimal? OzonoFotoquimicoMIR { get; set; }
    [Column("ozono_fotoquimico_MOIR")] public decimal? OzonoFotoquimicoMOIR { get; set; }
    [Column("ozono_fotoquimico_EBIR")] public decimal? OzonoFotoquimicoEBIR { get; set; }
    /// <summary>
    /// The European and plain acidification values are separate columns, as are the two
    /// eutrophication columns below. By contrast, eutrofizacion_agua, eutrofizacion_mar and
    /// eutrofizacion_terrestre have no column here.
    /// </summary>
    [Column("acidificacion_europa")] public decimal? AcidificacionEuropa { get; set; }
    [Column("acidificacion")] public decimal? Acidificacion { get; set; }
    [Column("eutrofizacion")] public decimal? Eutrofizacion { get; set; }
    [Column("eutrofizacion_europa")] public decimal? EutrofizacionEuropa { get; set; }
    /// <summary>
    /// Last mapped category. TipoImpacto values such as coste have no property in this class.
    /// </summary>
    [Column("olor")] public decimal? Olor { get; set; }

    /// <summary>
    /// Writes d into the single property that matches impacto. A null d is stored as is and clears
    /// any earlier value; nothing is validated or range-checked.
    /// </summary>
    public void Set(TipoImpacto impacto, decimal? d)
    {
        // There is no default branch. Any enum value not named in a case, such as
        // TipoImpacto.coste, is ignored without error, so a Set with the wrong category only shows
        // up later when the value is read back.
        switch (impacto)
        {
            // Cases are not in enum order. Each value may appear only once, because a duplicate
            // case label does not compile.
            case TipoImpacto.recursos_reserva_final: RecursosReservaFinal = d; break;
            case TipoImpacto.acidificacion: Acidificacion = d; break;
            case TipoImpacto.clima: Clima = d; break;
            case TipoImpacto.ecotoxicidad: Ecotoxicidad = d; break;
            case TipoImpacto.ozono: Ozono = d; break;
            case TipoImpacto.uso_terreno: UsoTerreno = d; break;
            case TipoImpacto.acidificacion_europa: AcidificacionEuropa = d; break;
            case TipoImpacto.clima_100min: Clima100Min = d; break;
            case TipoImpacto.clima_100max: Clima100Max = d; break;
            case TipoImpacto.clima_20: Clima20 = d; break;
            case TipoImpacto.clima_500: Clima500 = d; break;
            case TipoImpacto.ecotoxicidad_20: Ecotoxicidad20 = d; break;
            case TipoImpacto.ecotoxicidad_100: Ecotoxicidad100 = d; break;
            case TipoImpacto.ecotoxicidad_500: Ecotoxicidad500 = d; break;
            case TipoImpacto.ecotoxicidad_marina: EcotoxicidadMarina = d; break;
            case TipoImpacto.ecotoxicidad_marina_20: EcotoxicidadMarina20 = d; break;
            case TipoImpacto.ecotoxicidad_marina_100: EcotoxicidadMarina100 = d; break;
            case TipoImpacto.ecotoxicidad_marina_500: EcotoxicidadMarina500 = d; break;
            case TipoImpacto.ecotoxicidad_sedimentos: EcotoxicidadSedimentos = d; break;
            case TipoImpacto.ecotoxicidad_sedimentos_20: EcotoxicidadSedimentos20 = d; break;
            case TipoImpacto.ecotoxicidad_sedimentos_100: EcotoxicidadSedimentos100 = d; break;
            case TipoImpacto.ecotoxicidad_sedimentos_500: EcotoxicidadSedimentos500 = d; break;
            case TipoImpacto.ecotoxicidad_sedimentos_mar: EcotoxicidadSedimentosMar = d; break;
            case TipoImpacto.ecotoxicidad_sedimentos_mar_20: EcotoxicidadSedimentosMar20 = d; break;
            case TipoImpacto.ecotoxicidad_sedimentos_mar_100: EcotoxicidadSedimentosMar100 = d; break;
            case TipoImpacto.ecotoxicidad_sedimentos_mar_500: EcotoxicidadSedimentosMar500 = d; break;
            case TipoImpacto.ecotoxicidad_terrestre: EcotoxicidadTerrestre = d; break;
            case TipoImpacto.ecotoxicidad_terrestre_20: EcotoxicidadTerrestre20 = d; break;
            case TipoImpacto.ecotoxicidad_terrestre_100: EcotoxicidadTerrestre100 = d; break;
            case TipoImpacto.ecotoxicidad_terrestre_500: EcotoxicidadTerrestre500 = d; break;
            case TipoImpacto.eutrofizacion: Eutrofizacion = d; break;
            case TipoImpacto.eutrofizacion_europa: EutrofizacionEuropa = d; break;
            case TipoImpacto.ozono_5: Ozono5 = d; break;
            case TipoImpacto.ozono_10: Ozono10 = d; break;
            case TipoImpacto.ozono_15: Ozono15 = d; break;
            case TipoImpacto.ozono_20: Ozono20 = d; break;
            case TipoImpacto.ozono_25: Ozono25 = d; break;
            case TipoImpacto.ozono_30: Ozono30 = d; break;
            case TipoImpacto.ozono_40: Ozono40 = d; break;
            case TipoImpacto.ozono_fotoquimico_alto: OzonoFotoquimicoAlto = d; break;
            case TipoImpacto.ozono_fotoquimico_bajo: OzonoFotoquimicoBajo = d; break;
            case TipoImpacto.ozono_fotoquimico_MIR: OzonoFotoquimicoMIR = d; break;
            case TipoImpacto.ozono_fotoquimico_MOIR: OzonoFotoquimicoMOIR = d; break;
            case TipoImpacto.ozono_fotoquimico_EBIR: OzonoFotoquimicoEBIR = d; break;
            case TipoImpacto.toxicidad: Toxicidad = d; break;
            case TipoImpacto.toxicidad_20: Toxicidad20 = d; break;
            case TipoImpacto.toxicidad_100: Toxicidad100 = d; break;
            case TipoImpacto.toxicidad_500: Toxicidad500 = d; break;
            
            // These three cases complete the four resource columns. recursos_agua, in contrast,
            // falls into the ignored group below.
            case TipoImpacto.recursos_combustibles: RecursosCombustibles = d; break;
            case TipoImpacto.recursos_reserva_base: RecursosReservaBase = d; break;
            case TipoImpacto.recursos_reserva_economia: RecursosReservaEconomia = d; break;
            
            case TipoImpacto.olor: Olor = d; break;
            
            // The enum defines these categories, but the class has no column for them. They are
            // listed explicitly and accepted without effect: Set(TipoImpacto.particulas, 3m)
            // leaves every property unchanged.
            case TipoImpacto.agua_azul:
            case TipoImpacto.agua_gris:
            case TipoImpacto.agua_verde:
            case TipoImpacto.eutrofizacion_agua:
            case TipoImpacto.eutrofizacion_mar:
            case TipoImpacto.eutrofizacion_terrestre:
            case TipoImpacto.ionizacion_humana:
            case TipoImpacto.ozono_fotoquimico:
            case TipoImpacto.particulas:
            case TipoImpacto.recursos_agua:
            
            case TipoImpacto.toxicidad_cancer:
            case TipoImpacto.toxicidad_ncancer:
            
                // A single break serves all the stacked labels above, and the incoming value is
                // discarded.
                break;
        }
    }

    /// <summary>
    /// Returns the stored value for impacto, or null when that category was never set or was set to
    /// null. Callers cannot tell those two cases apart.
    /// </summary>
    public decimal? Get(TipoImpacto impacto)
    {
        // Unlike Set, any unmapped value throws NotImplementedException, including the values Set
        // silently accepts. After Set(TipoImpacto.agua_azul, 5m), Get(TipoImpacto.agua_azul)
        // throws instead of returning 5 or null. Code that enumerates all TipoImpacto values must
        // therefore skip those values or catch the exception.
        return impacto switch
        {
            TipoImpacto.recursos_reserva_final => RecursosReservaFinal,
            TipoImpacto.acidificacion => Acidificacion,
            TipoImpacto.clima => Clima,
            TipoImpacto.ecotoxicidad => Ecotoxicidad,
            TipoImpacto.ozono => Ozono,
            TipoImpacto.uso_terreno => UsoTerreno,
            TipoImpacto.acidificacion_europa => AcidificacionEuropa,
            TipoImpacto.clima_100min => Clima100Min,
            TipoImpacto.clima_100max => Clima100Max,
            TipoImpacto.clima_20 => Clima20,
            TipoImpacto.clima_500 => Clima500,
            TipoImpacto.ecotoxicidad_20 => Ecotoxicidad20,
            TipoImpacto.ecotoxicidad_100 => Ecotoxicidad100,
            TipoImpacto.ecotoxicidad_500 => Ecotoxicidad500,
            TipoImpacto.ecotoxicidad_marina => EcotoxicidadMarina,
            TipoImpacto.ecotoxicidad_marina_20 => EcotoxicidadMarina20,
            TipoImpacto.ecotoxicidad_marina_100 => EcotoxicidadMarina100,
            TipoImpacto.ecotoxicidad_marina_500 => EcotoxicidadMarina500,
            TipoImpacto.ecotoxicidad_sedimentos => EcotoxicidadSedimentos,
            TipoImpacto.ecotoxicidad_sedimentos_20 => EcotoxicidadSedimentos20,
            TipoImpacto.ecotoxicidad_sedimentos_100 => EcotoxicidadSedimentos100,
            TipoImpacto.ecotoxicidad_sedimentos_500 => EcotoxicidadSedimentos500,
            TipoImpacto.ecotoxicidad_sedimentos_mar => EcotoxicidadSedimentosMar,
            TipoImpacto.ecotoxicidad_sedimentos_mar_20 => EcotoxicidadSedimentosMar20,
            TipoImpacto.ecotoxicidad_sedimentos_mar_100 => EcotoxicidadSedimentosMar100,
            TipoImpacto.ecotoxicidad_sedimentos_mar_500 => EcotoxicidadSedimentosMar500,
            TipoImpacto.ecotoxicidad_terrestre => EcotoxicidadTerrestre,
            TipoImpacto.ecotoxicidad_terrestre_20 => EcotoxicidadTerrestre20,
            TipoImpacto.ecotoxicidad_terrestre_100 => EcotoxicidadTerrestre100,
            TipoImpacto.ecotoxicidad_terrestre_500 => EcotoxicidadTerrestre500,
            TipoImpacto.eutrofizacion => Eutrofizacion,
            TipoImpacto.eutrofizacion_europa => EutrofizacionEuropa,
            TipoImpacto.ozono_5 => Ozono5,
            TipoImpacto.ozono_10 => Ozono10,
            TipoImpacto.ozono_15 => Ozono15,
            TipoImpacto.ozono_20 => Ozono20,
            TipoImpacto.ozono_25 => Ozono25,
            TipoImpacto.ozono_30 => Ozono30,
            TipoImpacto.ozono_40 => Ozono40,
            TipoImpacto.ozono_fotoquimico_alto => OzonoFotoquimicoAlto,
            TipoImpacto.ozono_fotoquimico_bajo => OzonoFotoquimicoBajo,
            TipoImpacto.ozono_fotoquimico_MIR => OzonoFotoquimicoMIR,
            TipoImpacto.ozono_fotoquimico_MOIR => OzonoFotoquimicoMOIR,
            TipoImpacto.ozono_fotoquimico_EBIR => OzonoFotoquimicoEBIR,
            TipoImpacto.toxicidad => Toxicidad,
            TipoImpacto.toxicidad_20 => Toxicidad20,
            TipoImpacto.toxicidad_100 => Toxicidad100,
            TipoImpacto.toxicidad_500 => Toxicidad500,

            TipoImpacto.recursos_combustibles => RecursosCombustibles,
            TipoImpacto.recursos_reserva_base => RecursosReservaBase,
            TipoImpacto.recursos_reserva_economia => RecursosReservaEconomia,
            
            TipoImpacto.olor => Olor,
            _ => throw new NotImplementedException()
        };
    }
}
