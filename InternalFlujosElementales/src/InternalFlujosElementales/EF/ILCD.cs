/*
 * Maps the ILCD table to an entity with a non-generated uint key, a navigation to its flow and
 * twenty-eight nullable decimal factor columns. These are the twenty-five column names of EF31
 * plus three _metal variants: one for ecotoxicity, one for cancer toxicity and one for non-cancer
 * toxicity.
 */
namespace InternalFlujosElementales.EF
{
    /// <summary>
    /// Factors of one method, one row per elemental flow: Id is also the key of the flow.
    /// Each column is named after the impact it holds (TipoImpacto name), which is how
    /// IFactores finds it.
    /// </summary>
    [Table("ILCD")]
    public class ILCD
    {
        /// <summary>
        /// EF Core will not generate Id, so inserting a new row needs the id set beforehand.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column("id")]
        [Required]
        public uint Id { get; set; }

        /// <summary>
        /// A virtual navigation that is lazy-loadable only when proxies are enabled; otherwise it
        /// has to be loaded explicitly, for example with Include.
        /// </summary>
        public virtual FlujosElementalesDS.Compuesto NavFlujo { get; set; }

        [Column("acidificacion")] public decimal? Acidificacion { get; set; }
        [Column("clima")] public decimal? Clima { get; set; }
        [Column("clima_bio")] public decimal? ClimaBio { get; set; }
        [Column("clima_terreno")] public decimal? ClimaTerreno { get; set; }
        [Column("clima_fosil")] public decimal? ClimaFosil { get; set; }
        [Column("ecotoxicidad")] public decimal? Ecotoxicidad { get; set; }
        [Column("ecotoxicidad_org")] public decimal? EcotoxicidadOrg { get; set; }
        [Column("ecotoxicidad_inorg")] public decimal? EcotoxicidadInorg { get; set; }
        /// <summary>
        /// Each _metal column sits beside its org and inorg columns as a separate value, and this
        /// entity does not sum them.
        /// </summary>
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
        /// The ncancer columns map to NoCancer property names, so queries must use the NoCancer
        /// spelling while the database keeps ncancer.
        /// </summary>
        [Column("toxicidad_ncancer")] public decimal? ToxicidadNoCancer { get; set; }
        [Column("toxicidad_ncancer_org")] public decimal? ToxicidadNoCancerOrg { get; set; }
        [Column("toxicidad_ncancer_inorg")] public decimal? ToxicidadNoCancerInorg { get; set; }
        [Column("toxicidad_ncancer_metal")] public decimal? ToxicidadNoCancerMetal { get; set; }
        [Column("uso_terreno")] public decimal? UsoTerreno { get; set; }
        [Column("recursos_agua")] public decimal? RecursosAgua { get; set; }
        [Column("recursos_combustibles")] public decimal? RecursosCombustibles { get; set; }
        /// <summary>
        /// recursos_reserva_final is the last mapped column. Any unmapped columns in the table are
        /// not selected.
        /// </summary>
        [Column("recursos_reserva_final")] public decimal? RecursosReservaFinal { get; set; }
    }
}
