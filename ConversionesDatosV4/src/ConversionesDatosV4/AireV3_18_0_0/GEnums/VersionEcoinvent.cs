/*
 * Holds three version constants and maps a 64-bit id to a version value by reading the id's upper
 * 32 bits.
 */
namespace ConversionesDatosV4.AireV3_18_0_0.GEnums
{
    public static class VersionEcoinvent
    {
        public const uint _30800 = 0x30800;
        public const uint _30901 = 0x30901;
        public const uint _30a00 = 0x30a00;

        public static uint[] GetLista()
        {
            return [_30800, _30901, _30a00];
        }

        public static uint GetVersion(ulong idEcoinvent)
        {
            // Ids whose upper 32 bits are below 198912 all give _30800; any other id returns its
            // upper 32 bits directly.
            if (idEcoinvent < 198912 * (ulong)0x1_0000_0000)
                return _30800;
            else return ((uint)(idEcoinvent >> 32));
        }
    }
}
