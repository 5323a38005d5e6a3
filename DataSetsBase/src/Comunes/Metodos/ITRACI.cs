/*
 * Abstract IImpacto base with nine nullable decimal impact columns, read and written by
 * TipoImpacto through the same Set/Get pattern as IReCiPe_ep_s: unlisted kinds are ignored by Set
 * and make Get throw.
 */
using DataSetsBase.ACV;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataSetsBase.Comunes.Metodos
{
    /// <summary>
    /// Shares clima, ozono, ozono_fotoquimico, particulas and both toxicidad columns with
    /// IReCiPe_ep_s, adds acidificacion, ecotoxicidad and eutrofizacion, and has neither
    /// ionizacion_humana, recursos_agua nor any suffixed variant.
    /// </summary>
    public abstract class ITRACI : IImpacto
    {
        [Column("acidificacion")]
        public decimal? Acidificacion { get; set; }
        [Column("clima")]
        public decimal? Clima { get; set; }
        [Column("ecotoxicidad")]
        public decimal? Ecotoxicidad { get; set; }
        [Column("eutrofizacion")]
        public decimal? Eutrofizacion { get; set; }
        [Column("ozono")]
        public decimal? Ozono { get; set; }
        [Column("ozono_fotoquimico")]
        public decimal? OzonoFotoquimico { get; set; }
        [Column("particulas")]
        public decimal? Particulas { get; set; }
        [Column("toxicidad_cancer")]
        public decimal? ToxicidadCancer { get; set; }
        [Column("toxicidad_ncancer")]
        public decimal? ToxicidadNoCancer { get; set; }

        /// <summary>
        /// Set(GEnums.TipoImpacto.clima_20, 1m) reaches default and leaves every column unchanged,
        /// while Set(GEnums.TipoImpacto.clima, null) clears Clima.
        /// </summary>
        public void Set(GEnums.TipoImpacto impacto, decimal? d)
        {
            switch (impacto)
            {
                case GEnums.TipoImpacto.acidificacion: Acidificacion = d; break;
                case GEnums.TipoImpacto.clima: Clima = d; break;
                case GEnums.TipoImpacto.ecotoxicidad: Ecotoxicidad = d; break;
                case GEnums.TipoImpacto.eutrofizacion: Eutrofizacion = d; break;
                case GEnums.TipoImpacto.ozono: Ozono = d; break;
                case GEnums.TipoImpacto.ozono_fotoquimico: OzonoFotoquimico = d; break;
                case GEnums.TipoImpacto.particulas: Particulas = d; break;
                case GEnums.TipoImpacto.toxicidad_cancer: ToxicidadCancer = d; break;
                case GEnums.TipoImpacto.toxicidad_ncancer: ToxicidadNoCancer = d; break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Each case matches one in Set; Get(GEnums.TipoImpacto.clima_20) throws
        /// NotImplementedException instead of returning null, so both switches must gain a case
        /// together when a column is added.
        /// </summary>
        public decimal? Get(GEnums.TipoImpacto impacto)
        {
            switch (impacto)
            {
                case GEnums.TipoImpacto.acidificacion: return Acidificacion;
                case GEnums.TipoImpacto.clima: return Clima;
                case GEnums.TipoImpacto.ecotoxicidad: return Ecotoxicidad;
                case GEnums.TipoImpacto.eutrofizacion: return Eutrofizacion;
                case GEnums.TipoImpacto.ozono: return Ozono;
                case GEnums.TipoImpacto.ozono_fotoquimico: return OzonoFotoquimico;
                case GEnums.TipoImpacto.particulas: return Particulas;
                case GEnums.TipoImpacto.toxicidad_cancer: return ToxicidadCancer;
                case GEnums.TipoImpacto.toxicidad_ncancer: return ToxicidadNoCancer;
                default: throw new NotImplementedException();
            }
        }
    }
}
