namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Base;

/// <summary>
/// Cuenta el número de veces que el usuario ha abierto Aire. Se usa para la ventana de gracias como donante, etc.
/// </summary>
[Table("CONTADORES")]
[PrimaryKey(nameof(Idx))]
public class Contadores
{
	/// <summary>
	/// PK
	/// </summary>
	[DatabaseGenerated(DatabaseGeneratedOption.None)]
	[Required]
	[Column("idx")]
	public short Idx { get; set; }
	/// <summary>
	/// Texto con un número incremental codificado en Base64
	/// </summary>
	[Required]
	[Column("datos")]
	[StringLength(200)]
	public string Datos { get; set; }
	/// <summary>
	/// Número de licencia asociada a la base de datos
	/// </summary>
	[Required]
	[StringLength(10)]
	[Column("num_licencia")]
	public string NumLicencia { get; set; }
	/// <summary>
	/// true => Última sesión cerrada correctamente
	/// </summary>
	[Required]
	[Column("cierreOK")]
	public bool CierreOk { get; set; }
	/// <summary>
	/// Versión [NumVersión, FechaLanzamiento] de la base de datos
	/// </summary>
	[Required]
	[Column("version")]
	[StringLength(13)]
	public string Version { get; set; }
}
