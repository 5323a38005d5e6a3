namespace GEnums;

/// <summary>
/// Scope of a report row: resources, indirect or A3. The report rows store it as a byte and
/// read 0, 1 and 3.
/// </summary>
public enum AlcanceRubro : byte
{
    Recursos = 0,
    Indirecto = 1,
    A3 = 3
}
