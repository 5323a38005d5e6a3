namespace GEnums;

/// <summary>
/// Indica los identificadores de las diferentes secciones de un inventario.
/// </summary>
public enum TipoSeccion : byte
{
    // - Tiene que haber valores consecutivos ya que afecta a la frecuencia de catálogos.
    Almacen,
    Combustible,
    Energia,
    MateriaPrima,
    Residuo,
    Servicio,
    UsoTerreno,
    Vehiculo,
    // Ecoinvent follows the eight sections, so a loop from Almacen up to Ecoinvent covers them all.
    Ecoinvent,
    FlujoElemental,
    indicador,
    MAXV
}
