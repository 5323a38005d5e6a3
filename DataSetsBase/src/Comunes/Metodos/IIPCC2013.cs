using System.ComponentModel.DataAnnotations.Schema;
using GEnums;

namespace DataSetsBase.Comunes.Metodos
{
    /// <summary>
    /// IPCC2013. GWP IPCC 2013 (Clima)
    /// </summary>
    /// <remarks>IPCC2013. GWP IPCC 2013 (Clima)</remarks>
    public abstract class IIPCC2013 : IImpacto {
        /// <summary>
        /// EPDIPCC_20. IPCC 20 yr GWP (Clima_20)
        /// </summary>
        [Column("clima_20")] public decimal? Clima20 { get; set; }

        /// <summary>
        /// EPDIPCC. IPCC 100 yr GWP (Clima)
        /// </summary>
        [Column("clima")] public decimal? Clima { get; set; }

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
        /// Same contract as the 2001 class but without a 500-year value, so Set ignores Clima500
        /// and Get throws for it.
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
            // Clima500 is missing from this switch, so asking for it throws instead of returning
            // null. clima_fosil and recursos_combustibles return null.
            return impacto switch {
                TipoImpacto.clima           => Clima,
                TipoImpacto.clima_bio        => ClimaBio,
                TipoImpacto.clima_terreno    => ClimaTerreno,
                TipoImpacto.clima_20         => Clima20,
                TipoImpacto.clima_absorciones => ClimaAbsorciones,
                TipoImpacto.clima_fosil      => null,
                TipoImpacto.recursos_combustibles => null,
                _                           => throw new NotImplementedException()
            };
        }
    }
}
