using DataSetsBase.ACV;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using GEnums;

namespace DataSetsBase.Comunes.Metodos
{
    /// <summary>
    /// Impact columns for one result row, keyed by TipoImpacto. Every property here must appear in
    /// both Set and Get, or that impact is silently dropped on write or throws on read.
    /// </summary>
    public abstract class IReCiPe_ep_s : IImpacto
    {
        // -= Complementarios =-

        [Column("clima_20")]
        public decimal? Clima20 { get; set; }
        /// <summary>
        /// Column attributes apply to the property that follows, across blank lines, so each
        /// attribute still maps the property below it.
        /// </summary>
        [Column("clima")]

        public decimal? Clima { get; set; }
        [Column("clima_e")]

        public decimal? ClimaE { get; set; }

        [Column("ozono_20")]

        public decimal? Ozono20 { get; set; }
        [Column("ozono")]

        public decimal? Ozono { get; set; }
        [Column("ozono_e")]

        public decimal? OzonoE { get; set; }

        [Column("ionizacion_20")]

        public decimal? Ionizacion20 { get; set; }
        [Column("ionizacion_humana")]

        public decimal? IonizacionHumana { get; set; }
        [Column("ionizacion_e")]

        public decimal? IonizacionE { get; set; }

        [Column("ozono_fotoquimico")]

        public decimal? OzonoFotoquimico { get; set; }

        [Column("particulas_i")]

        public decimal? ParticulasI { get; set; }
        [Column("particulas")]

        public decimal? Particulas { get; set; }

        [Column("toxicidad_cancer_i")]

        public decimal? ToxicidadCancerI { get; set; }
        [Column("toxicidad_cancer")]

        public decimal? ToxicidadCancer { get; set; }
        [Column("toxicidad_cancer_e")]

        public decimal? ToxicidadCancerE { get; set; }

        [Column("toxicidad_ncancer_i")]

        public decimal? ToxicidadNoCancerI { get; set; }
        [Column("toxicidad_ncancer")]

        public decimal? ToxicidadNoCancer { get; set; }
        [Column("toxicidad_ncancer_e")]

        public decimal? ToxicidadNoCancerE { get; set; }

        [Column("recursos_agua_i")]

        public decimal? RecursosAguaI { get; set; }
        [Column("recursos_agua")]

        public decimal? RecursosAgua { get; set; }

        /// <summary>
        /// Writes one impact value; a null d clears the column. Impacts this class has no column
        /// for fall to default and are ignored without error.
        /// </summary>
        public void Set(TipoImpacto impacto, decimal? d)
        {
            // The first group covers impacts shared with other methods; the second covers the _20,
            // _E and _I columns that only this class carries.
            switch (impacto)
            {
                case TipoImpacto.Clima: Clima = d; break;
                case TipoImpacto.IonizacionHumana: IonizacionHumana = d; break;
                case TipoImpacto.Ozono: Ozono = d; break;
                case TipoImpacto.OzonoFotoquimico: OzonoFotoquimico = d; break;
                case TipoImpacto.Particulas: Particulas = d; break;
                case TipoImpacto.ToxicidadCancer: ToxicidadCancer = d; break;
                case TipoImpacto.ToxicidadNoCancer: ToxicidadNoCancer = d; break;
                case TipoImpacto.RecursosAgua: RecursosAgua = d; break;


                case TipoImpacto.Clima20: Clima20 = d; break;
                case TipoImpacto.ClimaE: ClimaE = d; break;
                case TipoImpacto.Ozono20: Ozono20 = d; break;
                case TipoImpacto.OzonoE: OzonoE = d; break;
                case TipoImpacto.Ionizacion20: Ionizacion20 = d; break;
                case TipoImpacto.IonizacionE: IonizacionE = d; break;
                case TipoImpacto.ParticulasI: ParticulasI = d; break;
                case TipoImpacto.ToxicidadCancerI: ToxicidadCancerI = d; break;
                case TipoImpacto.ToxicidadCancerE: ToxicidadCancerE = d; break;
                case TipoImpacto.ToxicidadNoCancerI: ToxicidadNoCancerI = d; break;
                case TipoImpacto.ToxicidadNoCancerE: ToxicidadNoCancerE = d; break;
                case TipoImpacto.RecursosAguaI: RecursosAguaI = d; break;
                default:
                    break;
            }
        }



        /// <summary>
        /// Reads one impact value. Unlike Set, an impact with no column here throws
        /// NotImplementedException, so callers must only ask for impacts this class maps.
        /// </summary>
        public decimal? Get(TipoImpacto impacto)
        {
            switch (impacto)
            {
                case TipoImpacto.Clima: return Clima;
                case TipoImpacto.IonizacionHumana: return IonizacionHumana;
                case TipoImpacto.Ozono: return Ozono;
                case TipoImpacto.OzonoFotoquimico: return OzonoFotoquimico;
                case TipoImpacto.Particulas: return Particulas;
                case TipoImpacto.ToxicidadCancer: return ToxicidadCancer;
                case TipoImpacto.ToxicidadNoCancer: return ToxicidadNoCancer;
                case TipoImpacto.RecursosAgua: return RecursosAgua;

                case TipoImpacto.Clima20: return Clima20;
                case TipoImpacto.ClimaE: return ClimaE;
                case TipoImpacto.Ozono20: return Ozono20;
                case TipoImpacto.OzonoE: return OzonoE;
                case TipoImpacto.Ionizacion20: return Ionizacion20;
                case TipoImpacto.IonizacionE: return IonizacionE;
                case TipoImpacto.ParticulasI: return ParticulasI;
                case TipoImpacto.ToxicidadCancerI: return ToxicidadCancerI;
                case TipoImpacto.ToxicidadCancerE: return ToxicidadCancerE;
                case TipoImpacto.ToxicidadNoCancerI: return ToxicidadNoCancerI;
                case TipoImpacto.ToxicidadNoCancerE: return ToxicidadNoCancerE;
                case TipoImpacto.RecursosAguaI: return RecursosAguaI;

                // Asymmetric with Set on purpose as far as the code shows: a read of an unmapped
                // impact fails loudly, a write is a no-op.
                default: throw new NotImplementedException();
            }
        }
    }
}
