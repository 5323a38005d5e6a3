/*
 * Maps ECOINVENT_IPCC_ECO straight onto IIPCC_ECO with no intermediate base. It therefore declares
 * its own Id and clima columns and repeats the Get/Set routing of IIIPCC2001 and IIIPCC2013. Id
 * also serves as the one-to-one link to EcoinventId.
 */
using DataSetsBase.Comunes.Metodos;
using DataSetsBase.Fuentes_Comunes;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataSetsBase.Ecoinvent;

[Table("ECOINVENT_IPCC_ECO"), PrimaryKey(nameof(Id))]
public class IPCCeco : IIPCC_ECO, IClimaDirectasIndirectas
{
   [Column("id"), DatabaseGenerated(DatabaseGeneratedOption.None), Required]
   public ulong Id { get; set; }

   [Column("clima_directas")]
   public decimal? ClimaDirectas { get; set; }

   [Column("clima_indirectas")]
   public decimal? ClimaIndirectas { get; set; }

   [ForeignKey(nameof(Id)), InverseProperty(nameof(EcoinventId.IPCCeco_FK))]
   public virtual EcoinventId? EcoinventIdNav { get; set; }


   #region Hereda de IIPCC_ECO
   /// <summary>
   /// This method handles the two clima cases, and every other impact goes to the IIPCC_ECO Set. A
   /// further impact stored in this class needs a case in both Set and Get, or the two will
   /// disagree.
   /// </summary>
   public override void Set(GEnums.TipoImpacto impacto, decimal? d)
   {
      switch (impacto)
      {
         case GEnums.TipoImpacto.clima_directas:
            ClimaDirectas = d;
            break;
         case GEnums.TipoImpacto.clima_indirectas:
            ClimaIndirectas = d;
            break;
         default:
            base.Set(impacto, d);
            break;
      }
   }
   /// <summary>
   /// A null ClimaDirectas or ClimaIndirectas is returned as null, not passed on to base.Get.
   /// </summary>
   public override decimal? Get(GEnums.TipoImpacto impacto)
   {
      return impacto switch
      {
         GEnums.TipoImpacto.clima_directas => ClimaDirectas,
         GEnums.TipoImpacto.clima_indirectas => ClimaIndirectas,
         _ => base.Get(impacto),
      };
   }
   #endregion
}
