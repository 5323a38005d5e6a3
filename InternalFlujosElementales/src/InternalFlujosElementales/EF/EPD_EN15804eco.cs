/*
 * Maps the EPD_EN15804_ECO table to an entity with twenty nullable decimal values per flow. The
 * entity is keyed by a uint that EF Core does not generate and is linked to its flow through
 * NavFlujo.
 */
namespace InternalFlujosElementales.EF
{
    /// <summary>
    /// Factors of one method, one row per elemental flow: Id is also the key of the flow.
    /// Each column is named after the impact it holds (TipoImpacto name), which is how
    /// IFactores finds it.
    /// </summary>
    [Table("EPD_EN15804_ECO")]
    public class EPD_EN15804eco
    {
        /// <summary>
        /// The key is not generated by the database, so every Id must come from existing rows or be
        /// set in code.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column("id")]
        [Required]
        public uint Id { get; set; }

        public virtual FlujosElementalesDS.Compuesto NavFlujo { get; set; }

        [Column("pere")] public decimal? PERE { get; set; }
        [Column("perm")] public decimal? PERM { get; set; }
        [Column("pert")] public decimal? PERT { get; set; }
        [Column("penre")] public decimal? PENRE { get; set; }
        [Column("penrm")] public decimal? PENRM { get; set; }
        [Column("penrt")] public decimal? PENRT { get; set; }
        /// <summary>
        /// From here on, the property names are spelled out while the Column strings stay
        /// abbreviated, as with sm, rsf, nrsf and fw. LINQ queries use the property names, and the
        /// SQL uses the Column strings.
        /// </summary>
        [Column("sm")] public decimal? UseSecMaterial { get; set; }
        [Column("rsf")] public decimal? UseRenewableSecFuels { get; set; }
        [Column("nrsf")] public decimal? UseNonRenewableSecFuels { get; set; }
        [Column("fw")] public decimal? UseFreshWater { get; set; }
        [Column("hazardous_waste")] public decimal? HazardousWaste { get; set; }
        [Column("nhazardous_waste")] public decimal? NonHazardousWaste { get; set; }
        [Column("radioactive_waste")] public decimal? RadioactiveWaste { get; set; }
        [Column("components_reuse")] public decimal? ComponentsReuse { get; set; }
        [Column("materials_recycling")] public decimal? MaterialsRecycling { get; set; }
        [Column("materials_energy")] public decimal? MaterialsEnergy { get; set; }
        [Column("exported_energy_elec")] public decimal? ExportedEnergyElectricity { get; set; }
        [Column("exported_energy_heat")] public decimal? ExportedEnergyHeat { get; set; }
        [Column("biogenic_carbon_product")] public decimal? BiogenicCarbonProduct { get; set; }
        /// <summary>
        /// biogenic_carbon_pack maps to BiogenicCarbonPackaging. Renaming that Column string would
        /// make EF Core read a different database column.
        /// </summary>
        [Column("biogenic_carbon_pack")] public decimal? BiogenicCarbonPackaging { get; set; }
    }
}
