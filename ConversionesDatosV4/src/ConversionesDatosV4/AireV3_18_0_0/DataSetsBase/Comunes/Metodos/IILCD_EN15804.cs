/*
 * Carries only the four climate results Clima, ClimaBio, ClimaTerreno and ClimaFosil in
 * column-mapped nullable properties, with Set writing and Get reading them by TipoImpacto.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using ConversionesDatosV4.AireV3_18_0_0.GEnums;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Comunes.Metodos;

public abstract class IILCD_EN15804 : IImpacto
{
    [Column("clima")] public decimal? Clima { get; set; }
    [Column("clima_bio")] public decimal? ClimaBio { get; set; }
    [Column("clima_terreno")] public decimal? ClimaTerreno { get; set; }
    [Column("clima_fosil")] public decimal? ClimaFosil { get; set; }

    /// <summary>
    /// Any other member, acidificacion included, is ignored here, while Get throws
    /// NotImplementedException for it; Set and Get cover the same four members.
    /// </summary>
    public void Set(TipoImpacto impacto, decimal? d)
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
            case TipoImpacto.clima_fosil:
                ClimaFosil = d;
                break;
        }
    }

    /// <summary>
    /// Not virtual, unlike in the IIPCC classes, so a derived type cannot override it to handle
    /// more members.
    /// </summary>
    public decimal? Get(TipoImpacto impacto)
    {
        return impacto switch
        {
            TipoImpacto.clima => Clima,
            TipoImpacto.clima_bio => ClimaBio,
            TipoImpacto.clima_fosil => ClimaFosil,
            TipoImpacto.clima_terreno => ClimaTerreno,
            _ => throw new NotImplementedException()
        };
    }
}
