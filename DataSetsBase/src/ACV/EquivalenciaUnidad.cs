/*
 * Maps ACV_EQUIVALENCIASUNIDADES: for each entorno and unit id, it relates a Cantidad in that unit
 * to a number of functional units. Both numbers default to 1, so a new row states a one-to-one
 * equivalence. Rows are deleted with their entorno.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using Microsoft.EntityFrameworkCore;

namespace DataSetsBase.ACV
{
	[Table("ACV_EQUIVALENCIASUNIDADES")]
	[PrimaryKey(nameof(IdEntorno), nameof(IduCantidad))]
	public class EquivalenciaUnidad
	{
		[Column("id_entorno")] [Required]
		public ushort IdEntorno { get; set; }

		[Column("idu_cantidad")] [Required]
		public short IduCantidad { get; set; }

		[Column("descripcion"), StringLength(255)]
		public string? Descripcion { get; set; }

		[Column("unidades_funcionales")] [Required]
		public double UnidadesFuncionales { get; set; } = 1;

		[Column("cantidad")] [Required]
		public double Cantidad { get; set; } = 1;

		[JsonIgnore]
		[ForeignKey("IdEntorno")]
		[DeleteBehavior(DeleteBehavior.Cascade)]
		[InverseProperty("EquivalenciaUnidadFK")]
		public virtual Entorno EntornoNav { get; set; }
	}
}
