/*
 * Maps the RECIPE_EP_S table to an Entity Framework entity. Each row pairs a flow id with one
 * nullable decimal per impact column, each bound by its Column attribute, plus a navigation to the
 * FlujosElementalesDS flow.
 */
namespace InternalFlujosElementales.EF
{
    /// <summary>
    /// Factors of one method, one row per elemental flow: Id is also the key of the flow.
    /// Each column is named after the impact it holds (TipoImpacto name), which is how
    /// IFactores finds it.
    /// </summary>
    [Table("RECIPE_EP_S")]
    public class ReCiPe_ep_s
    {
        /// <summary>
        /// With DatabaseGeneratedOption.None, EF inserts Id exactly as set, so each row must be
        /// given its flow's id before saving, and a second row with that id clashes on the key.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column("id")]
        [Required]
        public uint Id { get; set; }

        /// <summary>
        /// Virtual so that EF Core lazy-loading proxies, where the context enables them, can load
        /// the flow on first access.
        /// </summary>
        public virtual FlujosElementalesDS.Compuesto NavFlujo { get; set; }

        /// <summary>
        /// Every factor is nullable, so an impact with no value is stored as NULL rather than zero.
        /// </summary>
        [Column("clima_20")] public decimal? Clima20 { get; set; }
        [Column("clima")] public decimal? Clima { get; set; }
        [Column("clima_e")] public decimal? ClimaE { get; set; }
        [Column("ozono_20")] public decimal? Ozono20 { get; set; }
        [Column("ozono")] public decimal? Ozono { get; set; }
        [Column("ozono_e")] public decimal? OzonoE { get; set; }
        [Column("ionizacion_20")] public decimal? Ionizacion20 { get; set; }
        [Column("ionizacion_humana")] public decimal? IonizacionHumana { get; set; }
        [Column("ionizacion_e")] public decimal? IonizacionE { get; set; }
        [Column("ozono_fotoquimico")] public decimal? OzonoFotoquimico { get; set; }
        [Column("particulas_i")] public decimal? ParticulasI { get; set; }
        [Column("particulas")] public decimal? Particulas { get; set; }
        [Column("toxicidad_cancer_i")] public decimal? ToxicidadCancerI { get; set; }
        [Column("toxicidad_cancer")] public decimal? ToxicidadCancer { get; set; }
        [Column("toxicidad_cancer_e")] public decimal? ToxicidadCancerE { get; set; }
        /// <summary>
        /// From here to toxicidad_ncancer_e the property says NoCancer but the column says ncancer;
        /// anything matching by column name sees only the column form.
        /// </summary>
        [Column("toxicidad_ncancer_i")] public decimal? ToxicidadNoCancerI { get; set; }
        [Column("toxicidad_ncancer")] public decimal? ToxicidadNoCancer { get; set; }
        [Column("toxicidad_ncancer_e")] public decimal? ToxicidadNoCancerE { get; set; }
        [Column("recursos_agua_i")] public decimal? RecursosAguaI { get; set; }
        [Column("recursos_agua")] public decimal? RecursosAgua { get; set; }
    }
}
