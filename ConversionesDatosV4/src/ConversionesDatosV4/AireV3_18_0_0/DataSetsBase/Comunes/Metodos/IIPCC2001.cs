/*
 * Keeps six climate results, including the clima_20, clima_500 and clima_absorciones variants, in
 * column-mapped nullable properties. It exposes them by TipoImpacto through virtual Set and Get,
 * which derived types can override to handle more members.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using ConversionesDatosV4.AireV3_18_0_0.GEnums;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Comunes.Metodos;

public abstract class IIPCC2001 : IImpacto
{
    /// <summary>
    /// No property exists for clima_fosil, so Set ignores that member and Get throws for it.
    /// </summary>
    [Column("clima_20")] public decimal? Clima20 { get; set; }
    [Column("clima")] public decimal? Clima { get; set; }
    [Column("clima_500")] public decimal? Clima500 { get; set; }
    [Column("clima_bio")] public decimal? ClimaBio { get; set; }
    [Column("clima_terreno")] public decimal? ClimaTerreno { get; set; }
    [Column("clima_absorciones")] public decimal? ClimaAbsorciones { get; set; }

    public virtual void Set(TipoImpacto impacto, decimal? d)
    {
        switch (impacto)
        {
            case TipoImpacto.clima:
                Clima = d;
                break;
            case TipoImpacto.clima_bio:
                ClimaBio = d;
                break;
            case TipoImpacto.clima_terreno:
                ClimaTerreno = d;
                break;
            case TipoImpacto.clima_20:
                Clima20 = d;
                break;
            case TipoImpacto.clima_500:
                Clima500 = d;
                break;
            case TipoImpacto.clima_absorciones:
                ClimaAbsorciones = d;
                break;
        }
    }

    /// <summary>
    /// Get answers clima_directas and clima_indirectas with a constant null instead of throwing,
    /// although Set never stores them; an override that adds storage for those members must change
    /// both methods. Any other unlisted member throws NotImplementedException.
    /// </summary>
    public virtual decimal? Get(TipoImpacto impacto)
    {
        return impacto switch
        {
            TipoImpacto.clima => Clima,
            TipoImpacto.clima_bio => ClimaBio,
            TipoImpacto.clima_terreno => ClimaTerreno,
            TipoImpacto.clima_20 => Clima20,
            TipoImpacto.clima_500 => Clima500,
            TipoImpacto.clima_absorciones => ClimaAbsorciones,
            TipoImpacto.clima_directas => null,
            TipoImpacto.clima_indirectas => null,
            _ => throw new NotImplementedException()
        };
    }
}
