namespace InternalFlujosElementales.EF
{
    /// <summary>
    /// Factors of one method, one row per elemental flow: Id is also the key of the flow.
    /// Each column is named after the impact it holds (TipoImpacto name), which is how
    /// IFactores finds it.
    /// </summary>
    [Table("AGUA")]
    public class Agua
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column("id")]
        [Required]
        public uint Id { get; set; }

        public virtual FlujosElementalesDS.Compuesto NavFlujo { get; set; }

        [Column("agua_azul")] public decimal? AguaAzul { get; set; }
        [Column("agua_gris")] public decimal? AguaGris { get; set; }
        [Column("agua_verde")] public decimal? AguaVerde { get; set; }
    }
}
