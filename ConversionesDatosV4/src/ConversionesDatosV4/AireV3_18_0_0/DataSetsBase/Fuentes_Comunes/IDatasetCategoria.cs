/*
 * Abstract base for rows that link a uint dataset id to a ushort category id. Both ids are
 * required.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Fuentes_Comunes
{
    public abstract class IDatasetCategoria
    {
        [Required]
        [Column("id_dataset")]
        public uint IdDataset { get; set; }

        [Required]
        [Column("id_categoria")]
        public ushort IdCategoria { get; set; }

    }
}
