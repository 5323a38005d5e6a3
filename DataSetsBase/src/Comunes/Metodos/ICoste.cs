using System.ComponentModel.DataAnnotations.Schema;

namespace DataSetsBase.Comunes.Metodos
{
    /// <summary>
    /// Base for a result that carries only a cost. coste is the only category it
    /// handles.
    /// </summary>
    public abstract class ICoste
        : IImpacto
    {
        [Column("coste")]
        public decimal? Coste { get; set; }

        /// <summary>
        /// Other categories are silently ignored, matching the other method bases.
        /// </summary>
        public void Set(GEnums.TipoImpacto impacto, decimal? d)
        {
            if (impacto == GEnums.TipoImpacto.coste)
            {
                Coste = d;
            }
        }

        /// <summary>
        /// Any other category throws, so only coste can be read.
        /// </summary>
        public decimal? Get(GEnums.TipoImpacto impacto)
        {
            if (impacto == GEnums.TipoImpacto.coste)
                return Coste;
            else
            {
                throw new System.NotImplementedException();
            }
        }
    }
}
