using ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.ACV;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Base;

/// <summary>
/// Tabla de datos maestros para vincular flujos EcoinventFlujo con elementos de Ecoinvent
/// </summary>
[Table("ECOINVENT_ID")]
[PrimaryKey(nameof(Id))]
public class EcoinventId
{
	/// <summary>
	/// PK
	/// </summary>
	[DatabaseGenerated(DatabaseGeneratedOption.None)]
	[Required]
	[Column("id")]
	public ulong Id { get; set; }

	/// <summary>
	/// Reverse side of FlujoEcoinvent.EcoinventIdNav. It is excluded from JSON so that serializing
	/// a master id does not pull in every linked flow and loop back through the navigation.
	/// </summary>
	[JsonIgnore]
	[InverseProperty(nameof(FlujoEcoinvent.EcoinventIdNav))]
	public virtual ICollection<FlujoEcoinvent> FlujoEcoinventFK { get; set; }
}
