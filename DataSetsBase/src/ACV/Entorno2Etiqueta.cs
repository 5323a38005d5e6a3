/*
 * Maps ACV_ETN_ETIQUETAS, the many-to-many link between Entorno and Etiqueta, keyed by both ids.
 * The extra index on IdEtiqueta serves lookups by label, which the key, led by IdEntorno, does
 * not.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using Microsoft.EntityFrameworkCore;

namespace DataSetsBase.ACV
{
	[Table("ACV_ETN_ETIQUETAS")]
	[PrimaryKey(nameof(IdEntorno), nameof(IdEtiqueta))]
	[Index(nameof(IdEtiqueta), Name = "IX_ACV_ETN_ETIQUETAS_id_etiqueta")]
	public class Entorno2Etiqueta
	{
		[Column("id_entorno")] [Required]
		public ushort IdEntorno { get; set; }

		[Column("id_etiqueta")] [Required]
		public ushort IdEtiqueta { get; set; }

		/// <summary>
		/// Restrict: a label still linked to an entorno cannot be deleted.
		/// </summary>
		[ForeignKey("IdEtiqueta")]
		[DeleteBehavior(DeleteBehavior.Restrict)]
		[InverseProperty("EntornoACVEtiquetaFK")]
		public virtual Etiqueta EtiquetaNav { get; set; }

		/// <summary>
		/// Removing the entorno removes its links.
		/// </summary>
		[JsonIgnore]
		[ForeignKey("IdEntorno")]
		[DeleteBehavior(DeleteBehavior.Cascade)]
		[InverseProperty("EntornoACVEtiquetaFK")]
		public virtual Entorno EntornoNav { get; set; }
	}
}
