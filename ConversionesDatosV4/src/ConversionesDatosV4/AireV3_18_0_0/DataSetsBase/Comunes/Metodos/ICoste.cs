/*
 * Holds a single nullable cost column and exposes it through Set and Get by TipoImpacto, like the
 * impact classes.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using ConversionesDatosV4.AireV3_18_0_0.GEnums;
using IImpacto = ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Comunes.Metodos.IImpacto;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Comunes.Metodos;

public abstract class ICoste : IImpacto
{
    [Column("coste")] public decimal? Coste { get; set; }

    /// <summary>
    /// Any other category is ignored here, but Get throws for it.
    /// </summary>
    public void Set(TipoImpacto impacto, decimal? d)
    {
        if(impacto == TipoImpacto.coste) 
            Coste = d;
    }

    public decimal? Get(TipoImpacto impacto)
    {
        if (impacto == TipoImpacto.coste)
            return Coste;
        else
            throw new NotImplementedException();
    }
}
