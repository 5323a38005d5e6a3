/*
 * Keeps one nullable decimal per indicator of this impact set and lets callers write and read them
 * by a TipoImpacto key instead of by property name. Set and Get are two hand-kept switches over
 * the same twenty keys, each case tied to exactly one property, so a value written under a key is
 * the one read back under that key. The Column attributes give each property its stored column
 * name, so the same object holds both the row data and the keyed indicators. Writes under keys
 * outside this set are dropped, while reads of them throw.
 */
using System.ComponentModel.DataAnnotations.Schema;
using GEnums;

namespace DataSetsBase.Comunes.Metodos
{
    /// <summary>
    /// EPD_EN15804eco. EPD + EN15804
    /// </summary>
    /// <remarks>EPD_EN15804eco. EPD + EN15804</remarks>
    public abstract class IEPD_EN15804eco : IImpacto {
        /// <summary>
        /// Each column name here matches, letter for letter, the TipoImpacto member that Set and
        /// Get use for the same property. A new indicator that follows that pattern keeps the key,
        /// the column and both switch cases on one spelling.
        /// </summary>
        [Column("pere")] public decimal? PERE { get; set; }
        [Column("perm")] public decimal? PERM { get; set; }
        [Column("pert")] public decimal? PERT { get; set; }
        [Column("penre")] public decimal? PENRE { get; set; }
        [Column("penrm")] public decimal? PENRM { get; set; }
        [Column("penrt")] public decimal? PENRT { get; set; }
        /// <summary>
        /// From here on, the C# property names differ from their keys and columns, as with
        /// UseSecMaterial for sm. The link between them exists only in the explicit cases below, so
        /// renaming a key means changing its case in both Set and Get, along with its Column name.
        /// </summary>
        [Column("sm")] public decimal? UseSecMaterial { get; set; }
        [Column("rsf")] public decimal? UseRenewableSecFuels { get; set; }
        [Column("nrsf")] public decimal? UseNonRenewableSecFuels { get; set; }
        [Column("fw")] public decimal? UseFreshWater { get; set; }
        /// <summary>
        /// The three waste amounts are separate columns with no total. Nothing here sums them or
        /// checks them against each other.
        /// </summary>
        [Column("hazardous_waste")] public decimal? HazardousWaste { get; set; }
        [Column("nhazardous_waste")] public decimal? NonHazardousWaste { get; set; }
        [Column("radioactive_waste")] public decimal? RadioactiveWaste { get; set; }
        [Column("components_reuse")] public decimal? ComponentsReuse { get; set; }
        [Column("materials_recycling")] public decimal? MaterialsRecycling { get; set; }
        [Column("materials_energy")] public decimal? MaterialsEnergy { get; set; }
        /// <summary>
        /// Electricity and heat exports are stored apart. Each can be set or left null on its own.
        /// </summary>
        [Column("exported_energy_elec")] public decimal? ExportedEnergyElectricity { get; set; }
        [Column("exported_energy_heat")] public decimal? ExportedEnergyHeat { get; set; }
        [Column("biogenic_carbon_product")] public decimal? BiogenicCarbonProduct { get; set; }
        [Column("biogenic_carbon_pack")] public decimal? BiogenicCarbonPackaging { get; set; }
        
        /// <summary>
        /// Rellena el indicador correspondiente
        /// </summary>
        /// <param name="impacto"></param>
        /// <param name="d"></param>
        public void Set(TipoImpacto impacto, decimal? d)
        {
            // There is no default arm. A TipoImpacto not listed here, such as clima, falls
            // through, and the call returns with nothing changed, so a wrong key is lost without
            // an error. Passing null for d clears the stored value, and Get cannot tell that apart
            // from a value never set. For example, Set(TipoImpacto.penrt, 12.5m) stores 12.5 in
            // PERT's sibling PENRT, while Set(TipoImpacto.clima, 3m) changes nothing.
            switch (impacto)
            {
                //impactos básicos
                case TipoImpacto.pere: PERE = d; break;
                // In the pe* names the r or nr after "pe" chooses renewable or non-renewable, and
                // the final letter chooses e, m or t.
                case TipoImpacto.perm: PERM = d; break;
                case TipoImpacto.pert: PERT = d; break;
                case TipoImpacto.penre: PENRE = d; break;
                case TipoImpacto.penrm: PENRM = d; break;
                case TipoImpacto.penrt: PENRT = d; break;
                case TipoImpacto.sm: UseSecMaterial = d; break;
                case TipoImpacto.rsf: UseRenewableSecFuels = d; break;
                case TipoImpacto.nrsf: UseNonRenewableSecFuels = d; break;
                case TipoImpacto.fw: UseFreshWater = d; break;
                case TipoImpacto.hazardous_waste: HazardousWaste = d; break;
                case TipoImpacto.nhazardous_waste: NonHazardousWaste = d; break;
                case TipoImpacto.radioactive_waste: RadioactiveWaste = d; break;
                case TipoImpacto.components_reuse: ComponentsReuse = d; break;
                case TipoImpacto.materials_recycling: MaterialsRecycling = d; break;
                case TipoImpacto.materials_energy: MaterialsEnergy = d; break;
                case TipoImpacto.exported_energy_elec: ExportedEnergyElectricity = d; break;
                case TipoImpacto.exported_energy_heat: ExportedEnergyHeat = d; break;
                case TipoImpacto.biogenic_carbon_product: BiogenicCarbonProduct = d; break;
                case TipoImpacto.biogenic_carbon_pack: BiogenicCarbonPackaging = d; break;
            }
        }

        /// <summary>
        /// Devuelve el valor para el impacto seleccionado
        /// </summary>
        /// <param name="impacto"></param>
        /// <returns></returns>
        public decimal? Get(TipoImpacto impacto)
        {
            // Get covers the same twenty keys as Set, in the same order, each read straight from
            // its property. Any other key reaches the discard arm and throws
            // NotImplementedException. After Set(TipoImpacto.penrt, 12.5m), Get(TipoImpacto.penrt)
            // returns 12.5, and Get(TipoImpacto.clima) throws. A new indicator needs a property, a
            // case here and a case in Set.
            return impacto switch
            {
                //impactos básicos
                TipoImpacto.pere => PERE,
                TipoImpacto.perm => PERM,
                TipoImpacto.pert => PERT,
                TipoImpacto.penre => PENRE,
                TipoImpacto.penrm => PENRM,
                TipoImpacto.penrt => PENRT,
                TipoImpacto.sm => UseSecMaterial,
                TipoImpacto.rsf => UseRenewableSecFuels,
                TipoImpacto.nrsf => UseNonRenewableSecFuels,
                TipoImpacto.fw => UseFreshWater,
                TipoImpacto.hazardous_waste => HazardousWaste,
                TipoImpacto.nhazardous_waste => NonHazardousWaste,
                TipoImpacto.radioactive_waste => RadioactiveWaste,
                TipoImpacto.components_reuse => ComponentsReuse,
                TipoImpacto.materials_recycling => MaterialsRecycling,
                TipoImpacto.materials_energy => MaterialsEnergy,
                TipoImpacto.exported_energy_elec => ExportedEnergyElectricity,
                TipoImpacto.exported_energy_heat => ExportedEnergyHeat,
                TipoImpacto.biogenic_carbon_product => BiogenicCarbonProduct,
                TipoImpacto.biogenic_carbon_pack => BiogenicCarbonPackaging,
                _ => throw new NotImplementedException()
            };
        }
    }
}
