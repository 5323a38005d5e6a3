namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.ACV;

/// <summary>
/// Calidad de coproductos (Todos los coproductos pueden convivir a la vez).
/// </summary>
[Table("ACV_COPRODUCTOS")]
[PrimaryKey(nameof(IdEntorno), nameof(IdElemento))]
public class Coproducto
{
	/// <summary>
	/// PK
	/// </summary>
	[Required]
	[Column("id_entorno")]
	public ushort IdEntorno { get; set; }
	/// <summary>
	/// PK
	/// </summary>
	[Required]
	[Column("id_elemento")]
	public ushort IdElemento { get; set; }
	/// <summary>
	/// Calidad del coproducto
	/// </summary>
	[Required]
	[Column("calidad")]
	public uint Calidad { get; set; } = 9362;

	/// <summary>
	/// Keyed by (entorno, elemento), so each Elemento has at most one Coproducto row. Deleting the
	/// Elemento deletes it.
	/// </summary>
	[JsonIgnore]
	[ForeignKey(nameof(IdEntorno) + "," + nameof(IdElemento))]
	[DeleteBehavior(DeleteBehavior.Cascade)]
	[InverseProperty(nameof(Elemento.CoproductoFK))]
	public virtual Elemento ElementoNav { get; set; }
}
