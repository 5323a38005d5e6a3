/*
 * Maps an ECOINVENT_CATEGORIA row: a caller-set uint id, a required name and the Ecoinvent
 * datasets that point at it.
 */
using ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Comunes;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Ecoinvent
{
    [PrimaryKey(nameof(Id))]
    [Table("ECOINVENT_CATEGORIA")]
    public class Categoria
    {
        [Column("id")]
        [Required]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public uint Id { get; set; }

        [Column("nombre")]
        [Required]
        public string Nombre { get; set; }

        /// <summary>
        /// Filled from the other side of Ecoinvent.CategoriaNav, so one category has many datasets.
        /// </summary>
        [InverseProperty(nameof(Ecoinvent.CategoriaNav))]
        public virtual ICollection<Ecoinvent> EcoinventFK { get; set; }
    }
}
