namespace GEnums;

/// <summary>
/// Indica los identificadores posibles de las normas
/// </summary>
public enum Normas : byte
{
    PAS2050,
    GHGProductos,
    ISO14067,
    GHGCorporativaParticipacion,
    ISO14064Participacion,
    GHGCorporativaControl,
    ISO14064Control,
    ILCDPef,
    EPD,
    UNE15804,
    ISO14046,
    WFNStandard,
    MAXV
}
