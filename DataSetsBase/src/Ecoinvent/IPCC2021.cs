/*
 * Reuses the IIIPCC2001 base for ECOINVENT_IPCC2021, so it has the same clima columns and Get/Set
 * routing, keyed by Id to EcoinventId.
 */
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataSetsBase.Ecoinvent;

[Table("ECOINVENT_IPCC2021"), PrimaryKey(nameof(Id))]
public class IPCC2021 : IIIPCC2001
{
   [ForeignKey(nameof(Id)), InverseProperty(nameof(EcoinventId.IPCC2021_FK))]
   public virtual EcoinventId? EcoinventIdNav { get; set; }
}
