namespace BaseElementos;

/// <summary>
/// Resultado de una operación: Exito, o Exito combinado con Error.
/// </summary>
[Flags]
public enum TResultado
{
    Exito = 0,
    Error = 1,
}
