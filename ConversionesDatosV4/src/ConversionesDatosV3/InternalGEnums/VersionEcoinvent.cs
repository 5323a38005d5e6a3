namespace ConversionesDatosV3.InternalGEnums
{
    /// <summary>
    /// Indica las versiones de Ecoinvent según la versión de la base de datos en uso.
    /// </summary>
    internal static class VersionEcoinvent
    {
        /// <summary>
        /// Versión 3.8, 0
        /// </summary>
        public const uint _30800 = 3 << 16 | 8 << 8;

        /// <summary>
        /// Versión 3.9, R1
        /// </summary>
        public const uint _30901 = 3 << 16 | 9 << 8 | 1;

        /// <summary>
        /// Versión 3.10, 0
        /// </summary>
        public const uint _30a00 = 3 << 16 | 10 << 8;

        /// <summary>
        /// Indica la lista de versiones
        /// </summary>
        /// <returns></returns>
        internal static uint[] GetLista()
        {
            return [_30800, _30901, _30a00];
        }

        /// <summary>
        /// Indica la versión de ecoinvent por base de datos
        /// </summary>
        /// <param name="idEcoinvent"></param>
        /// <returns></returns>
        internal static uint GetVersion(ulong idEcoinvent)
        {
            // Packed versions put the major number in bits 16 and up and the minor in bits 8 to
            // 15, e.g. 3.9 R1 is 0x030901. Identifiers below this bound return 3.8; the others
            // carry their version in the upper 32 bits.
            if (idEcoinvent < 854320534781952) return _30800; //Valor inferior a cualquier valor de ecoinvent.
            return (uint)(idEcoinvent >> 32);
        }
    }
}
