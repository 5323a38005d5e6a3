/*
 * Maps ECOINVENT_COSTE, whose id is both its primary key and its foreign key to ECOINVENT_ID, so
 * each EcoinventId has at most one Coste row.
 */
using DataSetsBase.Comunes.Metodos;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataSetsBase.Ecoinvent;

[Table("ECOINVENT_COSTE"), PrimaryKey(nameof(Id))]
public class Coste : ICoste
{
   [Column("id"), DatabaseGenerated(DatabaseGeneratedOption.None), Required]
   public ulong Id { get; set; }

   [ForeignKey(nameof(Id)), InverseProperty(nameof(EcoinventId.Coste_FK))]
   public virtual EcoinventId? EcoinventIdNav { get; set; }
}
