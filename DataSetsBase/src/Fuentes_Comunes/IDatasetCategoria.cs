/*
 * Abstract base for link rows that pair a dataset id with a category id.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataSetsBase.Fuentes_Comunes;

public abstract class IDatasetCategoria
{
    /// <summary>
    /// The dataset id is a uint, while the category id is a ushort, matching the Id type in
    /// ICategoria.
    /// </summary>
    [Required]
    [Column("id_dataset")]
    public uint IdDataset { get; set; }

    [Required]
    [Column("id_categoria")]
    public ushort IdCategoria { get; set; }
}
