/*
 * Entity Framework Core maps this partial class to ENTORNO_DOCUMENTOSADJUNTOS, keyed by entorno
 * and document id.
 */
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.ACV
{
	[Table("ENTORNO_DOCUMENTOSADJUNTOS")]
	[PrimaryKey(nameof(IdEntorno), nameof(Id))]
	public partial class EntornoDocumentoAdjunto : IDocumentoAdjunto
	{
		/// <summary>
		/// Deleting the entorno cascades to its attachments, and the back-reference stays out of
		/// JSON.
		/// </summary>
		[JsonIgnore]
		[ForeignKey("IdEntorno")]
		[DeleteBehavior(DeleteBehavior.Cascade)]
		[InverseProperty(nameof(Entorno.EntornoDocumentoAdjuntoFK))]
		public virtual Entorno EntornoNav { get; set; }
	}
}
