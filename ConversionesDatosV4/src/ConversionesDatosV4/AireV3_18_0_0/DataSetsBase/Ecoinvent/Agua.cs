/*
 * Maps an ECOINVENT_AGUA row whose Id is set by the caller and shared one to one with an
 * EcoinventId row.
 */
using ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Comunes;
using ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Comunes.Metodos;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Ecoinvent
{
    [PrimaryKey(nameof(Id))]
    [Table("ECOINVENT_AGUA")]
    public class Agua : IAgua
    {
        [Column("id")]
        [Required]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public ulong Id { set; get; }

        /// <summary>
        /// Id doubles as the foreign key, so each row needs an EcoinventId with the same value.
        /// </summary>
        [ForeignKey(nameof(Id))]
        [InverseProperty(nameof(EcoinventId.Agua_FK))]
        public virtual EcoinventId EcoinventIdNav { get; set; }
    }
}
