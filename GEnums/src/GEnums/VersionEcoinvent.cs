/*
 * Converts a 64-bit identifier to a packed version whose three low bytes are major, minor and
 * patch, and formats it as dotted text.
 */
namespace GEnums;

public static class VersionEcoinvent
{
    public const uint _30800 = 198656;
    public const uint _30901 = 198913;
    public const uint _30a00 = 199168;
    public const uint _30b00 = 199424;
    public const uint _30c00 = 199680;


    public static uint[] GetLista() =>
    [
        _30800,
        _30901,
        _30a00,
        _30b00,
        _30c00,
    ];

    public static uint GetVersion(ulong idEcoinvent)
    {
        // The bound is 0x30900 shifted left 32 bits, so identifiers below version 3.9.0 fall back
        // to _30800.
        if (idEcoinvent < 854320534781952) return _30800;
        return (uint)(idEcoinvent >> 32);
    }

    public static string GetTxtVersion(ulong idEcoinvent)
    {
        uint version = GetVersion(idEcoinvent);
        // Prints _30a00 with patch 1, as 3.10.1 rather than 3.10.0.
        if (version == _30a00) version = 0x030a01;
        // For example, _30901 is 0x030901, which formats as 3.9.1.
        return $"{(version >> 16) & 0xff}.{(version >> 8) & 0xff}.{version & 0xff}";
    }
}
