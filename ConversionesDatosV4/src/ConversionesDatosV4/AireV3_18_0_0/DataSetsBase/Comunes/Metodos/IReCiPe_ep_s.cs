/*
 * Stores one record's health-compartment impact values as twenty nullable decimal columns and maps
 * each TipoImpacto category to one of them. Set writes a value into the matching property and Get
 * reads it back, and these two switches are the only link between a category and its column.
 * Adding a category therefore needs a property, its Column attribute and a case in both switches.
 * An unknown category is silently dropped by Set but makes Get throw, so a null from Get always
 * means a known column with no value.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using ConversionesDatosV4.AireV3_18_0_0.GEnums;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Comunes.Metodos
{
    /// <summary>
    /// Health compartment record with twenty columns, most grouped as base, _20/_i and _e variants
    /// of one indicator.
    /// </summary>
    public abstract class IReCiPe_ep_s : IImpacto
    {
        /// <summary>
        /// Each Column attribute binds its property to a table column by that string, so renaming
        /// the property keeps the mapping while changing the string moves where the value is
        /// stored.
        /// </summary>
        [Column("clima_20")]
        public decimal? Clima20 { get; set; }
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
        /// <summary>
        /// The base column here is ionizacion_humana rather than ionizacion, and the enum case uses
        /// the same name, so the base and its _20 and _e variants do not share one stem.
        /// </summary>
        [Column("ionizacion_humana")]
        public decimal? IonizacionHumana { get; set; }
        [Column("ionizacion_e")]
        public decimal? IonizacionE { get; set; }
        /// <summary>
        /// Only a base column exists for this indicator, with no _20, _i or _e variant.
        /// </summary>
        [Column("ozono_fotoquimico")]
        public decimal? OzonoFotoquimico { get; set; }
        /// <summary>
        /// Particulates have a base and an _i variant only; the water resource columns below follow
        /// the same two-column pattern.
        /// </summary>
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
        /// <summary>
        /// The properties say NoCancer while the columns and enum cases say ncancer; both switches
        /// match on the enum names.
        /// </summary>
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
        /// The cases follow a different order from Get, but each of the twenty categories appears
        /// once in both; any category outside them is ignored.
        /// </summary>
        public void Set(TipoImpacto impacto, decimal? d)
        {
            // Passing null clears a column, for example Set(TipoImpacto.clima, null) leaves Clima
            // null, and a later Get(TipoImpacto.clima) then returns null instead of throwing.
            switch (impacto)
            {
                // Base categories come first and their variants after; order does not matter
                // because the cases are mutually exclusive.
                case TipoImpacto.clima:
                    Clima = d; break;
                case TipoImpacto.ozono:
                    Ozono = d; break;
                case TipoImpacto.ionizacion_humana:
                    IonizacionHumana = d; break;
                case TipoImpacto.ozono_fotoquimico:
                    OzonoFotoquimico = d; break;
                case TipoImpacto.particulas:
                    Particulas = d; break;
                case TipoImpacto.toxicidad_cancer:
                    ToxicidadCancer = d; break;
                case TipoImpacto.toxicidad_ncancer:
                    ToxicidadNoCancer = d; break;
                case TipoImpacto.recursos_agua:
                    RecursosAgua = d; break;
                // Variant cases are looked up by exact enum value, so clima_20 and clima_e never
                // fall into the clima case above.
                case TipoImpacto.clima_20:
                    Clima20 = d; break;
                case TipoImpacto.clima_e:
                    ClimaE = d; break;
                case TipoImpacto.ozono_20:
                    Ozono20 = d; break;
                case TipoImpacto.ozono_e:
                    OzonoE = d; break;
                case TipoImpacto.ionizacion_20:
                    Ionizacion20 = d; break;
                case TipoImpacto.ionizacion_e:
                    IonizacionE = d; break;
                case TipoImpacto.particulas_i:
                    ParticulasI = d; break;
                case TipoImpacto.toxicidad_cancer_i:
                    ToxicidadCancerI = d; break;
                case TipoImpacto.toxicidad_cancer_e:
                    ToxicidadCancerE = d; break;
                case TipoImpacto.toxicidad_ncancer_i:
                    ToxicidadNoCancerI = d; break;
                case TipoImpacto.toxicidad_ncancer_e:
                    ToxicidadNoCancerE = d; break;
                case TipoImpacto.recursos_agua_i:
                    RecursosAguaI = d; break;
            }
        }
        /// <summary>
        /// Reads any of the twenty health categories; a category from another compartment, such as
        /// ozono_fotoquimico_eco, throws.
        /// </summary>
        public decimal? Get(TipoImpacto impacto)
        {
            // The default case throws, so d is assigned on every path that reaches the return, and
            // the compiler accepts it without an initial value.
            decimal? d;
            switch (impacto)
            {
                case TipoImpacto.clima_20: d = Clima20; break;
                case TipoImpacto.clima: d = Clima; break;
                case TipoImpacto.clima_e: d = ClimaE; break;
                case TipoImpacto.ozono_20: d = Ozono20; break;
                case TipoImpacto.ozono: d = Ozono; break;
                case TipoImpacto.ozono_e: d = OzonoE; break;
                case TipoImpacto.ionizacion_20: d = Ionizacion20; break;
                case TipoImpacto.ionizacion_humana: d = IonizacionHumana; break;
                case TipoImpacto.ionizacion_e: d = IonizacionE; break;
                case TipoImpacto.ozono_fotoquimico: d = OzonoFotoquimico; break;
                case TipoImpacto.particulas_i: d = ParticulasI; break;
                case TipoImpacto.particulas: d = Particulas; break;
                case TipoImpacto.toxicidad_cancer_i: d = ToxicidadCancerI; break;
                case TipoImpacto.toxicidad_cancer: d = ToxicidadCancer; break;
                case TipoImpacto.toxicidad_cancer_e: d = ToxicidadCancerE; break;
                case TipoImpacto.toxicidad_ncancer_i: d = ToxicidadNoCancerI; break;
                case TipoImpacto.toxicidad_ncancer: d = ToxicidadNoCancer; break;
                case TipoImpacto.toxicidad_ncancer_e: d = ToxicidadNoCancerE; break;
                case TipoImpacto.recursos_agua_i: d = RecursosAguaI; break;
                case TipoImpacto.recursos_agua: d = RecursosAgua; break;
                // Throwing here surfaces a category routed to the wrong record instead of
                // reporting it as missing data.
                default: throw new NotImplementedException();
            }

            // Worked example: Set(TipoImpacto.ozono_20, 1.5m) stores into Ozono20, and
            // Get(TipoImpacto.ozono_20) reads the same property and returns 1.5.
            return d;
        }
    }
}
