/*
 * Byte-backed kinds with gaps: Cuadrado through AreaConNombre continue after Relacion as 9 to 13,
 * and 2, 4, 5 and 7 are unassigned.
 */
namespace GEnums;

public enum TipoElemento : byte
{
    NO_USAR,
    Generico,
    Coproducto = 3,
    Subentorno = 6,
    Relacion = 8,
    Cuadrado,
    Texto,
    Ecoinvent,
    Enlace,
    AreaConNombre
}
