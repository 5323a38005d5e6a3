/*
 * Values 0 to 4 are consecutive, then jump to 9, 10 and 11, leaving 5 to 8 unassigned.
 */
namespace GEnums;

public enum TipoFlujo : byte
{
    Elemental,
       DatasetUsuario, 
       SytaLia,
       Fantasma,
       FantasmaSinCaracterizar,
    EcoInvent = 9,
    Product = 10,
    Waste = 11
}
