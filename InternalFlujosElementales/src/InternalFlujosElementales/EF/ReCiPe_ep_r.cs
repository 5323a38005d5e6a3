namespace InternalFlujosElementales.EF
{
    /// <summary>
    /// Factors of one method, one row per elemental flow: Id is also the key of the flow.
    /// Each column is named after the impact it holds (TipoImpacto name), which is how
    /// IFactores finds it.
    /// </summary>
    [Table("RECIPE_EP_R")]
    public class ReCiPe_ep_r
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column("id")]
        [Required]
        public uint Id { get; set; }

        public virtual FlujosElementalesDS.Compuesto NavFlujo { get; set; }

        [Column("recursos_mineral_i")] public decimal? RecursosMineralI { get; set; }
        [Column("recursos_mineral")] public decimal? RecursosMineral { get; set; }
        [Column("recursos_fosil")] public decimal? RecursosFosil { get; set; }
        [Column("recursos_fosil_e")] public decimal? RecursosFosilE { get; set; }
    }
}
