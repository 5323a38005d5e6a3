/*
 * Maps ACV_ENERGIAS, an extension row for a FlujoDataset. It reuses that flow's full key, which
 * makes it one-to-one with the flow, and adds the required Externo flag.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using Microsoft.EntityFrameworkCore;

namespace DataSetsBase.ACV
{
	[Table("ACV_ENERGIAS")]
	[PrimaryKey(nameof(IdEntorno), nameof(IdElemento), nameof(Id))]
	public class Energia
	{
		[Column("id_entorno")] [Required]
		public ushort IdEntorno { get; set; }

		[Column("id_elementos")] [Required]
		public ushort IdElemento { get; set; }

		[Column("id")] [Required]
		public ushort Id { get; set; }

		[Column("externo")] [Required]
		public bool Externo { get; set; }

		/// <summary>
		/// Deleting the flow deletes this row. JsonIgnore stops serialization from looping back to
		/// the flow.
		/// </summary>
		[JsonIgnore]
		[ForeignKey("IdEntorno,IdElemento,Id")]
		[DeleteBehavior(DeleteBehavior.Cascade)]
		[InverseProperty("EnergiaFK")]
		public virtual FlujoDataset FlujoDatasetNav { get; set; }
	}
}
