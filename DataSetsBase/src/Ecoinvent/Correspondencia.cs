/*
 * Maps one row of a lookup table that pairs an IdAntigua with an IdNueva, a decimal Factor and
 * short codes for each side, the second code on each side being optional.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using Microsoft.EntityFrameworkCore;

namespace DataSetsBase.Ecoinvent;

/// <summary>
/// The key is IdAntigua alone, so each IdAntigua appears in at most one row, while IdNueva is an
/// ordinary column.
/// </summary>
[PrimaryKey(nameof(IdAntigua))]
public class Correspondencia
{
   [Column("id_antigua"), DatabaseGenerated(DatabaseGeneratedOption.None), Required]
   public ulong IdAntigua { get; set; }
   [Column("id_nueva"), Required]
   public ulong IdNueva { get; set; }
   [Column("factor"), Required]
   public decimal Factor { get; set; }
   [Column("idu_para_antigua"), Required]
   public short IduParaAntigua { get; set; }
   [Column("idu_para2_antigua")]
   public short? IduPara2Antigua { get; set; }
   [Column("idu_para_nueva"), Required]
   public short IduParaNueva { get; set; }
   [Column("idu_para2_nueva")]
   public short? IduPara2Nueva { get; set; }
}
