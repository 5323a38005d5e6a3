using ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.ACV;
using ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Comunes;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Base;

/// <summary>
/// Tabla de datos maestros para vincular flujos SytaLia con elementos de Biomass Supply Chains (SytaLia)
/// </summary>
[Table("SYTALIA_ID")]
[PrimaryKey(nameof(Id))]
public class SytaLiaId : ISytaLiaId
{
	/// <summary>
	/// Reverse side of FlujoDataset.SytaLiaIdNav. Unlike the other collections, it is not
	/// marked JsonIgnore, so serializing this entity includes the linked flows.
	/// </summary>
	[InverseProperty(nameof(FlujoDataset.SytaLiaIdNav))]
	public virtual ICollection<FlujoDataset> FlujoDatasetFK { get; set; }
}
