/*
 * Abstract base for TRACI entities: a caller-set uint Id used as primary key, which subclasses
 * inherit.
 */
using ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Comunes;
using ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Comunes.Metodos;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Fuentes_Comunes
{
    [PrimaryKey(nameof(Id))]
    public abstract class TRACI : ITRACI, IId
    {
        /// <summary>
        /// Not database-generated, so the Id must be assigned before saving.
        /// </summary>
        [Column("id")]
        [Required]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public uint Id { get; set; }
    }
}
