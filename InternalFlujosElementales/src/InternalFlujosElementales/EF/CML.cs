/*
 * Maps the CML factor table to an entity with a uint key, a navigation to its flow, and one
 * nullable decimal property per factor column. Each Column attribute ties a property to a
 * snake_case database column. It is that string, not the C# property name, that decides which
 * column EF Core reads. Changing a Column string therefore points the property at a different
 * column. Because every factor is nullable, a NULL cell loads as null instead of failing, so a
 * caller can tell a missing value apart from a stored zero.
 */
namespace InternalFlujosElementales.EF
{
    /// <summary>
    /// Factors of one method, one row per elemental flow: Id is also the key of the flow.
    /// Each column is named after the impact it holds (TipoImpacto name), which is how
    /// IFactores finds it.
    /// </summary>
    [Table("CML")]
    public class CML
    {
        /// <summary>
        /// With DatabaseGeneratedOption.None, EF Core never asks the database to produce Id. The
        /// value has to come from the row or from the code that creates the entity.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column("id")]
        [Required]
        public uint Id { get; set; }

        /// <summary>
        /// Being virtual lets EF Core lazy-loading proxies override this navigation when they are
        /// enabled. Without them, it is filled only when the query loads it, for example through
        /// Include.
        /// </summary>
        public virtual FlujosElementalesDS.Compuesto NavFlujo { get; set; }

        /// <summary>
        /// Every factor property is decimal?, so each caller decides how to treat a null, for
        /// instance as zero or as missing.
        /// </summary>
        [Column("recursos_reserva_final")] public decimal? RecursosReservaFinal { get; set; }
        [Column("recursos_combustibles")] public decimal? RecursosCombustibles { get; set; }
        [Column("recursos_reserva_base")] public decimal? RecursosReservaBase { get; set; }
        [Column("recursos_reserva_economia")] public decimal? RecursosReservaEconomia { get; set; }
        [Column("uso_terreno")] public decimal? UsoTerreno { get; set; }
        /// <summary>
        /// clima and each of its suffixed variants below are separate stored columns. Nothing in
        /// this entity derives one from another.
        /// </summary>
        [Column("clima")] public decimal? Clima { get; set; }
        [Column("clima_100min")] public decimal? Clima100Min { get; set; }
        [Column("clima_100max")] public decimal? Clima100Max { get; set; }
        [Column("clima_20")] public decimal? Clima20 { get; set; }
        [Column("clima_500")] public decimal? Clima500 { get; set; }
        /// <summary>
        /// ozono and ozono_5 through ozono_40 are likewise independent columns, each read exactly
        /// as stored.
        /// </summary>
        [Column("ozono")] public decimal? Ozono { get; set; }
        [Column("ozono_5")] public decimal? Ozono5 { get; set; }
        [Column("ozono_10")] public decimal? Ozono10 { get; set; }
        [Column("ozono_15")] public decimal? Ozono15 { get; set; }
        [Column("ozono_20")] public decimal? Ozono20 { get; set; }
        [Column("ozono_25")] public decimal? Ozono25 { get; set; }
        [Column("ozono_30")] public decimal? Ozono30 { get; set; }
        [Column("ozono_40")] public decimal? Ozono40 { get; set; }
        /// <summary>
        /// The toxicity block has six kinds: toxicidad, ecotoxicidad, marina, sedimentos,
        /// sedimentos_mar and terrestre. Each kind appears unsuffixed and again with _20, _100 and
        /// _500, giving 24 columns in all.
        /// </summary>
        [Column("toxicidad")] public decimal? Toxicidad { get; set; }
        [Column("ecotoxicidad")] public decimal? Ecotoxicidad { get; set; }
        [Column("ecotoxicidad_marina")] public decimal? EcotoxicidadMarina { get; set; }
        [Column("ecotoxicidad_sedimentos")] public decimal? EcotoxicidadSedimentos { get; set; }
        [Column("ecotoxicidad_sedimentos_mar")] public decimal? EcotoxicidadSedimentosMar { get; set; }
        [Column("ecotoxicidad_terrestre")] public decimal? EcotoxicidadTerrestre { get; set; }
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
        /// The photochemical ozone columns keep their upper-case suffixes in the Column strings,
        /// exactly as written there.
        /// </summary>
        [Column("ozono_fotoquimico_alto")] public decimal? OzonoFotoquimicoAlto { get; set; }
        [Column("ozono_fotoquimico_bajo")] public decimal? OzonoFotoquimicoBajo { get; set; }
        [Column("ozono_fotoquimico_MIR")] public decimal? OzonoFotoquimicoMIR { get; set; }
        [Column("ozono_fotoquimico_MOIR")] public decimal? OzonoFotoquimicoMOIR { get; set; }
        [Column("ozono_fotoquimico_EBIR")] public decimal? OzonoFotoquimicoEBIR { get; set; }
        [Column("acidificacion_europa")] public decimal? AcidificacionEuropa { get; set; }
        [Column("acidificacion")] public decimal? Acidificacion { get; set; }
        [Column("eutrofizacion")] public decimal? Eutrofizacion { get; set; }
        [Column("eutrofizacion_europa")] public decimal? EutrofizacionEuropa { get; set; }
        /// <summary>
        /// olor is the last mapped column. Any other column in the CML table is left out of EF
        /// Core's queries for this entity.
        /// </summary>
        [Column("olor")] public decimal? Olor { get; set; }
    }
}
