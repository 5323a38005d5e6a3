/*
 * Fixed width and height constants, 100 by 50, shared as doubles.
 */
namespace GEnums;

public static class TamCuadros
{
    public const double X = 100;
    public const double Y = 50;
}
