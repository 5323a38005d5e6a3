/*
 * Stores three climate results, Clima, Clima500 and Clima20, in column-mapped nullable properties,
 * written and read by TipoImpacto through virtual Set and Get.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System;
using ConversionesDatosV4.AireV3_18_0_0.GEnums;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Comunes.Metodos;

public abstract class IIPCC_ECO : IImpacto
{
	[Column("clima_20")] public decimal? Clima20 { get; set; }
	[Column("clima")] public decimal? Clima { get; set; }
	[Column("clima_500")] public decimal? Clima500 { get; set; }

	public virtual void Set(TipoImpacto impacto, decimal? d)
	{
		switch (impacto)
		{
			case TipoImpacto.clima:
				Clima = d;
				break;
			case TipoImpacto.clima_500:
				Clima500 = d;
				break;
			case TipoImpacto.clima_20:
				Clima20 = d;
				break;
		}
	}

	/// <summary>
	/// clima_directas and clima_indirectas return null without any storage behind them, while
	/// members such as clima_bio, which other classes keep, throw here.
	/// </summary>
	public virtual decimal? Get(TipoImpacto impacto)
	{
		return impacto switch
		{
			TipoImpacto.clima => Clima,
			TipoImpacto.clima_500 => Clima500,
			TipoImpacto.clima_20 => Clima20,
			TipoImpacto.clima_directas => null,
			TipoImpacto.clima_indirectas => null,
			_ => throw new NotImplementedException()
		};
	}
}
