using ConversionesDatosV4.AireV3_18_0_0.GEnums;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Comunes.Metodos;

/// <summary>
/// Colección de decimales correspondientes a cada resultado según el método TRACI
/// </summary>
public abstract class ITRACI : IImpacto
{
	/// <summary>
	/// Acidificación [Mol H+ eq]
	/// </summary>
	[Column("acidificacion")]
	public decimal? Acidificacion { get; set; } = null;
	/// <summary>
	/// Efecto climático [kg CO2 eq]
	/// </summary>
	[Column("clima")]
	public decimal? Clima { get; set; } = null;
	/// <summary>
	/// Ecotoxicidad [CTUe]
	/// </summary>
	[Column("ecotoxicidad")]
	public decimal? Ecotoxicidad { get; set; } = null;
	/// <summary>
	/// Eutrofización Aguas [kg N eq]
	/// </summary>
	[Column("eutrofizacion")]
	public decimal? Eutrofizacion { get; set; } = null;
	/// <summary>
	/// Creación de ozono troposférico - Daño a la salud humana [Pers*ppm*h]
	/// </summary>
	[Column("ozono")]
	public decimal? Ozono { get; set; } = null;
	/// <summary>
	/// Creación de ozono troposférico - Daño a los ecosistemas [Mol NMVOC eq]
	/// </summary>
	[Column("ozono_fotoquimico")]
	public decimal? OzonoFotoquimico { get; set; } = null;
	/// <summary>
	/// Afección de partículas [kg PM2.5 eq]
	/// </summary>
	[Column("particulas")]
	public decimal? Particulas { get; set; } = null;
	/// <summary>
	/// Toxicidad humana con cáncer [CTUh]
	/// </summary>
	[Column("toxicidad_cancer")]
	public decimal? ToxicidadCancer { get; set; } = null;
	/// <summary>
	/// Toxicidad humana sin cáncer [CTUh]
	/// </summary>
	[Column("toxicidad_ncancer")]
	public decimal? ToxicidadNoCancer { get; set; } = null;

	/// <summary>
	/// Writes the value for one impact category into its matching column. A null value clears that
	/// column. An enum value with no case here is ignored without error, so a new category added to
	/// TipoImpacto is lost on Set until a case is added.
	/// </summary>
	public void Set(TipoImpacto impacto, decimal? d)
	{
		switch (impacto)
		{
			case TipoImpacto.acidificacion:
				this.Acidificacion = d; break;
			case TipoImpacto.clima:
				this.Clima = d; break;
			case TipoImpacto.ecotoxicidad:
				this.Ecotoxicidad = d; break;
			case TipoImpacto.eutrofizacion:
				this.Eutrofizacion = d; break;
			case TipoImpacto.ozono:
				this.Ozono = d; break;
			case TipoImpacto.ozono_fotoquimico:
				this.OzonoFotoquimico = d; break;
			case TipoImpacto.particulas:
				this.Particulas = d; break;
			case TipoImpacto.toxicidad_cancer:
				this.ToxicidadCancer = d; break;
			case TipoImpacto.toxicidad_ncancer:
				this.ToxicidadNoCancer = d; break;
		}
	}

	/// <summary>
	/// Reads the column for one impact category and returns null when no value was stored. Unlike
	/// Set, an enum value with no case here throws NotImplementedException. New TipoImpacto members
	/// therefore need a case in both methods.
	/// </summary>
	public decimal? Get(TipoImpacto impacto)
	{
		switch (impacto)
		{
			case TipoImpacto.acidificacion: return this.Acidificacion;
			case TipoImpacto.clima: return this.Clima;
			case TipoImpacto.ecotoxicidad: return this.Ecotoxicidad;
			case TipoImpacto.eutrofizacion: return this.Eutrofizacion;
			case TipoImpacto.ozono: return this.Ozono;
			case TipoImpacto.ozono_fotoquimico: return this.OzonoFotoquimico;
			case TipoImpacto.particulas: return this.Particulas;
			case TipoImpacto.toxicidad_cancer: return this.ToxicidadCancer;
			case TipoImpacto.toxicidad_ncancer: return this.ToxicidadNoCancer;
			// Get fails loudly while Set fails silently. Callers cannot assume that a value they
			// Set can always be read back with Get.
			default: throw new NotImplementedException();
		}
	}
}
