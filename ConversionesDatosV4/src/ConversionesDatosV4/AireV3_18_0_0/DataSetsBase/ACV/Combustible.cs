namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.ACV;

/// <summary>
/// Combustibles y/o recursos "no productos" de la matriz de A (porque a través de estos flujos se ajusta la matriz de consumos) con algunos atributos especiales.
/// </summary>
[Table("ACV_COMBUSTIBLES")]
[PrimaryKey(nameof(IdEntorno), nameof(IdElemento), nameof(Id))]
public class Combustible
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
	[Column("id_elementos")]
	public ushort IdElemento { get; set; }
	/// <summary>
	/// PK
	/// </summary>
	[Required]
	[Column("id")]
	public ushort Id { get; set; }
	/// <summary>
	/// true=> considerar emisiones de metano en la combustión
	/// </summary>
	[Required]
	[Column("combustion_metano")]
	public bool CombustionMetano { get; set; }

	/// <summary>
	/// Shared-key one-to-one with FlujoDataset, the same as Almacen. The key must match an existing
	/// flow, and deleting that flow removes this row.
	/// </summary>
	[JsonIgnore]
	[ForeignKey(nameof(IdEntorno) + "," + nameof(IdElemento) + "," + nameof(Id))]
	[DeleteBehavior(DeleteBehavior.Cascade)]
	[InverseProperty(nameof(FlujoDataset.CombustibleFK))]
	public virtual FlujoDataset FlujoDatasetNav { get; set; }
}
