namespace InternalFlujosElementales.EF
{
    /// <summary>
    /// Factors of one method, one row per elemental flow: Id is also the key of the flow.
    /// Each column is named after the impact it holds (TipoImpacto name), which is how
    /// IFactores finds it.
    /// </summary>
    [Table("RECIPE_EP_ET")]
    public class ReCiPe_ep_et
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column("id")]
        [Required]
        public uint Id { get; set; }

        public virtual FlujosElementalesDS.Compuesto NavFlujo { get; set; }

        [Column("clima_20")] public decimal? Clima20 { get; set; }
        [Column("clima")] public decimal? Clima { get; set; }
        [Column("clima_e")] public decimal? ClimaE { get; set; }
        [Column("ozono_fotoquimico_eco")] public decimal? OzonoFotoquimicoEco { get; set; }
        [Column("acidificacion")] public decimal? Acidificacion { get; set; }
        [Column("ecotoxicidad_terrestre_20")] public decimal? EcotoxicidadTerrestre20 { get; set; }
        [Column("ecotoxicidad_terrestre_100")] public decimal? EcotoxicidadTerrestre100 { get; set; }
        [Column("ecotoxicidad_terrestre")] public decimal? EcotoxicidadTerrestre { get; set; }
        [Column("transformacion_terreno")] public decimal? TransformacionTerreno { get; set; }
        [Column("ocupacion_terreno")] public decimal? OcupacionTerreno { get; set; }
        [Column("recursos_agua")] public decimal? RecursosAgua { get; set; }
    }
}
