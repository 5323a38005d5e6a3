/*
 * Stores another group of indicator values as nullable decimals mapped to database columns, with
 * Set and Get routing a TipoImpacto value to the matching property. It shares the TipoImpacto enum
 * with the other indicator groups, but only its own 18 members reach a property. Set ignores every
 * other value, and Get throws for it. Each column name copies its enum member name, so a new
 * indicator needs the property, its column and a case in both switches, all added together.
 */
using ConversionesDatosV4.AireV3_18_0_0.GEnums;
using System.ComponentModel.DataAnnotations.Schema;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Comunes.Metodos
{

    /// <summary>
    /// The class is abstract, so its properties become part of whichever derived type inherits
    /// them. Every one starts as null.
    /// </summary>
    public abstract class IEPD_EN15804eco : IImpacto
    {
        /// <summary>
        /// Only the Column attribute ties a property to its stored column, so the property name can
        /// differ from the column, as several below do.
        /// </summary>
        [Column("pere")]
        public decimal? PERE { get; set; }
        [Column("perm")]
        public decimal? PERM { get; set; }
        [Column("pert")]
        public decimal? PERT { get; set; }
        [Column("penre")]
        public decimal? PENRE { get; set; }
        [Column("penrm")]
        public decimal? PENRM { get; set; }
        [Column("penrt")]
        public decimal? PENRT { get; set; }
        /// <summary>
        /// The column and the enum member are sm, but the property is UseSecMaterial. Likewise, rsf
        /// maps to UseRenewableSecFuels and fw to UseFreshWater.
        /// </summary>
        [Column("sm")]
        public decimal? UseSecMaterial { get; set; }
        [Column("rsf")]
        public decimal? UseRenewableSecFuels { get; set; }
        [Column("fw")]
        public decimal? UseFreshWater { get; set; }
        [Column("hazardous_waste")]
        public decimal? HazardousWaste { get; set; }
        [Column("nhazardous_waste")]
        public decimal? NonHazardousWaste { get; set; }
        [Column("radioactive_waste")]
        public decimal? RadioactiveWaste { get; set; }
        [Column("materials_recycling")]
        public decimal? MaterialsRecycling { get; set; }
        [Column("materials_energy")]
        public decimal? MaterialsEnergy { get; set; }
        [Column("exported_energy_elec")]
        public decimal? ExportedEnergyElectricity { get; set; }
        [Column("exported_energy_heat")]
        public decimal? ExportedEnergyHeat { get; set; }
        [Column("biogenic_carbon_product")]
        public decimal? BiogenicCarbonProduct { get; set; }
        [Column("biogenic_carbon_pack")]
        public decimal? BiogenicCarbonPackaging { get; set; }


        /// <summary>
        /// Writes d into the property that impacto selects and overwrites any earlier value; null
        /// clears it. For example, Set(TipoImpacto.fw, 3m) stores 3 in UseFreshWater and touches
        /// nothing else.
        /// </summary>
        public void Set(TipoImpacto impacto, decimal? d)
        {
            switch (impacto)
            {
                case TipoImpacto.pere:
                    this.PERE = d;
                    break;
                case TipoImpacto.perm:
                    this.PERM = d;
                    break;
                case TipoImpacto.pert:
                    this.PERT = d;
                    break;
                case TipoImpacto.penre:
                    this.PENRE = d;
                    break;
                case TipoImpacto.penrm:
                    this.PENRM = d;
                    break;
                case TipoImpacto.penrt:
                    this.PENRT = d;
                    break;
                case TipoImpacto.sm:
                    this.UseSecMaterial = d;
                    break;
                case TipoImpacto.rsf:
                    this.UseRenewableSecFuels = d;
                    break;
                case TipoImpacto.fw:
                    this.UseFreshWater = d;
                    break;
                case TipoImpacto.hazardous_waste:
                    this.HazardousWaste = d;
                    break;
                case TipoImpacto.nhazardous_waste:
                    this.NonHazardousWaste = d;
                    break;
                case TipoImpacto.radioactive_waste:
                    this.RadioactiveWaste = d;
                    break;
                case TipoImpacto.materials_recycling:
                    this.MaterialsRecycling = d;
                    break;
                case TipoImpacto.materials_energy:
                    this.MaterialsEnergy = d;
                    break;
                case TipoImpacto.exported_energy_elec:
                    this.ExportedEnergyElectricity = d;
                    break;
                case TipoImpacto.exported_energy_heat:
                    this.ExportedEnergyHeat = d;
                    break;
                case TipoImpacto.biogenic_carbon_product:
                    this.BiogenicCarbonProduct = d;
                    break;
                case TipoImpacto.biogenic_carbon_pack:
                    this.BiogenicCarbonPackaging = d;
                    break;
                // Values from other indicator groups end up here and are dropped with no error.
                // Set(TipoImpacto.clima, 1m) on this type changes no property.
                default:
                    break;
            }
        }

        /// <summary>
        /// Reads back the property that impacto selects and returns null when it was never set. It
        /// covers exactly the values that Set stores, so a written value can always be read back
        /// with the same enum member.
        /// </summary>
        public decimal? Get(TipoImpacto impacto)
        {
            switch (impacto)
            {
                case TipoImpacto.pere:
                    return this.PERE;
                case TipoImpacto.perm:
                    return this.PERM;
                case TipoImpacto.pert:
                    return this.PERT;
                case TipoImpacto.penre:
                    return this.PENRE;
                case TipoImpacto.penrm:
                    return this.PENRM;
                case TipoImpacto.penrt:
                    return this.PENRT;
                case TipoImpacto.sm:
                    return this.UseSecMaterial;
                case TipoImpacto.rsf:
                    return this.UseRenewableSecFuels;
                case TipoImpacto.fw:
                    return this.UseFreshWater;
                case TipoImpacto.hazardous_waste:
                    return this.HazardousWaste;
                case TipoImpacto.nhazardous_waste:
                    return this.NonHazardousWaste;
                case TipoImpacto.radioactive_waste:
                    return this.RadioactiveWaste;
                case TipoImpacto.materials_recycling:
                    return this.MaterialsRecycling;
                case TipoImpacto.materials_energy:
                    return this.MaterialsEnergy;
                case TipoImpacto.exported_energy_elec:
                    return this.ExportedEnergyElectricity;
                case TipoImpacto.exported_energy_heat:
                    return this.ExportedEnergyHeat;
                case TipoImpacto.biogenic_carbon_product:
                    return this.BiogenicCarbonProduct;
                case TipoImpacto.biogenic_carbon_pack:
                    return this.BiogenicCarbonPackaging;
                // Any other member throws NotImplementedException. Get(TipoImpacto.clima) throws
                // here even though Set with the same value returned quietly.
                default:
                    throw new System.NotImplementedException();
            }
        }
    }
}
