using System.ComponentModel.DataAnnotations.Schema;
using GEnums;

namespace DataSetsBase.Comunes.Metodos
{
    /// <summary>
    /// ILCD_EN15804. EF 3.0 (EN15804 indicators)
    /// </summary>
    /// <remarks>ILCD_EN15804. EF 3.0 (EN15804 indicators)</remarks>
    public abstract class IILCD_EN15804 : IImpacto  
    {
        /// <summary>
        /// These are the same four climate columns that the full EF class maps, kept under the same
        /// column names.
        /// </summary>
        [Column("clima")] public decimal? Clima { get; set; }
        [Column("clima_bio")] public decimal? ClimaBio { get; set; }
        [Column("clima_terreno")] public decimal? ClimaTerreno { get; set; }
        [Column("clima_fosil")] public decimal? ClimaFosil { get; set; }

        /// <summary>
        /// Rellena el indicador correspondiente
        /// </summary>
        /// <param name="impacto"></param>
        /// <param name="d"></param>
        public void Set(TipoImpacto impacto, decimal? d)
        {
            // Only the four climate indicators are kept, and every other impact type is ignored
            // without error.
            switch (impacto)
            {
                case TipoImpacto.clima: Clima = d; break;
                case TipoImpacto.clima_bio: ClimaBio = d; break;
                case TipoImpacto.clima_fosil: ClimaFosil = d; break;
                case TipoImpacto.clima_terreno: ClimaTerreno = d; break;
            }
        }

        /// <summary>
        /// devuelve el valor del impacto
        /// </summary>
        /// <param name="impacto">impacto que quiero</param>
        /// <returns></returns>
        public decimal? Get(TipoImpacto impacto)
        {
            // Anything outside the four climate types throws. Unlike the IPCC classes, there is no
            // null arm for recursos_combustibles.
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
}
