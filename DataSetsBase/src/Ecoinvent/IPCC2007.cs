/*
 * Reuses the IIIPCC2001 base, with its clima columns and Get/Set routing, for table
 * ECOINVENT_IPCC2007, linked to EcoinventId by Id.
 */
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataSetsBase.Ecoinvent;

[Table("ECOINVENT_IPCC2007"), PrimaryKey(nameof(Id))]
public class IPCC2007 : IIIPCC2001
{
   [ForeignKey(nameof(Id)), InverseProperty(nameof(EcoinventId.IPCC2007_FK))]
   public virtual EcoinventId? EcoinventIdNav { get; set; }
}
