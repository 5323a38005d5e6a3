/*
 * Maps ECOINVENT_ILCD_EN15804 as a one-to-one dependent of EcoinventId, using one caller-supplied
 * Id as both primary key and reference.
 */
using DataSetsBase.Comunes.Metodos;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataSetsBase.Ecoinvent;

[Table("ECOINVENT_ILCD_EN15804"), PrimaryKey(nameof(Id))]
public class ILCD_EN15804 : IILCD_EN15804
{
   [Column("id"), DatabaseGenerated(DatabaseGeneratedOption.None), Required]
   public ulong Id { get; set; }

   [ForeignKey(nameof(Id)), InverseProperty(nameof(EcoinventId.ILCD_EN15804_FK))]
   public virtual EcoinventId? EcoinventIdNav { get; set; }
}
