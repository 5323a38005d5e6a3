/*
 * Abstract IImpacto base holding twenty nullable decimal impact columns, with Set and Get switches
 * that map a TipoImpacto value to one of them. Both switches list the same twenty cases, and each
 * handled enum member has one property whose column name equals the member's name. A null passed
 * to Set clears the column, and Get returns null for cleared and never-set columns alike. Kinds
 * outside the twenty are ignored by Set but make Get throw.
 */
using DataSetsBase.ACV;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using GEnums;

namespace DataSetsBase.Comunes.Metodos
{
    /// <summary>
    /// Carries no Table attribute of its own; each derived entity inherits these column mappings.
    /// </summary>
    public abstract class IReCiPe_ep_s : IImpacto
    {
        // -= Complementarios =-

        [Column("clima_20")]
        public decimal? Clima20 { get; set; }
        /// <summary>
        /// The plain-named properties (Clima, Ozono, IonizacionHumana and so on) are handled by the
        /// first block of cases in Set and Get, the suffixed ones by the second.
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
        /// Writes d into the property matching impacto. Any TipoImpacto outside the twenty cases
        /// reaches default and is dropped without error: Set(TipoImpacto.acidificacion, 2.5m)
        /// changes nothing, since this class has no acidificacion column.
        /// </summary>
        public void Set(TipoImpacto impacto, decimal? d)
        {
            switch (impacto)
            {
                case TipoImpacto.clima: Clima = d; break;
                case TipoImpacto.ionizacion_humana: IonizacionHumana = d; break;
                case TipoImpacto.ozono: Ozono = d; break;
                case TipoImpacto.ozono_fotoquimico: OzonoFotoquimico = d; break;
                case TipoImpacto.particulas: Particulas = d; break;
                case TipoImpacto.toxicidad_cancer: ToxicidadCancer = d; break;
                case TipoImpacto.toxicidad_ncancer: ToxicidadNoCancer = d; break;
                case TipoImpacto.recursos_agua: RecursosAgua = d; break;


                // Suffixed variants. Adding a column means adding a case here and the matching
                // case in Get; otherwise Set drops the value silently or Get throws for it.
                case TipoImpacto.clima_20: Clima20 = d; break;
                case TipoImpacto.clima_e: ClimaE = d; break;
                case TipoImpacto.ozono_20: Ozono20 = d; break;
                case TipoImpacto.ozono_e: OzonoE = d; break;
                case TipoImpacto.ionizacion_20: Ionizacion20 = d; break;
                case TipoImpacto.ionizacion_e: IonizacionE = d; break;
                case TipoImpacto.particulas_i: ParticulasI = d; break;
                case TipoImpacto.toxicidad_cancer_i: ToxicidadCancerI = d; break;
                case TipoImpacto.toxicidad_cancer_e: ToxicidadCancerE = d; break;
                case TipoImpacto.toxicidad_ncancer_i: ToxicidadNoCancerI = d; break;
                case TipoImpacto.toxicidad_ncancer_e: ToxicidadNoCancerE = d; break;
                case TipoImpacto.recursos_agua_i: RecursosAguaI = d; break;
                default:
                    break;
            }
        }



        /// <summary>
        /// Mirrors Set case for case, but throws NotImplementedException for any unlisted kind:
        /// Get(TipoImpacto.acidificacion) throws rather than returning null, so callers looping
        /// over every TipoImpacto must keep to the twenty kinds handled here.
        /// </summary>
        public decimal? Get(TipoImpacto impacto)
        {
            switch (impacto)
            {
                case TipoImpacto.clima: return Clima;
                case TipoImpacto.ionizacion_humana: return IonizacionHumana;
                case TipoImpacto.ozono: return Ozono;
                case TipoImpacto.ozono_fotoquimico: return OzonoFotoquimico;
                case TipoImpacto.particulas: return Particulas;
                case TipoImpacto.toxicidad_cancer: return ToxicidadCancer;
                case TipoImpacto.toxicidad_ncancer: return ToxicidadNoCancer;
                case TipoImpacto.recursos_agua: return RecursosAgua;

                case TipoImpacto.clima_20: return Clima20;
                case TipoImpacto.clima_e: return ClimaE;
                case TipoImpacto.ozono_20: return Ozono20;
                case TipoImpacto.ozono_e: return OzonoE;
                case TipoImpacto.ionizacion_20: return Ionizacion20;
                case TipoImpacto.ionizacion_e: return IonizacionE;
                case TipoImpacto.particulas_i: return ParticulasI;
                case TipoImpacto.toxicidad_cancer_i: return ToxicidadCancerI;
                case TipoImpacto.toxicidad_cancer_e: return ToxicidadCancerE;
                case TipoImpacto.toxicidad_ncancer_i: return ToxicidadNoCancerI;
                case TipoImpacto.toxicidad_ncancer_e: return ToxicidadNoCancerE;
                case TipoImpacto.recursos_agua_i: return RecursosAguaI;

                // Throwing here separates an unsupported kind from a supported column that simply
                // holds null.
                default: throw new NotImplementedException();
            }
        }
    }
}
