namespace DataSetsBase.Calidades;

/// <summary>
/// Data quality of a flow: Calidad packs four 3-bit scores (1..5) at bit offsets 0, 3, 6 and 12;
/// its DQR is their mean. The default 9362 (0x2492) holds four 2s.
/// </summary>
public static class Calidad
{
    public static double GetCalidadFromUINT64(ulong calidad)
    {
        return ((calidad & 7) + ((calidad >> 3) & 7) + ((calidad >> 6) & 7) + ((calidad >> 12) & 7)) / 4.0;
    }
}
