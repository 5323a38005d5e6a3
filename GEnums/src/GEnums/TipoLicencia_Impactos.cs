/*
 * The four base kinds take 0 to 3, and the EN15804 pair is pinned at 6 and 7, leaving 4 and 5
 * unused.
 */
namespace GEnums;

public enum TipoLicencia_Impactos : byte
{
    HuellaCarbono,
    HuellaAmbiental,
    HC_Ecoinvent,
    HA_Ecoinvent,
    HC_E_EN15804 = 6,
    HA_E_EN15804 = 7
}
