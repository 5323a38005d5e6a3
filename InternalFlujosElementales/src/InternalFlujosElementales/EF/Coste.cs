namespace InternalFlujosElementales.EF
{
    /// <summary>
    /// Factors of one method, one row per elemental flow: Id is also the key of the flow.
    /// Each column is named after the impact it holds (TipoImpacto name), which is how
    /// IFactores finds it.
    /// </summary>
    [Table("COSTE")]
    public class Coste
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column("id")]
        [Required]
        public uint Id { get; set; }

        public virtual FlujosElementalesDS.Compuesto NavFlujo { get; set; }

        [Column("coste")] public decimal? Importe { get; set; }
    }
}
