namespace DataSetsBase.ACV;

/// <summary>
/// Documentos sin referencias cruzadas que se han adjuntado en la elemento
/// </summary>
[Table("ACV_DOCUMENTOSADJUNTOS")]
[PrimaryKey(nameof(IdEntorno), nameof(IdElemento), nameof(Id))]
public class DocumentoAdjunto : IDocumentoAdjunto
{
	/// <summary>
	/// PK
	/// </summary>
	[Required]
	[Column("id_elemento")]
	public ushort IdElemento { get; set; }

	/// <summary>
	/// The foreign key reuses IdEntorno from IDocumentoAdjunto together with IdElemento. The parent
	/// Elemento must exist, and deleting it removes its attached documents.
	/// </summary>
	[JsonIgnore]
	[ForeignKey(nameof(IdEntorno) + "," + nameof(IdElemento))]
	[DeleteBehavior(DeleteBehavior.Cascade)]
	[InverseProperty(nameof(Elemento.DocumentoAdjuntoFK))]
	public virtual Elemento ElementoNav { get; set; }
}
