using System.ComponentModel.DataAnnotations.Schema;
using GEnums;

namespace DataSetsBase.Comunes.Metodos
{
    /// <summary>
    /// IPCC_OECC. GWP IPCC (Clima)
    /// </summary>
    /// <remarks>IPCC_OECC. GWP IPCC (Clima)</remarks>
    public abstract class IIPCC_OECC : IImpacto {
        /// <summary>
        /// EPDIPCC. IPCC 100 yr GWP (Clima)
        /// </summary>
        [Column("clima")] public decimal? Clima { get; set; }

        /// <summary>
        /// Only the 100-year value is kept, and Set ignores every other impact type.
        /// </summary>
        public virtual void Set(TipoImpacto impacto, decimal? d) {
            switch (impacto) {
                case TipoImpacto.clima:
                    Clima = d;
                    break;
            }
        }

        /// <summary>
        /// Devuelve el valor para el impacto seleccionado
        /// </summary>
        /// <param name="impacto"></param>
        /// <returns></returns>
        public virtual decimal? Get(TipoImpacto impacto) {
            // Reading anything except clima, clima_fosil or recursos_combustibles throws
            // NotImplementedException.
            return impacto switch {
                TipoImpacto.clima      => Clima,
                TipoImpacto.clima_fosil => null,
                TipoImpacto.recursos_combustibles => null,
                _                                => throw new NotImplementedException()
            };
        }
    }
}
