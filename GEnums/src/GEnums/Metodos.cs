namespace GEnums;

/// <summary>Indica el número identificador del método de calculo.
/// NO TOCAR no hay problema poniendo valores altos al principio pero tiene que ser consecutivos.
/// Si se pone un valor intermedio al no haber actualizado métodos en el próximo
/// arranque dará error. Para arreglarlo habrá que ir a metodo y cambiarlos manualmente.
/// </summary>
public enum Metodos : byte
{ 
    ILCD,
    ILCD_EN15804,
    EF31,
    HuellaHídrica,
    CML2001_base,
    CML2001_nobase,
    ReCiPe,
    ReCiPe_Endpoint_Salud,
    ReCiPe_Endpoint_Ecosistema_Terrestre,
    ReCiPe_Endpoint_Ecosistema_Agua,
    ReCiPe_Endpoint_Ecosistema_Mar,
    ReCiPe_Endpoint_Recursos,
    ReCiPe_Endpoint,
    IPCC2001,
    IPCC2007,
    IPCC2013,
    IPCC2013_cf,
    IPCC_Ecoinvent,
    IPCC2021,
    Coste,
    EF31_EN15804,
    IPCC_OECC,
    TRACI,
    EPD_EN15804_Ecoinvent,
    MAXV
}
