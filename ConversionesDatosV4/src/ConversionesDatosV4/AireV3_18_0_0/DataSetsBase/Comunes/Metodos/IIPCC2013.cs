/*
 * Follows the same pattern as IIPCC2001 minus Clima500: five climate results stored in
 * column-mapped nullable properties and reached by TipoImpacto through overridable Set and Get.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using ConversionesDatosV4.AireV3_18_0_0.GEnums;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Comunes.Metodos;

public abstract class IIPCC2013 : IImpacto
{
    [Column("clima_20")] public decimal? Clima20 { get; set; }
    [Column("clima")] public decimal? Clima { get; set; }
    [Column("clima_bio")] public decimal? ClimaBio { get; set; }
    [Column("clima_terreno")] public decimal? ClimaTerreno { get; set; }
    [Column("clima_absorciones")] public decimal? ClimaAbsorciones { get; set; }

    /// <summary>
    /// clima_500, clima_fosil and any other unlisted member are dropped silently, while Get throws
    /// for clima_500 and clima_fosil rather than returning null.
    /// </summary>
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
            case TipoImpacto.clima_absorciones:
                ClimaAbsorciones = d;
                break;
        }
    }

    /// <summary>
    /// clima_directas and clima_indirectas always read as null, since no property backs them and
    /// Set ignores them; every other member outside the five stored ones throws.
    /// </summary>
    public virtual decimal? Get(TipoImpacto impacto)
    {
        return impacto switch
        {
            TipoImpacto.clima => Clima,
            TipoImpacto.clima_bio => ClimaBio,
            TipoImpacto.clima_terreno => ClimaTerreno,
            TipoImpacto.clima_20 => Clima20,
            TipoImpacto.clima_absorciones => ClimaAbsorciones,
            TipoImpacto.clima_directas => null,
            TipoImpacto.clima_indirectas => null,
            _ => throw new NotImplementedException()
        };
    }
}
