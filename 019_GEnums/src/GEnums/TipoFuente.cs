namespace GEnums;

/// <summary>
/// The ELCD values are pinned at 17 and 18, apart from the first two.
/// </summary>
public enum TipoFuente : byte
{
    HuellaAmbiental,
    HuellaCarbono,
    ELCD_SinEditar = 17,
    ELCD_Editado   = 18
}
