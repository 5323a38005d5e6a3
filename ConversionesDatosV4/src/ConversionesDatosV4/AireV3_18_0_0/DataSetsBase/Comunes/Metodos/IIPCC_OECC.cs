/*
 * Keeps a single climate result, written and read by TipoImpacto through virtual Set and Get.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System;
using ConversionesDatosV4.AireV3_18_0_0.GEnums;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Comunes.Metodos;

public abstract class IIPCC_OECC : IImpacto
{
	[Column("clima")] public decimal? Clima { get; set; }

	public virtual void Set(TipoImpacto impacto, decimal? d)
	{
		// Every member other than clima is ignored, yet Get still returns null for clima_directas
		// and clima_indirectas.
		if (impacto == TipoImpacto.clima) Clima = d;
	}

	public virtual decimal? Get(TipoImpacto impacto)
	{
		return impacto switch
		{
			TipoImpacto.clima => Clima,
			TipoImpacto.clima_directas => null,
			TipoImpacto.clima_indirectas => null,
			_ => throw new NotImplementedException()
		};
	}
}
