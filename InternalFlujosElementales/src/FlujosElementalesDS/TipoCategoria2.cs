namespace FlujosElementalesDS
{
    /// <summary>
    /// Second category level, emission or resource compartment plus cost, social and land use;
    /// byte-backed like the top level.
    /// </summary>
    public enum TipoCategoria2 : byte
    {
        /// <summary>
        /// Coste
        /// </summary>
        Cost = 0,
        /// <summary>
        /// Impacto directo
        /// </summary>
        DirectImpact = 1,
        /// <summary>
        /// Económico
        /// </summary>
        Economic = 2,
        /// <summary>
        /// Emisiones al aire
        /// </summary>
        EmissionsToAir = 3,
        /// <summary>
        /// Emisiones al suelo
        /// </summary>
        EmissionsToSoil = 4,
        /// <summary>
        /// Emisiones al agua
        /// </summary>
        EmissionsToWater = 5,
        /// <summary>
        /// Indicador de inventario
        /// </summary>
        InventoryIndicator = 6,
        /// <summary>
        /// Uso de tierras
        /// </summary>
        LandUse = 7,
        /// <summary>
        /// Recursos desde el aire
        /// </summary>
        ResourcesFromAir = 8,
        /// <summary>
        /// Recursos desde la biosfera
        /// </summary>
        ResourcesFromBiosphere = 9,
        /// <summary>
        /// Recursos desde el suelo
        /// </summary>
        ResourcesFromGround = 10,
        /// <summary>
        /// Recursos desde el agua
        /// </summary>
        ResourcesFromWater = 11,
        /// <summary>
        /// Social
        /// </summary>
        Social = 12,
        /// <summary>
        /// Count marker, equal to 13 while values run 0 to 12 with no gaps; new members go before
        /// it so the count stays right.
        /// </summary>
        _MAX
    }
}
