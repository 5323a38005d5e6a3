/*
 * Lists the finest level of elementary-flow categories (emission compartments, land use, resource
 * types and others), stored as a byte-sized enumeration alongside the two coarser category enums.
 */
namespace FlujosElementalesDS
{
    /// <summary>
    /// The byte base type holds the 39 defined values (0 to 38) and the sentinel with room to
    /// spare, since a byte allows up to 255.
    /// </summary>
    public enum TipoCategoria3 : byte
    {
        /// <summary>
        /// Values are explicit and run without gaps from 0 to 38, which keeps the sentinel below
        /// equal to the member count.
        /// </summary>
        EmissionsToAgriculturalSoil = 0,
        EmissionsToAirUnspecified = 1,
        EmissionsToAirUnspecifiedLongTerm = 2,
        EmissionsToFreshWater = 3,
        EmissionsToLowerStratosphereUpperTroposphere = 4,
        EmissionsToNonAgriculturalSoil = 5,
        EmissionsToNonUrbanAirCloseToGround = 6,
        EmissionsToNonUrbanAirHighStack = 7,
        EmissionsToNonUrbanAirLowStack = 8,
        EmissionsToNonUrbanAirOrFromHighStacks = 9,
        EmissionsToNonUrbanAirVeryHighStack = 10,
        EmissionsToSeaWater = 11,
        EmissionsToSoilUnspecified = 12,
        EmissionsToUrbanAirCloseToGround = 13,
        EmissionsToUrbanAirHighStack = 14,
        EmissionsToUrbanAirLowStack = 15,
        EmissionsToUrbanAirVeryHighStack = 16,
        EmissionsToWaterUnspecified = 17,
        EmissionsToWaterUnspecifiedLongTerm = 18,
        LandOccupation = 19,
        LandTransformation = 20,
        NonRenewableElementResourcesFromGround = 21,
        NonRenewableElementResourcesFromWater = 22,
        NonRenewableEnergyResourcesFromGround = 23,
        NonRenewableMaterialResourcesFromGround = 24,
        NonRenewableMaterialResourcesFromWater = 25,
        OutputFlow = 26,
        PrimaryProductionFactor = 27,
        RenewableElementResourcesFromAir = 28,
        RenewableEnergyResourcesFromAir = 29,
        RenewableEnergyResourcesFromBiosphere = 30,
        RenewableEnergyResourcesFromGround = 31,
        RenewableEnergyResourcesFromWater = 32,
        RenewableMaterialResourcesFromAir = 33,
        RenewableMaterialResourcesFromBiosphere = 34,
        RenewableMaterialResourcesFromWater = 35,
        ResourceUse = 36,
        Unspecified = 37,
        Waste = 38,
        /// <summary>
        /// Takes the value 39, one past the last real member, so it equals the number of categories
        /// defined above.
        /// </summary>
        _MAX
    }
}
