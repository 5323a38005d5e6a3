/*
 * Maps ACV_ALMACENES rows, keyed by IdEntorno, IdElemento and Id together, with a required
 * EnProducto flag.
 */
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace DataSetsBase.ACV
{
    [Table("ACV_ALMACENES")]
    [PrimaryKey(nameof(IdEntorno), nameof(IdElemento), nameof(Id))]
    public class Almacen
    {
        [Required]
        [Column("id_entorno")]
        public ushort IdEntorno { get; set; }

        [Required]
        [Column("id_elementos")]
        public ushort IdElemento { get; set; }

        [Required]
        [Column("id")]
        public ushort Id { get; set; }
        [Required]
        [Column("en_producto")]
        public bool EnProducto { get; set; }

        /// <summary>
        /// All three key columns also form the foreign key to FlujoDataset, so each row needs a
        /// FlujoDataset with the same triple and is deleted with it; JsonIgnore leaves this
        /// navigation out of JSON output.
        /// </summary>
        [JsonIgnore]
        [ForeignKey(nameof(IdEntorno) + "," + nameof(IdElemento) + "," + nameof(Id))]
        [DeleteBehavior(DeleteBehavior.Cascade)]
        [InverseProperty("AlmacenFK")]
        public virtual FlujoDataset FlujoDatasetNav { get; set; }
    }
}
