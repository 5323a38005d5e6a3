namespace DataSetsBase.Fuentes_Comunes;

/// <summary> Interfaz para tablas que tengan campo Id </summary>
public interface IId
{
#pragma warning disable 1591 //Comentario XML que falta
    /// <summary>
    /// Unsigned key shared by tables that are identified by a single Id column.
    /// </summary>
    uint Id { get; set; }
#pragma warning disable 1591 //Comentario XML que falta
}
