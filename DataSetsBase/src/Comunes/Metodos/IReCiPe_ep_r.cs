/*
 * Holds four nullable resource values, recursos_mineral_i, recursos_mineral, recursos_fosil and
 * recursos_fosil_e, bound to columns and accessed through Set and Get keyed by GEnums.TipoImpacto.
 * Among these classes it is the only one with recursos_fosil_e, and it lacks recursos_agua.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace DataSetsBase.Comunes.Metodos;

public abstract class IReCiPe_ep_r : IImpacto
{
    [Column("recursos_mineral_i")] public decimal? RecursosMineralI { get; set; }
    [Column("recursos_mineral")] public decimal? RecursosMineral { get; set; }
    [Column("recursos_fosil")] public decimal? RecursosFosil { get; set; }
    [Column("recursos_fosil_e")] public decimal? RecursosFosilE { get; set; }
    
    /// <summary>
    /// As in the other classes, Set ignores other kinds and Get throws for them, so
    /// Set(recursos_agua, 1m) here changes nothing.
    /// </summary>
    public void Set(GEnums.TipoImpacto impacto, decimal? d)
    {
        switch (impacto)
        {
            case GEnums.TipoImpacto.recursos_mineral_i: RecursosMineralI = d; break;
            case GEnums.TipoImpacto.recursos_mineral: RecursosMineral = d; break;
            case GEnums.TipoImpacto.recursos_fosil: RecursosFosil = d; break;
            case GEnums.TipoImpacto.recursos_fosil_e: RecursosFosilE = d; break;
        }
    }

    public decimal? Get(GEnums.TipoImpacto impacto)
    {
        return impacto switch
        {
            GEnums.TipoImpacto.recursos_mineral_i => RecursosMineralI,
            GEnums.TipoImpacto.recursos_mineral => RecursosMineral,
            GEnums.TipoImpacto.recursos_fosil => RecursosFosil,
            GEnums.TipoImpacto.recursos_fosil_e => RecursosFosilE,
            _ => throw new NotImplementedException()
        };
    }
}
