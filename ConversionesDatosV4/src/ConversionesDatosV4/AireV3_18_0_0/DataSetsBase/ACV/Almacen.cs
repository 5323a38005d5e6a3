namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.ACV;

/// <summary>
/// Almacenes (contenedores) de productos.
/// </summary>
[Table("ACV_ALMACENES")]
[PrimaryKey(nameof(IdEntorno), nameof(IdElemento), nameof(Id))]
public class Almacen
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
	/// true=> Se contempla las emisiones/gastos del producto en el almacén
	/// </summary>
	[Required]
	[Column("en_producto")]
	public bool EnProducto { get; set; }

	/// <summary>
	/// This is a shared-key one-to-one link. The whole composite primary key is also the foreign
	/// key to FlujoDataset, so an Almacen row exists only for a flow with the same (entorno,
	/// elemento, id). Deleting that flow deletes the Almacen row.
	/// </summary>
	[JsonIgnore]
	[ForeignKey(nameof(IdEntorno) + "," + nameof(IdElemento) + "," + nameof(Id))]
	[DeleteBehavior(DeleteBehavior.Cascade)]
	[InverseProperty(nameof(FlujoDataset.AlmacenFK))]
	public virtual FlujoDataset FlujoDatasetNav { get; set; }
}
