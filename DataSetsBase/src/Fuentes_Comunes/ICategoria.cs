/*
 * Abstract EF Core entity base for category rows, with a caller-assigned numeric id and a name of
 * at most 255 characters.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataSetsBase.Fuentes_Comunes;

public abstract class ICategoria
{
    /// <summary>
    /// No database-generated value, so EF Core inserts the Id the caller set and it must be
    /// assigned before saving.
    /// </summary>
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    [Required]
    [Column("id")]
    public ushort Id { get; set; }

    [Required]
    [Column("nombre")]
    [StringLength(255)]
    public virtual string Nombre { get; set; }
}
