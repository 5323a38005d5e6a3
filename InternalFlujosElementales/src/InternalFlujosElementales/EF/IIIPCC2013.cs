/*
 * Maps one row of factors per elemental flow: the key plus seven nullable decimal columns, one per
 * impact, which derived tables inherit unchanged.
 */
namespace InternalFlujosElementales.EF
{
    /// <summary>
    /// Columns shared by the IPCC tables built on it; each table adds only its name.
    /// </summary>
    public abstract class IIIPCC2013
    {
        /// <summary>
        /// Not generated by the database, so each row's Id must be supplied and must match the flow
        /// it characterises.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column("id")]
        [Required]
        public uint Id { get; set; }

        public virtual FlujosElementalesDS.Compuesto NavFlujo { get; set; }

        /// <summary>
        /// Nullable, so an empty column reads as null rather than zero.
        /// </summary>
        [Column("clima_20")] public decimal? Clima20 { get; set; }
        [Column("clima")] public decimal? Clima { get; set; }
        [Column("clima_bio")] public decimal? ClimaBio { get; set; }
        [Column("clima_terreno")] public decimal? ClimaTerreno { get; set; }
        [Column("clima_absorciones")] public decimal? ClimaAbsorciones { get; set; }
        [Column("clima_directas")] public decimal? ClimaDirectas { get; set; }
        [Column("clima_indirectas")] public decimal? ClimaIndirectas { get; set; }
    }
}
