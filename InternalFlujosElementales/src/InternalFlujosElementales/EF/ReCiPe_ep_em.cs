namespace InternalFlujosElementales.EF
{
    /// <summary>
    /// Factors of one method, one row per elemental flow: Id is also the key of the flow.
    /// Each column is named after the impact it holds (TipoImpacto name), which is how
    /// IFactores finds it.
    /// </summary>
    [Table("RECIPE_EP_EM")]
    public class ReCiPe_ep_em
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column("id")]
        [Required]
        public uint Id { get; set; }

        public virtual FlujosElementalesDS.Compuesto NavFlujo { get; set; }

        [Column("eutrofizacion_mar")] public decimal? EutrofizacionMar { get; set; }
        [Column("ecotoxicidad_marina_20")] public decimal? EcotoxicidadMarina20 { get; set; }
        [Column("ecotoxicidad_marina_100")] public decimal? EcotoxicidadMarina100 { get; set; }
        [Column("ecotoxicidad_marina")] public decimal? EcotoxicidadMarina { get; set; }
    }
}
