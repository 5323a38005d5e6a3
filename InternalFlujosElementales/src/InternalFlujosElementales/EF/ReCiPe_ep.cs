namespace InternalFlujosElementales.EF
{
    /// <summary>
    /// Factors of one method, one row per elemental flow: Id is also the key of the flow.
    /// Each column is named after the impact it holds (TipoImpacto name), which is how
    /// IFactores finds it.
    /// </summary>
    [Table("RECIPE_EP")]
    public class ReCiPe_ep
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column("id")]
        [Required]
        public uint Id { get; set; }

        public virtual FlujosElementalesDS.Compuesto NavFlujo { get; set; }

        [Column("salud_i")] public decimal? SaludI { get; set; }
        [Column("salud")] public decimal? Salud { get; set; }
        [Column("salud_e")] public decimal? SaludE { get; set; }
        [Column("ecosistema_terrestre_i")] public decimal? EcosistemaTerrestreI { get; set; }
        [Column("ecosistema_terrestre")] public decimal? EcosistemaTerrestre { get; set; }
        [Column("ecosistema_terrestre_e")] public decimal? EcosistemaTerrestreE { get; set; }
        [Column("ecosistema_agua_i")] public decimal? EcosistemaAguaI { get; set; }
        [Column("ecosistema_agua")] public decimal? EcosistemaAgua { get; set; }
        [Column("ecosistema_agua_e")] public decimal? EcosistemaAguaE { get; set; }
        [Column("ecosistema_mar")] public decimal? EcosistemaMar { get; set; }
        [Column("recursos_i")] public decimal? RecursosI { get; set; }
        [Column("recursos")] public decimal? Recursos { get; set; }
        [Column("recursos_e")] public decimal? RecursosE { get; set; }
    }
}
