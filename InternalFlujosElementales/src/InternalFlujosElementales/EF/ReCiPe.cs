/*
 * Maps the RECIPE table to an entity with a non-generated uint key, a flow navigation and
 * thirty-seven nullable decimal factor columns. Many impacts come in groups of one prefix with
 * several suffixes, such as _20, _i, _e or _100, and every member of a group is its own stored
 * column. Nothing here derives one variant from another.
 */
namespace InternalFlujosElementales.EF
{
    /// <summary>
    /// Factors of one method, one row per elemental flow: Id is also the key of the flow.
    /// Each column is named after the impact it holds (TipoImpacto name), which is how
    /// IFactores finds it.
    /// </summary>
    [Table("RECIPE")]
    public class ReCiPe
    {
        /// <summary>
        /// Id is never generated by the database, so it has to be present in the data or set in
        /// code.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column("id")]
        [Required]
        public uint Id { get; set; }

        /// <summary>
        /// Virtual so that lazy-loading proxies can fill it when enabled; otherwise a query has to
        /// load it with Include.
        /// </summary>
        public virtual FlujosElementalesDS.Compuesto NavFlujo { get; set; }

        [Column("clima_20")] public decimal? Clima20 { get; set; }
        [Column("clima")] public decimal? Clima { get; set; }
        [Column("clima_e")] public decimal? ClimaE { get; set; }
        [Column("ozono_20")] public decimal? Ozono20 { get; set; }
        [Column("ozono")] public decimal? Ozono { get; set; }
        [Column("ozono_e")] public decimal? OzonoE { get; set; }
        /// <summary>
        /// ionizacion_20 and ionizacion_e go together with ionizacion_humana, since there is no
        /// plain ionizacion column.
        /// </summary>
        [Column("ionizacion_20")] public decimal? Ionizacion20 { get; set; }
        [Column("ionizacion_humana")] public decimal? IonizacionHumana { get; set; }
        [Column("ionizacion_e")] public decimal? IonizacionE { get; set; }
        [Column("ozono_fotoquimico")] public decimal? OzonoFotoquimico { get; set; }
        [Column("particulas_i")] public decimal? ParticulasI { get; set; }
        [Column("particulas")] public decimal? Particulas { get; set; }
        /// <summary>
        /// ozono_fotoquimico_eco is a column separate from ozono_fotoquimico; the two are read
        /// independently.
        /// </summary>
        [Column("ozono_fotoquimico_eco")] public decimal? OzonoFotoquimicoEco { get; set; }
        [Column("acidificacion")] public decimal? Acidificacion { get; set; }
        [Column("eutrofizacion_agua")] public decimal? EutrofizacionAgua { get; set; }
        [Column("eutrofizacion_mar")] public decimal? EutrofizacionMar { get; set; }
        /// <summary>
        /// The three ecotoxicity families, terrestre, plain and marina, each use _20 and _100
        /// beside an unsuffixed column. The toxicity columns that follow use _i and _e instead.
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
        [Column("toxicidad_ncancer_i")] public decimal? ToxicidadNoCancerI { get; set; }
        [Column("toxicidad_ncancer")] public decimal? ToxicidadNoCancer { get; set; }
        [Column("toxicidad_ncancer_e")] public decimal? ToxicidadNoCancerE { get; set; }
        /// <summary>
        /// Land is split into transformacion_terreno and ocupacion_terreno, unlike the single
        /// uso_terreno column in the EF31 and ILCD entities.
        /// </summary>
        [Column("transformacion_terreno")] public decimal? TransformacionTerreno { get; set; }
        [Column("ocupacion_terreno")] public decimal? OcupacionTerreno { get; set; }
        [Column("recursos_agua")] public decimal? RecursosAgua { get; set; }
        [Column("recursos_mineral_i")] public decimal? RecursosMineralI { get; set; }
        [Column("recursos_mineral")] public decimal? RecursosMineral { get; set; }
        /// <summary>
        /// recursos_fosil has no suffixed variants, while recursos_mineral has an _i variant
        /// alongside it.
        /// </summary>
        [Column("recursos_fosil")] public decimal? RecursosFosil { get; set; }
    }
}
