using System.ComponentModel.DataAnnotations.Schema;

namespace DataSetsBase.Comunes.Metodos
{
    /// <summary>
    /// Abstract base for results of the multi-category method. It holds one nullable decimal per
    /// impact category, and Set and Get translate a GEnums.TipoImpacto value into the matching
    /// property. A null property means no value was stored for that category. Any new category
    /// needs a property with its Column attribute plus a case in both Set and Get. If a case is
    /// missing from Set, writes are silently dropped. If it is missing from Get, reads throw.
    /// </summary>
    public abstract class ICML : IImpacto
    {
        /// <summary>
        /// The Column strings are the database column names that Entity Framework Core maps to. A
        /// property can be renamed in C# without touching the schema, but changing a string here
        /// changes which column is read and written.
        /// </summary>
        [Column("recursos_reserva_final")]
        public decimal? RecursosReservaFinal { get; set; }

        [Column("recursos_combustibles")]
        public decimal? RecursosCombustibles { get; set; }

        [Column("recursos_reserva_base")]
        public decimal? RecursosReservaBase { get; set; }

        [Column("recursos_reserva_economia")]
        public decimal? RecursosReservaEconomia { get; set; }

        [Column("uso_terreno")]
        public decimal? UsoTerreno { get; set; }

        [Column("clima")]
        public decimal? Clima { get; set; }

        /// <summary>
        /// The min and max variants are separate columns and separate enum cases (Clima100min,
        /// Clima100max). Nothing here keeps Clima100Min below Clima100Max; each is stored exactly
        /// as given.
        /// </summary>
        [Column("clima_100min")]
        public decimal? Clima100Min { get; set; }

        [Column("clima_100max")]
        public decimal? Clima100Max { get; set; }

        [Column("clima_20")]
        public decimal? Clima20 { get; set; }

        [Column("clima_500")]
        public decimal? Clima500 { get; set; }

        [Column("ozono")]
        public decimal? Ozono { get; set; }

        /// <summary>
        /// The Ozono5 to Ozono40 columns are independent values. Ozono35 has no column and no enum
        /// case here, so the steps are not evenly spaced.
        /// </summary>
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

        [Column("toxicidad")]
        public decimal? Toxicidad { get; set; }

        [Column("ecotoxicidad")]
        public decimal? Ecotoxicidad { get; set; }

        [Column("ecotoxicidad_marina")]
        public decimal? EcotoxicidadMarina { get; set; }

        [Column("ecotoxicidad_sedimentos")]
        public decimal? EcotoxicidadSedimentos { get; set; }

        [Column("ecotoxicidad_sedimentos_mar")]
        public decimal? EcotoxicidadSedimentosMar { get; set; }

        [Column("ecotoxicidad_terrestre")]
        public decimal? EcotoxicidadTerrestre { get; set; }

        /// <summary>
        /// Each toxicity family has a plain column plus _20, _100 and _500 variants. Set and Get
        /// handle all four of a family the same way, so a new variant of one family needs its own
        /// property and its own cases in both methods.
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

        [Column("ozono_fotoquimico_alto")]
        public decimal? OzonoFotoquimicoAlto { get; set; }

        [Column("ozono_fotoquimico_bajo")]
        public decimal? OzonoFotoquimicoBajo { get; set; }

        /// <summary>
        /// The MIR, MOIR and EBIR suffixes are kept exactly as written in both the property and the
        /// enum case names.
        /// </summary>
        [Column("ozono_fotoquimico_mir")]
        public decimal? OzonoFotoquimicoMIR { get; set; }

        [Column("ozono_fotoquimico_moir")]
        public decimal? OzonoFotoquimicoMOIR { get; set; }

        [Column("ozono_fotoquimico_ebir")]
        public decimal? OzonoFotoquimicoEBIR { get; set; }

        [Column("acidificacion_europa")]
        public decimal? AcidificacionEuropa { get; set; }

        [Column("acidificacion")]
        public decimal? Acidificacion { get; set; }

        [Column("eutrofizacion")]
        public decimal? Eutrofizacion { get; set; }

        [Column("eutrofizacion_europa")]
        public decimal? EutrofizacionEuropa { get; set; }

        /// <summary>
        /// The enum case for this column is OlorDomestico, not Olor. Searching for "Olor" in the
        /// enum will not find it.
        /// </summary>
        [Column("olor")]
        public decimal? Olor { get; set; }

        /// <summary>
        /// Stores d under the property that matches impacto. A null d clears that category. An
        /// impacto this method does not know is ignored without error, so a result meant for
        /// another method can be passed in safely. The same impacto later given to Get will throw,
        /// not return null.
        /// </summary>
        public void Set(GEnums.TipoImpacto impacto, decimal? d)
        {
            switch (impacto)
            {
                // Several enum names differ from their property names: ReservaFinal writes
                // RecursosReservaFinal, ReservaRecursosCombustibles writes RecursosCombustibles,
                // ReservaBaseRecursos writes RecursosReservaBase, and ReservaEconomiaFinal writes
                // RecursosReservaEconomia. Keep each pairing the same in Get.
                case GEnums.TipoImpacto.ReservaFinal:
                    RecursosReservaFinal = d;
                    break;
                case GEnums.TipoImpacto.Acidificacion:
                    Acidificacion = d;
                    break;
                case GEnums.TipoImpacto.Clima:
                    Clima = d;
                    break;
                case GEnums.TipoImpacto.Ecotoxicidad:
                    Ecotoxicidad = d;
                    break;
                case GEnums.TipoImpacto.Ozono:
                    Ozono = d;
                    break;
                case GEnums.TipoImpacto.UsoTerreno:
                    UsoTerreno = d;
                    break;
                case GEnums.TipoImpacto.AcidificacionEuropa:
                    AcidificacionEuropa = d;
                    break;
                // The enum uses lower-case "max" and "min" (Clima100max), while the properties use
                // "Max" and "Min".
                case GEnums.TipoImpacto.Clima100max:
                    Clima100Max = d;
                    break;
                case GEnums.TipoImpacto.Clima100min:
                    Clima100Min = d;
                    break;
                case GEnums.TipoImpacto.Clima20:
                    Clima20 = d;
                    break;
                case GEnums.TipoImpacto.Clima500:
                    Clima500 = d;
                    break;
                case GEnums.TipoImpacto.Ecotoxicidad20:
                    Ecotoxicidad20 = d;
                    break;
                case GEnums.TipoImpacto.Ecotoxicidad100:
                    Ecotoxicidad100 = d;
                    break;
                case GEnums.TipoImpacto.Ecotoxicidad500:
                    Ecotoxicidad500 = d;
                    break;
                case GEnums.TipoImpacto.EcotoxicidadMarina:
                    EcotoxicidadMarina = d;
                    break;
                case GEnums.TipoImpacto.EcotoxicidadMarina20:
                    EcotoxicidadMarina20 = d;
                    break;
                case GEnums.TipoImpacto.EcotoxicidadMarina100:
                    EcotoxicidadMarina100 = d;
                    break;
                case GEnums.TipoImpacto.EcotoxicidadMarina500:
                    EcotoxicidadMarina500 = d;
                    break;
                case GEnums.TipoImpacto.EcotoxicidadSedimentos:
                    EcotoxicidadSedimentos = d;
                    break;
                case GEnums.TipoImpacto.EcotoxicidadSedimentos20:
                    EcotoxicidadSedimentos20 = d;
                    break;
                case GEnums.TipoImpacto.EcotoxicidadSedimentos100:
                    EcotoxicidadSedimentos100 = d;
                    break;
                case GEnums.TipoImpacto.EcotoxicidadSedimentos500:
                    EcotoxicidadSedimentos500 = d;
                    break;
                case GEnums.TipoImpacto.EcotoxicidadSedimentosMar:
                    EcotoxicidadSedimentosMar = d;
                    break;
                case GEnums.TipoImpacto.EcotoxicidadSedimentosMar20:
                    EcotoxicidadSedimentosMar20 = d;
                    break;
                case GEnums.TipoImpacto.EcotoxicidadSedimentosMar100:
                    EcotoxicidadSedimentosMar100 = d;
                    break;
                case GEnums.TipoImpacto.EcotoxicidadSedimentosMar500:
                    EcotoxicidadSedimentosMar500 = d;
                    break;
                case GEnums.TipoImpacto.EcotoxicidadTerrestre:
                    EcotoxicidadTerrestre = d;
                    break;
                case GEnums.TipoImpacto.EcotoxicidadTerrestre20:
                    EcotoxicidadTerrestre20 = d;
                    break;
                case GEnums.TipoImpacto.EcotoxicidadTerrestre100:
                    EcotoxicidadTerrestre100 = d;
                    break;
                case GEnums.TipoImpacto.EcotoxicidadTerrestre500:
                    EcotoxicidadTerrestre500 = d;
                    break;
                case GEnums.TipoImpacto.Eutrofizacion:
                    Eutrofizacion = d;
                    break;
                case GEnums.TipoImpacto.EutrofizacionEuropa:
                    EutrofizacionEuropa = d;
                    break;
                case GEnums.TipoImpacto.Ozono5:
                    Ozono5 = d;
                    break;
                case GEnums.TipoImpacto.Ozono10:
                    Ozono10 = d;
                    break;
                case GEnums.TipoImpacto.Ozono15:
                    Ozono15 = d;
                    break;
                case GEnums.TipoImpacto.Ozono20:
                    Ozono20 = d;
                    break;
                case GEnums.TipoImpacto.Ozono25:
                    Ozono25 = d;
                    break;
                case GEnums.TipoImpacto.Ozono30:
                    Ozono30 = d;
                    break;
                case GEnums.TipoImpacto.Ozono40:
                    Ozono40 = d;
                    break;
                case GEnums.TipoImpacto.OzonoFotoquimicoAlto:
                    OzonoFotoquimicoAlto = d;
                    break;
                case GEnums.TipoImpacto.OzonoFotoquimicoBajo:
                    OzonoFotoquimicoBajo = d;
                    break;
                case GEnums.TipoImpacto.OzonoFotoquimicoMIR:
                    OzonoFotoquimicoMIR = d;
                    break;
                case GEnums.TipoImpacto.OzonoFotoquimicoMOIR:
                    OzonoFotoquimicoMOIR = d;
                    break;
                case GEnums.TipoImpacto.OzonoFotoquimicoEBIR:
                    OzonoFotoquimicoEBIR = d;
                    break;
                case GEnums.TipoImpacto.Toxicidad:
                    Toxicidad = d;
                    break;
                case GEnums.TipoImpacto.Toxicidad20:
                    Toxicidad20 = d;
                    break;
                case GEnums.TipoImpacto.Toxicidad100:
                    Toxicidad100 = d;
                    break;
                case GEnums.TipoImpacto.Toxicidad500:
                    Toxicidad500 = d;
                    break;
                case GEnums.TipoImpacto.ReservaRecursosCombustibles:
                    RecursosCombustibles = d;
                    break;
                case GEnums.TipoImpacto.ReservaBaseRecursos:
                    RecursosReservaBase = d;
                    break;
                case GEnums.TipoImpacto.ReservaEconomiaFinal:
                    RecursosReservaEconomia = d;
                    break;
                case GEnums.TipoImpacto.OlorDomestico:
                    Olor = d;
                    break;
                // This silent default is what lets one loop over every TipoImpacto call Set on
                // records of any method. Replacing it with a throw would break callers that pass
                // categories belonging to another method.
                default: // Cualquier cosa que no aplique a fase IAO que lo ignore
                    break;

            }
        }


        /// <summary>
        /// Returns the stored value for impacto, or null if none was stored. An impacto with no
        /// case here throws NotImplementedException instead of returning null. Before calling this
        /// with categories from another method, check that the category is one of the cases below.
        /// </summary>
        public decimal? Get(GEnums.TipoImpacto impacto)
        {
            switch (impacto)
            {
                // The case list must stay in step with Set. A category that Set accepts but Get
                // lacks can be written and then never read back.
                case GEnums.TipoImpacto.ReservaFinal:
                    return RecursosReservaFinal;
                case GEnums.TipoImpacto.Acidificacion:
                    return Acidificacion;
                case GEnums.TipoImpacto.Clima:
                    return Clima;
                case GEnums.TipoImpacto.Ecotoxicidad:
                    return Ecotoxicidad;
                case GEnums.TipoImpacto.Ozono:
                    return Ozono;
                case GEnums.TipoImpacto.UsoTerreno:
                    return UsoTerreno;
                case GEnums.TipoImpacto.AcidificacionEuropa:
                    return AcidificacionEuropa;
                case GEnums.TipoImpacto.Clima100max:
                    return Clima100Max;
                case GEnums.TipoImpacto.Clima100min:
                    return Clima100Min;
                case GEnums.TipoImpacto.Clima20:
                    return Clima20;
                case GEnums.TipoImpacto.Clima500:
                    return Clima500;
                case GEnums.TipoImpacto.Ecotoxicidad20:
                    return Ecotoxicidad20;
                case GEnums.TipoImpacto.Ecotoxicidad100:
                    return Ecotoxicidad100;
                case GEnums.TipoImpacto.Ecotoxicidad500:
                    return Ecotoxicidad500;
                case GEnums.TipoImpacto.EcotoxicidadMarina:
                    return EcotoxicidadMarina;
                case GEnums.TipoImpacto.EcotoxicidadMarina20:
                    return EcotoxicidadMarina20;
                case GEnums.TipoImpacto.EcotoxicidadMarina100:
                    return EcotoxicidadMarina100;
                case GEnums.TipoImpacto.EcotoxicidadMarina500:
                    return EcotoxicidadMarina500;
                case GEnums.TipoImpacto.EcotoxicidadSedimentos:
                    return EcotoxicidadSedimentos;
                case GEnums.TipoImpacto.EcotoxicidadSedimentos20:
                    return EcotoxicidadSedimentos20;
                case GEnums.TipoImpacto.EcotoxicidadSedimentos100:
                    return EcotoxicidadSedimentos100;
                case GEnums.TipoImpacto.EcotoxicidadSedimentos500:
                    return EcotoxicidadSedimentos500;
                case GEnums.TipoImpacto.EcotoxicidadSedimentosMar:
                    return EcotoxicidadSedimentosMar;
                case GEnums.TipoImpacto.EcotoxicidadSedimentosMar20:
                    return EcotoxicidadSedimentosMar20;
                case GEnums.TipoImpacto.EcotoxicidadSedimentosMar100:
                    return EcotoxicidadSedimentosMar100;
                case GEnums.TipoImpacto.EcotoxicidadSedimentosMar500:
                    return EcotoxicidadSedimentosMar500;
                case GEnums.TipoImpacto.EcotoxicidadTerrestre:
                    return EcotoxicidadTerrestre;
                case GEnums.TipoImpacto.EcotoxicidadTerrestre20:
                    return EcotoxicidadTerrestre20;
                case GEnums.TipoImpacto.EcotoxicidadTerrestre100:
                    return EcotoxicidadTerrestre100;
                case GEnums.TipoImpacto.EcotoxicidadTerrestre500:
                    return EcotoxicidadTerrestre500;
                case GEnums.TipoImpacto.Eutrofizacion:
                    return Eutrofizacion;
                case GEnums.TipoImpacto.EutrofizacionEuropa:
                    return EutrofizacionEuropa;
                case GEnums.TipoImpacto.Ozono5:
                    return Ozono5;
                case GEnums.TipoImpacto.Ozono10:
                    return Ozono10;
                case GEnums.TipoImpacto.Ozono15:
                    return Ozono15;
                case GEnums.TipoImpacto.Ozono20:
                    return Ozono20;
                case GEnums.TipoImpacto.Ozono25:
                    return Ozono25;
                case GEnums.TipoImpacto.Ozono30:
                    return Ozono30;
                case GEnums.TipoImpacto.Ozono40:
                    return Ozono40;
                case GEnums.TipoImpacto.OzonoFotoquimicoAlto:
                    return OzonoFotoquimicoAlto;
                case GEnums.TipoImpacto.OzonoFotoquimicoBajo:
                    return OzonoFotoquimicoBajo;
                case GEnums.TipoImpacto.OzonoFotoquimicoMIR:
                    return OzonoFotoquimicoMIR;
                case GEnums.TipoImpacto.OzonoFotoquimicoMOIR:
                    return OzonoFotoquimicoMOIR;
                case GEnums.TipoImpacto.OzonoFotoquimicoEBIR:
                    return OzonoFotoquimicoEBIR;
                case GEnums.TipoImpacto.Toxicidad:
                    return Toxicidad;
                case GEnums.TipoImpacto.Toxicidad20:
                    return Toxicidad20;
                case GEnums.TipoImpacto.Toxicidad100:
                    return Toxicidad100;
                case GEnums.TipoImpacto.Toxicidad500:
                    return Toxicidad500;
                case GEnums.TipoImpacto.ReservaRecursosCombustibles:
                    return RecursosCombustibles;
                case GEnums.TipoImpacto.ReservaBaseRecursos:
                    return RecursosReservaBase;
                case GEnums.TipoImpacto.ReservaEconomiaFinal:
                    return RecursosReservaEconomia;
                case GEnums.TipoImpacto.OlorDomestico:
                    return Olor;
                // Unlike Set, an unknown category is an error here. Callers rely on this to tell
                // "not measured" (null) apart from "not part of this method" (exception).
                default:
                    throw new System.NotImplementedException();
            }
        }
    }
}
