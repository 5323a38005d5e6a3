/*
 * Principal entity for ECOINVENT_ID, whose Id anchors the result tables of this namespace.
 * Compuesto and UPR rows point at it through collections, so many of them can share one Id. Each
 * single reference below pairs with a table that reuses this Id as its own key, which allows at
 * most one row of each kind per Id. Every navigation is nullable and holds only what has been
 * loaded or assigned.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace DataSetsBase.Ecoinvent;

[Table("ECOINVENT_ID"), PrimaryKey(nameof(Id))]
public class EcoinventId
{
   /// <summary>
   /// The database does not generate this value; the caller sets it, and dependent rows reuse it as
   /// their key.
   /// </summary>
   [Column("id"), DatabaseGenerated(DatabaseGeneratedOption.None), Required]
   public ulong Id { get; set; }


   #region Fuentes
   /// <summary>
   /// One-to-many: the reference lives on Compuesto.EcoinventIdNav, so any number of Compuesto rows
   /// may name the same Id.
   /// </summary>
   [InverseProperty(nameof(Compuesto.EcoinventIdNav))]
   public virtual ICollection<Compuesto>? Compuesto_FK { get; set; }
   [InverseProperty(nameof(UPR.EcoinventIdNav))]
   public virtual ICollection<UPR>? UPR_FK { get; set; }
   /// <summary>
   /// UPR points at EcoinventId through two navigations, EcoinventIdNav and EcoinventIdFlujoNav.
   /// The InverseProperty pairs keep these as two separate relationships; without them, EF cannot
   /// tell which collection belongs to which navigation.
   /// </summary>
   [InverseProperty(nameof(UPR.EcoinventIdFlujoNav))]
   public virtual ICollection<UPR>? UPRIdFlujo_FK { get; set; }

   /// <summary>
   /// From here down the references are one-to-one. In Coste, EF31, ILCD or IPCCeco, for example,
   /// Id is both key and foreign key, so each Id has at most one row of that kind.
   /// </summary>
   [InverseProperty(nameof(Agua.EcoinventIdNav))]
   public virtual Agua? Agua_FK { get; set; }
   [InverseProperty(nameof(CML.EcoinventIdNav))]
   public virtual CML? CML_FK { get; set; }
   [InverseProperty(nameof(Coste.EcoinventIdNav))]
   public virtual Coste? Coste_FK { get; set; }
   [InverseProperty(nameof(EPD_EN15804eco.EcoinventIdNav))]
   public virtual EPD_EN15804eco? EPD_EN15804eco_FK { get; set; }
   [InverseProperty(nameof(ILCD.EcoinventIdNav))]
   public virtual ILCD? ILCD_FK { get; set; }
   [InverseProperty(nameof(ILCD_EN15804.EcoinventIdNav))]
   public virtual ILCD_EN15804? ILCD_EN15804_FK { get; set; }
   [InverseProperty(nameof(EF31.EcoinventIdNav))]
   public virtual EF31? EF31_FK { get; set; }
   [InverseProperty(nameof(EF31_EN15804.EcoinventIdNav))]
   public virtual EF31_EN15804? EF31_EN15804_FK { get; set; }
   [InverseProperty(nameof(IPCC2001.EcoinventIdNav))]
   public virtual IPCC2001? IPCC2001_FK { get; set; }
   [InverseProperty(nameof(IPCC2007.EcoinventIdNav))]
   public virtual IPCC2007? IPCC2007_FK { get; set; }
   [InverseProperty(nameof(IPCC2013.EcoinventIdNav))]
   public virtual IPCC2013? IPCC2013_FK { get; set; }
   [InverseProperty(nameof(IPCC2013cf.EcoinventIdNav))]
   public virtual IPCC2013cf? IPCC2013cf_FK { get; set; }
   [InverseProperty(nameof(IPCCeco.EcoinventIdNav))]
   public virtual IPCCeco? IPCCeco_FK { get; set; }
   [InverseProperty(nameof(IPCC2021.EcoinventIdNav))]
   public virtual IPCC2021? IPCC2021_FK { get; set; }
   [InverseProperty(nameof(IPCCoecc.EcoinventIdNav))]
   public virtual IPCCoecc? IPCCoecc_FK { get; set; }
   [InverseProperty(nameof(ReCiPe.EcoinventIdNav))]
   public virtual ReCiPe? ReCiPe_FK { get; set; }
   [InverseProperty(nameof(ReCiPe_ep.EcoinventIdNav))]
   public virtual ReCiPe_ep? ReCiPe_ep_FK { get; set; }
   [InverseProperty(nameof(ReCiPe_ep_ea.EcoinventIdNav))]
   public virtual ReCiPe_ep_ea? ReCiPe_ep_ea_FK { get; set; }
   [InverseProperty(nameof(ReCiPe_ep_em.EcoinventIdNav))]
   public virtual ReCiPe_ep_em? ReCiPe_ep_em_FK { get; set; }
   [InverseProperty(nameof(ReCiPe_ep_et.EcoinventIdNav))]
   public virtual ReCiPe_ep_et? ReCiPe_ep_et_FK { get; set; }
   [InverseProperty(nameof(ReCiPe_ep_r.EcoinventIdNav))]
   public virtual ReCiPe_ep_r? ReCiPe_ep_r_FK { get; set; }
   [InverseProperty(nameof(ReCiPe_ep_s.EcoinventIdNav))]
   public virtual ReCiPe_ep_s? ReCiPe_ep_s_FK { get; set; }
   [InverseProperty(nameof(TRACI.EcoinventIdNav))]
   public virtual TRACI? TRACI_FK { get; set; }
   #endregion
}
