/*
 * Abstract base that gives IPCC2013 and IPCC2013cf an Id key and the nullable clima_directas and
 * clima_indirectas columns on top of IIPCC2013. Its Set and Get handle those two impacts locally
 * and pass any other TipoImpacto to the IIPCC2013 overrides.
 */
using DataSetsBase.Comunes.Metodos;
using DataSetsBase.Fuentes_Comunes;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataSetsBase.Ecoinvent;

public abstract class IIIPCC2013 : IIPCC2013, IClimaDirectasIndirectas
{
   [Column("id"), DatabaseGenerated(DatabaseGeneratedOption.None), Required]
   public ulong Id { get; set; }

   [Column("clima_directas")]
   public decimal? ClimaDirectas { get; set; }

   [Column("clima_indirectas")]
   public decimal? ClimaIndirectas { get; set; }


   #region Hereda de IIPCC2013
   /// <summary>
   /// Set(clima_indirectas, 2m) writes 2 to ClimaIndirectas only; an impact without a case here
   /// falls through to base.Set.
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
   /// Get mirrors Set, so after that call Get(clima_indirectas) returns 2, and returns null until a
   /// value is set.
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
