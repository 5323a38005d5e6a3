namespace GEnums;

/// <summary>
/// The ELCD values are pinned at 17 and 18, apart from the members before them.
/// </summary>
public enum TipoFuente : byte
{
    HuellaAmbiental,
    HuellaCarbono,
    Ecoinvent,
    CompuestoUsuario,
    CompuestoUsuarioReferencia,
    ELCD_SinEditar = 17,
    ELCD_Editado   = 18
}
