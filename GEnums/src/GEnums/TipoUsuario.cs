namespace GEnums;

/// <summary>
/// Tipos de usuarios
/// </summary>
public enum TipoUsuario : byte
{
    SuperAdmin, // para modificar licencias
    Admin,      // para borrar o restaurar usuarios;
    Lectura,    // solo lectura
    Normal      // normal
}
