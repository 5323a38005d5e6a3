namespace InternalFlujosElementales.EF
{
    /// <summary>
    /// Factors of one method, one row per elemental flow: Id is also the key of the flow.
    /// Each column is named after the impact it holds (TipoImpacto name), which is how
    /// IFactores finds it.
    /// </summary>
    [Table("IPCC_OECC")]
    public class IPCCoecc
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column("id")]
        [Required]
        public uint Id { get; set; }

        public virtual FlujosElementalesDS.Compuesto NavFlujo { get; set; }

        [Column("clima")] public decimal? Clima { get; set; }
        [Column("clima_directas")] public decimal? ClimaDirectas { get; set; }
        [Column("clima_indirectas")] public decimal? ClimaIndirectas { get; set; }
    }
}
