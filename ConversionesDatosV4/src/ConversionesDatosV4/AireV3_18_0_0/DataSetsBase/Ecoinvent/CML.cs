/*
 * Maps an ECOINVENT_CML row that has no generated key and reuses the Id of its EcoinventId row,
 * one to one.
 */
using ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Comunes;
using ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Comunes.Metodos;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Ecoinvent
{
    [PrimaryKey(nameof(Id))]
    [Table("ECOINVENT_CML")]
    public class CML : ICML
    {
        [Column("id")]
        [Required]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public ulong Id { set; get; }

        /// <summary>
        /// Because Id is also the foreign key, a row can only be saved beside an EcoinventId with
        /// that Id.
        /// </summary>
        [ForeignKey(nameof(Id))]
        [InverseProperty(nameof(EcoinventId.CML_FK))]
        public virtual EcoinventId EcoinventIdNav { get; set; }
    }
}
