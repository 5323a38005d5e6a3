using DataSetsBase.ACV;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataSetsBase.Comunes.Metodos
{
    /// <summary>
    /// Impact columns for one result row under this method. Set and Get list the same nine impacts;
    /// a new property must be added to both switches.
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
        /// Stores d for a mapped impact; a null d clears it. Any other TipoImpacto is ignored, so
        /// passing another method's impact loses the value without notice.
        /// </summary>
        public void Set(GEnums.TipoImpacto impacto, decimal? d)
        {
            switch (impacto)
            {
                case GEnums.TipoImpacto.Acidificacion: Acidificacion = d; break;
                case GEnums.TipoImpacto.Clima: Clima = d; break;
                case GEnums.TipoImpacto.Ecotoxicidad: Ecotoxicidad = d; break;
                case GEnums.TipoImpacto.Eutrofizacion: Eutrofizacion = d; break;
                case GEnums.TipoImpacto.Ozono: Ozono = d; break;
                case GEnums.TipoImpacto.OzonoFotoquimico: OzonoFotoquimico = d; break;
                case GEnums.TipoImpacto.Particulas: Particulas = d; break;
                case GEnums.TipoImpacto.ToxicidadCancer: ToxicidadCancer = d; break;
                case GEnums.TipoImpacto.ToxicidadNoCancer: ToxicidadNoCancer = d; break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Returns the stored value, which may be null when never set. Any impact not listed throws
        /// NotImplementedException rather than returning null.
        /// </summary>
        public decimal? Get(GEnums.TipoImpacto impacto)
        {
            switch (impacto)
            {
                case GEnums.TipoImpacto.Acidificacion: return Acidificacion;
                case GEnums.TipoImpacto.Clima: return Clima;
                case GEnums.TipoImpacto.Ecotoxicidad: return Ecotoxicidad;
                case GEnums.TipoImpacto.Eutrofizacion: return Eutrofizacion;
                case GEnums.TipoImpacto.Ozono: return Ozono;
                case GEnums.TipoImpacto.OzonoFotoquimico: return OzonoFotoquimico;
                case GEnums.TipoImpacto.Particulas: return Particulas;
                case GEnums.TipoImpacto.ToxicidadCancer: return ToxicidadCancer;
                case GEnums.TipoImpacto.ToxicidadNoCancer: return ToxicidadNoCancer;
                default: throw new NotImplementedException();
            }
        }
    }
}
