/*
 * Maps IIIPCC2013 to ECOINVENT_IPCC2013, adding only the navigation that links the inherited Id to
 * EcoinventId.
 */
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataSetsBase.Ecoinvent;

[Table("ECOINVENT_IPCC2013"), PrimaryKey(nameof(Id))]
public class IPCC2013 : IIIPCC2013
{
   [ForeignKey(nameof(Id)), InverseProperty(nameof(EcoinventId.IPCC2013_FK))]
   public virtual EcoinventId? EcoinventIdNav { get; set; }
}
