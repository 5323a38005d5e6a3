namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.ACV;

/// <summary>
/// Dibujos creados en superficie de dibujo
/// </summary>
[Table("ACV_DIBUJOS")]
[PrimaryKey(nameof(IdEntorno), nameof(Id))]
public class Dibujo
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
	[DatabaseGenerated(DatabaseGeneratedOption.None)]
	[Required]
	[Column("id")]
	public ushort Id { get; set; }
	/// <summary>
	/// Posición [Valores en píxeles]
	/// </summary>
	[Required]
	[Column("x")]
	public double X { get; set; }
	/// <summary>
	/// Posición [Valores en píxeles]
	/// </summary>
	[Required]
	[Column("y")]
	public double Y { get; set; }
	/// <summary>
	/// Dimensiones
	/// </summary>
	[Required]
	[Column("ancho")]
	public double Ancho { get; set; }
	/// <summary>
	/// Dimensiones
	/// </summary>
	[Required]
	[Column("alto")]
	public double Alto { get; set; }
	/// <summary>
	/// Color del dibujo
	/// </summary>
	[Required]
	[Column("color")]
	public uint Color { get; set; } = 0xFF000000;

	/// <summary>
	/// Nullable, unlike Color, so a drawing may have no fill value. Null is stored as NULL and is
	/// never replaced by a default here.
	/// </summary>
	[Column("fondo")]
	public uint? Fondo { get; set; }
	/// <summary>
	/// Texto asociado al dibujo
	/// </summary>
	[Column("texto", TypeName = "TEXT")]
	[StringLength(65535)]
	public string Texto { get; set; }
	/// <summary>
	/// Fuente del texto asociado cuyo formato es:
	/// Fuente, Tamaño
	/// </summary>
	[Required]
	[Column("fuente")]
	[StringLength(255)]
	public string Fuente { get; set; } = "Verdana, 12pt";
	/// <summary>
	/// [0,..N] => Si el dibujo incluye un texto, la posición relativa del texto al dibujo
	/// </summary>
	[Column("posicion")]
	public byte? Posicion { get; set; }

	/// <summary>
	/// Drawings belong to one Entorno and are removed with it. The Id key is assigned by the
	/// application, not the database, and only has to be unique within its Entorno.
	/// </summary>
	[JsonIgnore]
	[ForeignKey(nameof(IdEntorno))]
	[DeleteBehavior(DeleteBehavior.Cascade)]
	[InverseProperty(nameof(Entorno.DibujoFK))]
	public virtual Entorno EntornoNav { get; set; }
}
