namespace GEnums;

/// <summary>
/// Identificadores de las unidades del catálogo que el código nombra.
/// </summary>
public enum UnidadIndex : short
{
    km_pasajero = 24,
    km = 40,
}
