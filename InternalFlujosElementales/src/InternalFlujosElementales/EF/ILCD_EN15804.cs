namespace InternalFlujosElementales.EF
{
    /// <summary>
    /// Factors of one method, one row per elemental flow: Id is also the key of the flow.
    /// Each column is named after the impact it holds (TipoImpacto name), which is how
    /// IFactores finds it.
    /// </summary>
    [Table("ILCD_EN15804")]
    public class ILCD_EN15804
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column("id")]
        [Required]
        public uint Id { get; set; }

        public virtual FlujosElementalesDS.Compuesto NavFlujo { get; set; }

        [Column("clima")] public decimal? Clima { get; set; }
        [Column("clima_bio")] public decimal? ClimaBio { get; set; }
        [Column("clima_terreno")] public decimal? ClimaTerreno { get; set; }
        [Column("clima_fosil")] public decimal? ClimaFosil { get; set; }
    }
}
