namespace FlujosElementalesDS
{
    /// <summary>
    /// Top level of the three category levels; stored as a byte, so values must stay within 0 to
    /// 255.
    /// </summary>
    public enum TipoCategoria1 : byte
    {
        /// <summary>
        /// Emisiones
        /// </summary>
        Emissions = 0,
        /// <summary>
        /// Recursos
        /// </summary>
        Resources = 1,
        Ecoinvent = 2,
        /// <summary>
        /// Count marker, equal to the number of real members when values run from zero without
        /// gaps; append new members before it.
        /// </summary>
        _MAX
    }
}
