using System.ComponentModel.DataAnnotations.Schema;
using GEnums;

namespace DataSetsBase.Comunes.Metodos
{
    /// <summary>
    /// IPCC2001. GWP IPCC 2001 (Clima)
    /// </summary>
    /// <remarks>IPCC2001. GWP IPCC 2001 (Clima)</remarks>
    public abstract class IIPCC2001 : IImpacto {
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
        /// EPDIPCC_BIO. IPCC Biogenic GWP (ClimaBio)
        /// </summary>
        [Column("clima_bio")] public decimal? ClimaBio { get; set; }

        /// <summary>
        /// EPDIPCC_ALU. IPCC Land Use-Related GWP (ClimaTerreno)
        /// </summary>
        [Column("clima_terreno")] public decimal? ClimaTerreno { get; set; }

        /// <summary>
        /// EPDIPCC_ABS. IPCC Carbon removal GWP (ClimaAbsorciones)
        /// </summary>
        [Column("clima_absorciones")] public decimal? ClimaAbsorciones { get; set; }

        /// <summary>
        /// Writes the value for one impact type; null clears it. Impact types this method has no
        /// property for are ignored silently, so a caller gets no error when it sets an indicator
        /// this method does not track.
        /// </summary>
        public virtual void Set(TipoImpacto impacto, decimal? d) {
            switch (impacto) {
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
        /// Devuelve el valor para el impacto seleccionado
        /// </summary>
        /// <param name="impacto"></param>
        /// <returns></returns>
        public virtual decimal? Get(TipoImpacto impacto) {
            // Unlike Set, reading an untracked impact type throws NotImplementedException.
            // clima_fosil and recursos_combustibles are listed so they return null instead of
            // throwing. A new property needs a case both here and in Set, or it can be written but
            // never read, or the reverse.
            return impacto switch {
                TipoImpacto.clima            => Clima,
                TipoImpacto.clima_bio         => ClimaBio,
                TipoImpacto.clima_terreno     => ClimaTerreno,
                TipoImpacto.clima_20          => Clima20,
                TipoImpacto.clima_500         => Clima500,
                TipoImpacto.clima_absorciones => ClimaAbsorciones,
                TipoImpacto.clima_fosil       => null,
                TipoImpacto.recursos_combustibles  => null,
                _                            => throw new NotImplementedException()
            };
        }
    }
}
