/*
 * Keeps one optional decimal result per impact category as a column-mapped property, with
 * string-free access through Set and Get keyed by GEnums.TipoImpacto. Set picks the property
 * matching the category and overwrites it, while Get reads the same property back, so the two
 * switches must pair each enum case with the same property. A category with no case is handled
 * differently by each: Set drops the value without complaint, whereas Get throws
 * NotImplementedException. The Column attributes bind each property to the database column named
 * in the attribute, so the stored names stay fixed even if a property is renamed.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace DataSetsBase.Comunes.Metodos
{
    /// <summary>
    /// Abstract base for results that use this set of categories; a concrete subclass supplies the
    /// rest. ICoste and IEF31 also implement IImpacto with the same Set and Get shape but with
    /// their own category sets, so an enum value valid on one may be unknown on another.
    /// </summary>
    public abstract class ICML : IImpacto
    {
        /// <summary>
        /// The four recursos columns are independent nullable values; each stays null until Set
        /// writes it or the row loads a value.
        /// </summary>
        [Column("recursos_reserva_final")]
        public decimal? RecursosReservaFinal { get; set; }

        [Column("recursos_combustibles")]
        public decimal? RecursosCombustibles { get; set; }

        [Column("recursos_reserva_base")]
        public decimal? RecursosReservaBase { get; set; }

        [Column("recursos_reserva_economia")]
        public decimal? RecursosReservaEconomia { get; set; }

        /// <summary>
        /// IEF31 also has a uso_terreno column and enum case of the same name, so one TipoImpacto
        /// value reaches a property in either class.
        /// </summary>
        [Column("uso_terreno")]
        public decimal? UsoTerreno { get; set; }

        /// <summary>
        /// Clima is its own stored value and is not computed from Clima20, Clima500 or the 100 min
        /// and max columns; writing one leaves the others unchanged.
        /// </summary>
        [Column("clima")]
        public decimal? Clima { get; set; }

        /// <summary>
        /// The min and max variants are separate columns and separate enum cases (clima_100min,
        /// clima_100max). Nothing here keeps Clima100Min below Clima100Max; each is stored exactly
        /// as given.
        /// </summary>
        [Column("clima_100min")]
        public decimal? Clima100Min { get; set; }

        [Column("clima_100max")]
        public decimal? Clima100Max { get; set; }

        /// <summary>
        /// The numeric suffix is part of both the column name and the enum case; clima_20 and
        /// clima_500 each have a case in Set and Get.
        /// </summary>
        [Column("clima_20")]
        public decimal? Clima20 { get; set; }

        [Column("clima_500")]
        public decimal? Clima500 { get; set; }

        /// <summary>
        /// Ozono and its suffixed variants are separate columns with suffixes 5, 10, 15, 20, 25, 30
        /// and 40; a category with any other suffix has no property here, so Set ignores it and Get
        /// throws.
        /// </summary>
        [Column("ozono")]
        public decimal? Ozono { get; set; }

        [Column("ozono_5")]
        public decimal? Ozono5 { get; set; }

        [Column("ozono_10")]
        public decimal? Ozono10 { get; set; }

        [Column("ozono_15")]
        public decimal? Ozono15 { get; set; }

        [Column("ozono_20")]
        public decimal? Ozono20 { get; set; }

        [Column("ozono_25")]
        public decimal? Ozono25 { get; set; }

        [Column("ozono_30")]
        public decimal? Ozono30 { get; set; }

        [Column("ozono_40")]
        public decimal? Ozono40 { get; set; }

        /// <summary>
        /// The toxicity group covers toxicidad plus five ecotoxicidad compartments (plain, marina,
        /// sedimentos, sedimentos_mar, terrestre), and each appears once without a suffix and once
        /// each with _20, _100 and _500.
        /// </summary>
        [Column("toxicidad")]
        public decimal? Toxicidad { get; set; }

        [Column("ecotoxicidad")]
        public decimal? Ecotoxicidad { get; set; }

        [Column("ecotoxicidad_marina")]
        public decimal? EcotoxicidadMarina { get; set; }

        [Column("ecotoxicidad_sedimentos")]
        public decimal? EcotoxicidadSedimentos { get; set; }

        /// <summary>
        /// sedimentos_mar is a separate compartment from sedimentos; its enum case and column both
        /// carry the _mar part, and writing one never touches the other.
        /// </summary>
        [Column("ecotoxicidad_sedimentos_mar")]
        public decimal? EcotoxicidadSedimentosMar { get; set; }

        [Column("ecotoxicidad_terrestre")]
        public decimal? EcotoxicidadTerrestre { get; set; }

        /// <summary>
        /// The _20 block repeats the six toxicity columns above; each property matches an enum case
        /// of the same lower-case name.
        /// </summary>
        [Column("toxicidad_20")]
        public decimal? Toxicidad20 { get; set; }

        [Column("ecotoxicidad_20")]
        public decimal? Ecotoxicidad20 { get; set; }

        [Column("ecotoxicidad_marina_20")]
        public decimal? EcotoxicidadMarina20 { get; set; }

        [Column("ecotoxicidad_sedimentos_20")]
        public decimal? EcotoxicidadSedimentos20 { get; set; }

        [Column("ecotoxicidad_sedimentos_mar_20")]
        public decimal? EcotoxicidadSedimentosMar20 { get; set; }

        [Column("ecotoxicidad_terrestre_20")]
        public decimal? EcotoxicidadTerrestre20 { get; set; }

        /// <summary>
        /// The _100 block follows the same six-column pattern, with the suffix at the end of both
        /// column and enum name, for example ecotoxicidad_sedimentos_mar_100.
        /// </summary>
        [Column("toxicidad_100")]
        public decimal? Toxicidad100 { get; set; }

        [Column("ecotoxicidad_100")]
        public decimal? Ecotoxicidad100 { get; set; }

        [Column("ecotoxicidad_marina_100")]
        public decimal? EcotoxicidadMarina100 { get; set; }

        [Column("ecotoxicidad_sedimentos_100")]
        public decimal? EcotoxicidadSedimentos100 { get; set; }

        [Column("ecotoxicidad_sedimentos_mar_100")]
        public decimal? EcotoxicidadSedimentosMar100 { get; set; }

        [Column("ecotoxicidad_terrestre_100")]
        public decimal? EcotoxicidadTerrestre100 { get; set; }

        /// <summary>
        /// The _500 block completes the pattern; a new suffix would need six properties plus a case
        /// for each in both Set and Get.
        /// </summary>
        [Column("toxicidad_500")]
        public decimal? Toxicidad500 { get; set; }

        [Column("ecotoxicidad_500")]
        public decimal? Ecotoxicidad500 { get; set; }

        [Column("ecotoxicidad_marina_500")]
        public decimal? EcotoxicidadMarina500 { get; set; }

        [Column("ecotoxicidad_sedimentos_500")]
        public decimal? EcotoxicidadSedimentos500 { get; set; }

        [Column("ecotoxicidad_sedimentos_mar_500")]
        public decimal? EcotoxicidadSedimentosMar500 { get; set; }

        [Column("ecotoxicidad_terrestre_500")]
        public decimal? EcotoxicidadTerrestre500 { get; set; }

        /// <summary>
        /// Alto and bajo are lower-case in column and enum, while the enum cases for MIR, MOIR and
        /// EBIR are upper-case like the properties and the columns are lower-case
        /// (ozono_fotoquimico_mir).
        /// </summary>
        [Column("ozono_fotoquimico_alto")]
        public decimal? OzonoFotoquimicoAlto { get; set; }

        [Column("ozono_fotoquimico_bajo")]
        public decimal? OzonoFotoquimicoBajo { get; set; }

        /// <summary>
        /// The property keeps the upper-case MIR of the enum case; only the Column string is
        /// lower-case, so matching on the column name must use the lower-case form.
        /// </summary>
        [Column("ozono_fotoquimico_mir")]
        public decimal? OzonoFotoquimicoMIR { get; set; }

        [Column("ozono_fotoquimico_moir")]
        public decimal? OzonoFotoquimicoMOIR { get; set; }

        [Column("ozono_fotoquimico_ebir")]
        public decimal? OzonoFotoquimicoEBIR { get; set; }

        /// <summary>
        /// AcidificacionEuropa and Acidificacion are unrelated columns; neither is filled from the
        /// other.
        /// </summary>
        [Column("acidificacion_europa")]
        public decimal? AcidificacionEuropa { get; set; }

        [Column("acidificacion")]
        public decimal? Acidificacion { get; set; }

        /// <summary>
        /// Eutrofizacion and EutrofizacionEuropa follow the same split as the acidification pair.
        /// </summary>
        [Column("eutrofizacion")]
        public decimal? Eutrofizacion { get; set; }

        [Column("eutrofizacion_europa")]
        public decimal? EutrofizacionEuropa { get; set; }

        /// <summary>
        /// The enum case for this column is olor, spelled like the column.
        /// </summary>
        [Column("olor")]
        public decimal? Olor { get; set; }

        /// <summary>
        /// Stores d, which may be null, in the property that the category selects and returns
        /// nothing. A null d clears the stored value. Example: Set(clima_20, 1.5m) makes Clima20
        /// equal 1.5 and leaves Clima and Clima500 unchanged; calling it again with 2.0m overwrites
        /// the 1.5.
        /// </summary>
        public void Set(GEnums.TipoImpacto impacto, decimal? d)
        {
            // Each case assigns exactly one property and then breaks, so no case falls through
            // into another and a single call changes at most one column.
            switch (impacto)
            {
                // The recursos_* cases write the Recursos* properties: recursos_reserva_final writes
                // RecursosReservaFinal, recursos_combustibles writes RecursosCombustibles,
                // recursos_reserva_base writes RecursosReservaBase, and recursos_reserva_economia
                // writes RecursosReservaEconomia. Keep each pairing the same in Get.
                case GEnums.TipoImpacto.recursos_reserva_final:
                    RecursosReservaFinal = d;
                    break;
                // acidificacion and acidificacion_europa are distinct cases, each feeding only its
                // own property.
                case GEnums.TipoImpacto.acidificacion:
                    Acidificacion = d;
                    break;
                // The clima case writes only Clima; the suffixed climate columns need their own
                // enum values.
                case GEnums.TipoImpacto.clima:
                    Clima = d;
                    break;
                case GEnums.TipoImpacto.ecotoxicidad:
                    Ecotoxicidad = d;
                    break;
                case GEnums.TipoImpacto.ozono:
                    Ozono = d;
                    break;
                case GEnums.TipoImpacto.uso_terreno:
                    UsoTerreno = d;
                    break;
                case GEnums.TipoImpacto.acidificacion_europa:
                    AcidificacionEuropa = d;
                    break;
                // The enum uses lower-case "max" and "min" (clima_100max), while the properties use
                // "Max" and "Min".
                case GEnums.TipoImpacto.clima_100max:
                    Clima100Max = d;
                    break;
                case GEnums.TipoImpacto.clima_100min:
                    Clima100Min = d;
                    break;
                case GEnums.TipoImpacto.clima_20:
                    Clima20 = d;
                    break;
                case GEnums.TipoImpacto.clima_500:
                    Clima500 = d;
                    break;
                // ecotoxicidad_20, _100 and _500 write the plain ecotoxicidad compartment; the
                // marina, sedimentos and terrestre variants follow as their own groups of four.
                case GEnums.TipoImpacto.ecotoxicidad_20:
                    Ecotoxicidad20 = d;
                    break;
                case GEnums.TipoImpacto.ecotoxicidad_100:
                    Ecotoxicidad100 = d;
                    break;
                case GEnums.TipoImpacto.ecotoxicidad_500:
                    Ecotoxicidad500 = d;
                    break;
                case GEnums.TipoImpacto.ecotoxicidad_marina:
                    EcotoxicidadMarina = d;
                    break;
                case GEnums.TipoImpacto.ecotoxicidad_marina_20:
                    EcotoxicidadMarina20 = d;
                    break;
                case GEnums.TipoImpacto.ecotoxicidad_marina_100:
                    EcotoxicidadMarina100 = d;
                    break;
                case GEnums.TipoImpacto.ecotoxicidad_marina_500:
                    EcotoxicidadMarina500 = d;
                    break;
                // ecotoxicidad_sedimentos and ecotoxicidad_sedimentos_mar are separate enum
                // values, so a value meant for the marine sediment column must use the _mar case
                // to land there.
                case GEnums.TipoImpacto.ecotoxicidad_sedimentos:
                    EcotoxicidadSedimentos = d;
                    break;
                case GEnums.TipoImpacto.ecotoxicidad_sedimentos_20:
                    EcotoxicidadSedimentos20 = d;
                    break;
                case GEnums.TipoImpacto.ecotoxicidad_sedimentos_100:
                    EcotoxicidadSedimentos100 = d;
                    break;
                case GEnums.TipoImpacto.ecotoxicidad_sedimentos_500:
                    EcotoxicidadSedimentos500 = d;
                    break;
                case GEnums.TipoImpacto.ecotoxicidad_sedimentos_mar:
                    EcotoxicidadSedimentosMar = d;
                    break;
                case GEnums.TipoImpacto.ecotoxicidad_sedimentos_mar_20:
                    EcotoxicidadSedimentosMar20 = d;
                    break;
                case GEnums.TipoImpacto.ecotoxicidad_sedimentos_mar_100:
                    EcotoxicidadSedimentosMar100 = d;
                    break;
                case GEnums.TipoImpacto.ecotoxicidad_sedimentos_mar_500:
                    EcotoxicidadSedimentosMar500 = d;
                    break;
                case GEnums.TipoImpacto.ecotoxicidad_terrestre:
                    EcotoxicidadTerrestre = d;
                    break;
                case GEnums.TipoImpacto.ecotoxicidad_terrestre_20:
                    EcotoxicidadTerrestre20 = d;
                    break;
                case GEnums.TipoImpacto.ecotoxicidad_terrestre_100:
                    EcotoxicidadTerrestre100 = d;
                    break;
                case GEnums.TipoImpacto.ecotoxicidad_terrestre_500:
                    EcotoxicidadTerrestre500 = d;
                    break;
                case GEnums.TipoImpacto.eutrofizacion:
                    Eutrofizacion = d;
                    break;
                case GEnums.TipoImpacto.eutrofizacion_europa:
                    EutrofizacionEuropa = d;
                    break;
                // Each ozono suffix case writes the property with the same number; ozono_40
                // follows ozono_30 directly because those are the suffixes that exist here.
                case GEnums.TipoImpacto.ozono_5:
                    Ozono5 = d;
                    break;
                case GEnums.TipoImpacto.ozono_10:
                    Ozono10 = d;
                    break;
                case GEnums.TipoImpacto.ozono_15:
                    Ozono15 = d;
                    break;
                case GEnums.TipoImpacto.ozono_20:
                    Ozono20 = d;
                    break;
                case GEnums.TipoImpacto.ozono_25:
                    Ozono25 = d;
                    break;
                case GEnums.TipoImpacto.ozono_30:
                    Ozono30 = d;
                    break;
                case GEnums.TipoImpacto.ozono_40:
                    Ozono40 = d;
                    break;
                case GEnums.TipoImpacto.ozono_fotoquimico_alto:
                    OzonoFotoquimicoAlto = d;
                    break;
                case GEnums.TipoImpacto.ozono_fotoquimico_bajo:
                    OzonoFotoquimicoBajo = d;
                    break;
                // These three case labels use the upper-case enum names ozono_fotoquimico_MIR,
                // _MOIR and _EBIR; the lower-case forms appear only in the Column strings.
                case GEnums.TipoImpacto.ozono_fotoquimico_MIR:
                    OzonoFotoquimicoMIR = d;
                    break;
                case GEnums.TipoImpacto.ozono_fotoquimico_MOIR:
                    OzonoFotoquimicoMOIR = d;
                    break;
                case GEnums.TipoImpacto.ozono_fotoquimico_EBIR:
                    OzonoFotoquimicoEBIR = d;
                    break;
                // toxicidad and its three suffixed forms write four separate properties; the
                // ecotoxicidad cases above do not touch them.
                case GEnums.TipoImpacto.toxicidad:
                    Toxicidad = d;
                    break;
                case GEnums.TipoImpacto.toxicidad_20:
                    Toxicidad20 = d;
                    break;
                case GEnums.TipoImpacto.toxicidad_100:
                    Toxicidad100 = d;
                    break;
                case GEnums.TipoImpacto.toxicidad_500:
                    Toxicidad500 = d;
                    break;
                // Case order in a C# switch does not affect matching, so these cases take effect
                // the same as if they sat next to recursos_reserva_final.
                case GEnums.TipoImpacto.recursos_combustibles:
                    RecursosCombustibles = d;
                    break;
                case GEnums.TipoImpacto.recursos_reserva_base:
                    RecursosReservaBase = d;
                    break;
                case GEnums.TipoImpacto.recursos_reserva_economia:
                    RecursosReservaEconomia = d;
                    break;
                case GEnums.TipoImpacto.olor:
                    Olor = d;
                    break;
                // Examples of values dropped here: coste, which ICoste handles, and IEF31
                // categories such as particulas or clima_bio. The call returns normally and no
                // property changes.
                default: // Cualquier cosa que no aplique a fase IAO que lo ignore
                    break;

            }
        }


        /// <summary>
        /// Returns the stored value for the category, or null if it was never set, was set to null
        /// or loaded as null; a caller cannot tell these cases apart from the return value.
        /// </summary>
        public decimal? Get(GEnums.TipoImpacto impacto)
        {
            // The case list mirrors Set one for one; adding a category means a property, a case
            // here and a case in Set, or a written value cannot be read back.
            switch (impacto)
            {
                case GEnums.TipoImpacto.recursos_reserva_final:
                    return RecursosReservaFinal;
                case GEnums.TipoImpacto.acidificacion:
                    return Acidificacion;
                case GEnums.TipoImpacto.clima:
                    return Clima;
                case GEnums.TipoImpacto.ecotoxicidad:
                    return Ecotoxicidad;
                case GEnums.TipoImpacto.ozono:
                    return Ozono;
                case GEnums.TipoImpacto.uso_terreno:
                    return UsoTerreno;
                case GEnums.TipoImpacto.acidificacion_europa:
                    return AcidificacionEuropa;
                case GEnums.TipoImpacto.clima_100max:
                    return Clima100Max;
                case GEnums.TipoImpacto.clima_100min:
                    return Clima100Min;
                case GEnums.TipoImpacto.clima_20:
                    return Clima20;
                case GEnums.TipoImpacto.clima_500:
                    return Clima500;
                case GEnums.TipoImpacto.ecotoxicidad_20:
                    return Ecotoxicidad20;
                case GEnums.TipoImpacto.ecotoxicidad_100:
                    return Ecotoxicidad100;
                case GEnums.TipoImpacto.ecotoxicidad_500:
                    return Ecotoxicidad500;
                case GEnums.TipoImpacto.ecotoxicidad_marina:
                    return EcotoxicidadMarina;
                case GEnums.TipoImpacto.ecotoxicidad_marina_20:
                    return EcotoxicidadMarina20;
                case GEnums.TipoImpacto.ecotoxicidad_marina_100:
                    return EcotoxicidadMarina100;
                case GEnums.TipoImpacto.ecotoxicidad_marina_500:
                    return EcotoxicidadMarina500;
                case GEnums.TipoImpacto.ecotoxicidad_sedimentos:
                    return EcotoxicidadSedimentos;
                case GEnums.TipoImpacto.ecotoxicidad_sedimentos_20:
                    return EcotoxicidadSedimentos20;
                case GEnums.TipoImpacto.ecotoxicidad_sedimentos_100:
                    return EcotoxicidadSedimentos100;
                case GEnums.TipoImpacto.ecotoxicidad_sedimentos_500:
                    return EcotoxicidadSedimentos500;
                case GEnums.TipoImpacto.ecotoxicidad_sedimentos_mar:
                    return EcotoxicidadSedimentosMar;
                case GEnums.TipoImpacto.ecotoxicidad_sedimentos_mar_20:
                    return EcotoxicidadSedimentosMar20;
                case GEnums.TipoImpacto.ecotoxicidad_sedimentos_mar_100:
                    return EcotoxicidadSedimentosMar100;
                case GEnums.TipoImpacto.ecotoxicidad_sedimentos_mar_500:
                    return EcotoxicidadSedimentosMar500;
                case GEnums.TipoImpacto.ecotoxicidad_terrestre:
                    return EcotoxicidadTerrestre;
                case GEnums.TipoImpacto.ecotoxicidad_terrestre_20:
                    return EcotoxicidadTerrestre20;
                case GEnums.TipoImpacto.ecotoxicidad_terrestre_100:
                    return EcotoxicidadTerrestre100;
                case GEnums.TipoImpacto.ecotoxicidad_terrestre_500:
                    return EcotoxicidadTerrestre500;
                case GEnums.TipoImpacto.eutrofizacion:
                    return Eutrofizacion;
                case GEnums.TipoImpacto.eutrofizacion_europa:
                    return EutrofizacionEuropa;
                case GEnums.TipoImpacto.ozono_5:
                    return Ozono5;
                case GEnums.TipoImpacto.ozono_10:
                    return Ozono10;
                case GEnums.TipoImpacto.ozono_15:
                    return Ozono15;
                case GEnums.TipoImpacto.ozono_20:
                    return Ozono20;
                case GEnums.TipoImpacto.ozono_25:
                    return Ozono25;
                case GEnums.TipoImpacto.ozono_30:
                    return Ozono30;
                case GEnums.TipoImpacto.ozono_40:
                    return Ozono40;
                case GEnums.TipoImpacto.ozono_fotoquimico_alto:
                    return OzonoFotoquimicoAlto;
                case GEnums.TipoImpacto.ozono_fotoquimico_bajo:
                    return OzonoFotoquimicoBajo;
                case GEnums.TipoImpacto.ozono_fotoquimico_MIR:
                    return OzonoFotoquimicoMIR;
                case GEnums.TipoImpacto.ozono_fotoquimico_MOIR:
                    return OzonoFotoquimicoMOIR;
                case GEnums.TipoImpacto.ozono_fotoquimico_EBIR:
                    return OzonoFotoquimicoEBIR;
                case GEnums.TipoImpacto.toxicidad:
                    return Toxicidad;
                case GEnums.TipoImpacto.toxicidad_20:
                    return Toxicidad20;
                case GEnums.TipoImpacto.toxicidad_100:
                    return Toxicidad100;
                case GEnums.TipoImpacto.toxicidad_500:
                    return Toxicidad500;
                case GEnums.TipoImpacto.recursos_combustibles:
                    return RecursosCombustibles;
                case GEnums.TipoImpacto.recursos_reserva_base:
                    return RecursosReservaBase;
                case GEnums.TipoImpacto.recursos_reserva_economia:
                    return RecursosReservaEconomia;
                case GEnums.TipoImpacto.olor:
                    return Olor;
                // Unlike Set, an unknown category fails here. Example: Set(coste, 5m) silently
                // does nothing on this class, but Get(coste) throws, so callers must only read
                // categories this class lists.
                default:
                    throw new System.NotImplementedException();
            }
        }
    }
}
