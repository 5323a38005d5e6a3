using ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.ACV;
using ConversionesDatosV4.AireV3_18_0_0.GEnums;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Base;

/// <summary>
/// Representa a un Usuario del sistema
/// </summary>
[Table("USUARIO")]
[PrimaryKey(nameof(Id))]
[Index(nameof(Login), IsUnique = true, Name = "IX_USUARIO_login")]
public class Usuario
{
	/// <summary>
	/// PK
	/// </summary>
	[DatabaseGenerated(DatabaseGeneratedOption.None)]
	[Required]
	[Column("id_usuario")]
	public ushort Id { get; set; }
	/// <summary>
	/// Nombre de usuario en LOGIN
	/// Unique
	/// </summary>
	[Required]
	[Column("login")]
	[StringLength(20)]
	public string Login { get; set; }
	/// <summary>
	/// Clave del usuario codificada y encriptada
	/// </summary>
	[Required]
	[Column("password")]
	[StringLength(255)]
	public string Password { get; set; }
	/// <summary>
	/// Tipo del usuario
	/// </summary>
	[Required]
	[Column("tipo")]
	public TipoUsuario Tipo { get; set; } = TipoUsuario.Admin;
	/// <summary>
	/// Sesión abierta de este usuario (o NULL si está desconectado)
	/// </summary>
	[Column("id_sesion")]
	public long? IdSesion { get; set; }

	/// <summary>
	/// Single navigation, not a collection: each user maps to at most one Entorno through
	/// Entorno.UsuarioNav. It is left out of JSON so the user and the Entorno do not serialize each
	/// other in a loop.
	/// </summary>
	[JsonIgnore]
	[InverseProperty(nameof(Entorno.UsuarioNav))]
	public virtual Entorno EntornoFK { get; set; }
}
