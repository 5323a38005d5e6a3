/*
 * Maps IIIPCC2001 to ECOINVENT_IPCC2001, adding only the navigation that ties the inherited Id to
 * EcoinventId.
 */
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataSetsBase.Ecoinvent;

[Table("ECOINVENT_IPCC2001"), PrimaryKey(nameof(Id))]
public class IPCC2001 : IIIPCC2001
{
   [ForeignKey(nameof(Id)), InverseProperty(nameof(EcoinventId.IPCC2001_FK))]
   public virtual EcoinventId? EcoinventIdNav { get; set; }
}
