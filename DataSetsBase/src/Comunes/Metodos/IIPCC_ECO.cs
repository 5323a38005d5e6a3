using System.ComponentModel.DataAnnotations.Schema;
using GEnums;

namespace DataSetsBase.Comunes.Metodos
{
    /// <summary>
    /// IPCC_ECO. GWP IPCC (Clima)
    /// </summary>
    /// <remarks>IPCC_ECO. GWP IPCC (Clima)</remarks>
    public abstract class IIPCC_ECO : IImpacto {
        /// <summary>
        /// EPDIPCC_20. IPCC 20 yr GWP (Clima_20)
        /// </summary>
        [Column("clima_20")] public decimal? Clima20 { get; set; }

        /// <summary>
        /// EPDIPCC. IPCC 100 yr GWP (Clima)
        /// </summary>
        [Column("clima")] public decimal? Clima { get; set; }

        /// <summary>
        /// EPDIPCC_500. IPCC 500 yr GWP (Clima_500)
        /// </summary>
        [Column("clima_500")] public decimal? Clima500 { get; set; }

        /// <summary>
        /// Only the 20, 100 and 500-year values are kept. Every other impact type is dropped
        /// without an error.
        /// </summary>
        public virtual void Set(TipoImpacto impacto, decimal? d) {
            switch (impacto) {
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
        /// Devuelve el valor para el impacto seleccionado
        /// </summary>
        /// <param name="impacto"></param>
        /// <returns></returns>
        public virtual decimal? Get(TipoImpacto impacto) {
            // clima_fosil and recursos_combustibles read as null, while the biogenic, land-use and
            // removal types throw here even though the 2001 class returns them.
            return impacto switch {
                TipoImpacto.clima      => Clima,
                TipoImpacto.clima_500   => Clima500,
                TipoImpacto.clima_20    => Clima20,
                TipoImpacto.clima_fosil => null,
                TipoImpacto.recursos_combustibles => null,
                _                                => throw new NotImplementedException()
            };
        }
    }
}
