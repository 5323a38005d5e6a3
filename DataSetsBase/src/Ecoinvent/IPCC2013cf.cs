/*
 * Stores IIIPCC2013 values in ECOINVENT_IPCC2013_CF; the inherited Id is both key and one-to-one
 * link to EcoinventId.
 */
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataSetsBase.Ecoinvent;

[Table("ECOINVENT_IPCC2013_CF"), PrimaryKey(nameof(Id))]
public class IPCC2013cf : IIIPCC2013
{
   [ForeignKey(nameof(Id)), InverseProperty(nameof(EcoinventId.IPCC2013cf_FK))]
   public virtual EcoinventId? EcoinventIdNav { get; set; }
}
