namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Base;

/// <summary>
/// Representa un mensaje de alerta del sistema
/// </summary>
[Table("ALERTAS")]
[PrimaryKey(nameof(Fecha))]
public class Alertas
{
	/// <summary>
	/// Fecha y hora en la que el sistema emitió la alerta
	/// </summary>
	[DatabaseGenerated(DatabaseGeneratedOption.None)]
	[Required]
	[Column("fecha")]
	public DateTime Fecha { get; set; }
	/// <summary>
	/// Mensaje de alerta
	/// </summary>
	[Required]
	[Column("mensaje")]
	[StringLength(250)]
	public string Mensaje { get; set; }
}
