namespace GEnums;

/// <summary>
/// Indica los tipos de licencia posibles.
/// </summary>
public enum TipoLicencia : byte
{
    Demo = 1,
    Actualizable = 4,           // C_PERMANENTE
    Caduca = 5,                 // C_CALCULADORA
    Bloqueada = 6,              // C_BLOQUEADO
    Lectura = 7,                // V_LECTOR
    SinLicencia = 255
}
