namespace InternalFlujosElementales.EF
{
    /// <summary>
    /// Factors of one method, one row per elemental flow: Id is also the key of the flow.
    /// Each column is named after the impact it holds (TipoImpacto name), which is how
    /// IFactores finds it.
    /// </summary>
    [Table("RECIPE_EP_EA")]
    public class ReCiPe_ep_ea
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
        [Column("eutrofizacion_agua")] public decimal? EutrofizacionAgua { get; set; }
        [Column("ecotoxicidad_20")] public decimal? Ecotoxicidad20 { get; set; }
        [Column("ecotoxicidad_100")] public decimal? Ecotoxicidad100 { get; set; }
        [Column("ecotoxicidad")] public decimal? Ecotoxicidad { get; set; }
        [Column("recursos_agua")] public decimal? RecursosAgua { get; set; }
    }
}
