/*
 * Three-way outcome of an online database operation: failure, success without changes, or success
 * with changes.
 */
namespace GEnums;

public enum ResultadoBDOnline : byte
{
    Error,
    OkSinCambios,
    OkConCambios
}
