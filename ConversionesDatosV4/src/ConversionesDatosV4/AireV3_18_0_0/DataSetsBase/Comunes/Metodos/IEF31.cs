/*
 * Stores one group of environmental-impact indicator values as nullable decimals and maps each one
 * to a database column through the Column attribute. Callers can read or write any indicator by a
 * TipoImpacto value instead of by property name. Set and Get are two parallel switches over the
 * same 25 enum values. Each value goes to the property whose column name is spelled the same as
 * the enum member. The two methods treat values outside that list differently: Set ignores them
 * with no error, while Get throws. The class is abstract, so these properties exist only as part
 * of derived types.
 */
using ConversionesDatosV4.AireV3_18_0_0.GEnums;
using System.ComponentModel.DataAnnotations.Schema;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Comunes.Metodos
{

    /// <summary>
    /// Every indicator starts as null, and Set can also store null. A null read therefore covers
    /// both "never written" and "cleared", and neither one means zero.
    /// </summary>
    public abstract class IEF31 : IImpacto
    {

        /// <summary>
        /// Each column name is the lowercase TipoImpacto member that Set and Get route to this
        /// property. To add an indicator, add the property, its Column attribute and a case in both
        /// switches; otherwise the enum-based access skips it.
        /// </summary>
        [Column("acidificacion")]
            public decimal? Acidificacion { get; set; }
        [Column("recursos_agua")]
            public decimal? RecursosAgua { get; set; }
        [Column("clima")]
            public decimal? Clima { get; set; }
        [Column("clima_bio")]
            public decimal? ClimaBio { get; set; }
        [Column("clima_fosil")]
            public decimal? ClimaFosil { get; set; }
        [Column("clima_terreno")]
            public decimal? ClimaTerreno { get; set; }
        [Column("ecotoxicidad")]
            public decimal? Ecotoxicidad { get; set; }
        [Column("ecotoxicidad_inorg")]
            public decimal? EcotoxicidadInorg { get; set; }
        [Column("ecotoxicidad_org")]
            public decimal? EcotoxicidadOrg { get; set; }
        [Column("eutrofizacion_agua")]
            public decimal? EutrofizacionAgua { get; set; }
        [Column("eutrofizacion_mar")]
            public decimal? EutrofizacionMar { get; set; }
        [Column("eutrofizacion_terrestre")]
            public decimal? EutrofizacionTerrestre { get; set; }
        [Column("ozono")]
            public decimal? Ozono { get; set; }
        [Column("ozono_fotoquimico")]
            public decimal? OzonoFotoquimico { get; set; }
        [Column("particulas")]
            public decimal? Particulas { get; set; }
        [Column("ionizacion_humana")]
            public decimal? IonizacionHumana { get; set; }
        [Column("recursos_combustibles")]
            public decimal? RecursosCombustibles { get; set; }
        [Column("recursos_reserva_final")]
            public decimal? RecursosReservaFinal { get; set; }
        [Column("toxicidad_cancer")]
            public decimal? ToxicidadCancer { get; set; }
        [Column("toxicidad_cancer_inorg")]
            public decimal? ToxicidadCancerInorg { get; set; }
        [Column("toxicidad_cancer_org")]
            public decimal? ToxicidadCancerOrg { get; set; }
        /// <summary>
        /// The property name spells NoCancer, but the column and the enum member use ncancer.
        /// Storage follows the Column attribute, so renaming the property leaves the stored column
        /// name unchanged.
        /// </summary>
        [Column("toxicidad_ncancer")]
            public decimal? ToxicidadNoCancer { get; set; }
        [Column("toxicidad_ncancer_inorg")]
            public decimal? ToxicidadNoCancerInorg { get; set; }
        [Column("toxicidad_ncancer_org")]
            public decimal? ToxicidadNoCancerOrg { get; set; }
        [Column("uso_terreno")]
            public decimal? UsoTerreno { get; set; }

        /// <summary>
        /// Writes d into the property that impacto selects and overwrites any earlier value;
        /// passing null clears it. For example, Set(TipoImpacto.clima_fosil, 1.5m) makes ClimaFosil
        /// 1.5 and leaves Clima as it was, because no total is derived from its parts here.
        /// </summary>
        public void Set(TipoImpacto impacto, decimal? d)
        {
            switch (impacto)
            {
                case TipoImpacto.acidificacion:
                    this.Acidificacion = d;
                    break;
                case TipoImpacto.recursos_agua:
                    this.RecursosAgua = d;
                    break;
                case TipoImpacto.clima:
                    this.Clima = d;
                    break;
                case TipoImpacto.clima_bio:
                    this.ClimaBio = d;
                    break;
                case TipoImpacto.clima_fosil:
                    this.ClimaFosil = d;
                    break;
                case TipoImpacto.clima_terreno:
                    this.ClimaTerreno = d;
                    break;
                case TipoImpacto.ecotoxicidad:
                    this.Ecotoxicidad = d;
                    break;
                case TipoImpacto.ecotoxicidad_inorg:
                    this.EcotoxicidadInorg = d;
                    break;
                case TipoImpacto.ecotoxicidad_org:
                    this.EcotoxicidadOrg = d;
                    break;
                case TipoImpacto.eutrofizacion_agua:
                    this.EutrofizacionAgua = d;
                    break;
                case TipoImpacto.eutrofizacion_mar:
                    this.EutrofizacionMar = d;
                    break;
                case TipoImpacto.eutrofizacion_terrestre:
                    this.EutrofizacionTerrestre = d;
                    break;
                case TipoImpacto.ozono:
                    this.Ozono = d;
                    break;
                case TipoImpacto.ozono_fotoquimico:
                    this.OzonoFotoquimico = d;
                    break;
                case TipoImpacto.particulas:
                    this.Particulas = d;
                    break;
                case TipoImpacto.ionizacion_humana:
                    this.IonizacionHumana = d;
                    break;
                case TipoImpacto.recursos_combustibles:
                    this.RecursosCombustibles = d;
                    break;
                case TipoImpacto.recursos_reserva_final:
                    this.RecursosReservaFinal = d;
                    break;
                case TipoImpacto.toxicidad_cancer:
                    this.ToxicidadCancer = d;
                    break;
                case TipoImpacto.toxicidad_cancer_inorg:
                    this.ToxicidadCancerInorg = d;
                    break;
                case TipoImpacto.toxicidad_cancer_org:
                    this.ToxicidadCancerOrg = d;
                    break;
                case TipoImpacto.toxicidad_ncancer:
                    this.ToxicidadNoCancer = d;
                    break;
                case TipoImpacto.toxicidad_ncancer_inorg:
                    this.ToxicidadNoCancerInorg = d;
                    break;
                case TipoImpacto.toxicidad_ncancer_org:
                    this.ToxicidadNoCancerOrg = d;
                    break;
                case TipoImpacto.uso_terreno:
                    this.UsoTerreno = d;
                    break;
                // These five enum values have no property in this class, so they fall through to
                // the same break as default. Set(TipoImpacto.clima_directas, 5m) returns without
                // changing anything, and the caller gets no sign that the value was dropped.
                case TipoImpacto.clima_absorciones:
                case TipoImpacto.clima_directas:
                case TipoImpacto.clima_indirectas:
                case TipoImpacto.toxicidad_cancer_metal:
                case TipoImpacto.toxicidad_ncancer_metal:
                default:
                    break;
            }
        }
        /// <summary>
        /// Returns the stored value of the indicator that impacto selects, or null if it was never
        /// set. It accepts the same 25 values as Set, so values round-trip: after
        /// Set(TipoImpacto.ozono, 2m), Get(TipoImpacto.ozono) returns 2.
        /// </summary>
        public decimal? Get(TipoImpacto impacto)
        {
            switch (impacto)
            {
                case TipoImpacto.acidificacion:
                    return this.Acidificacion;
                case TipoImpacto.recursos_agua:
                    return this.RecursosAgua;
                case TipoImpacto.clima:
                    return this.Clima;
                case TipoImpacto.clima_bio:
                    return this.ClimaBio;
                case TipoImpacto.clima_fosil:
                    return this.ClimaFosil;
                case TipoImpacto.clima_terreno:
                    return this.ClimaTerreno;
                case TipoImpacto.ecotoxicidad:
                    return this.Ecotoxicidad;
                case TipoImpacto.ecotoxicidad_inorg:
                    return this.EcotoxicidadInorg;
                case TipoImpacto.ecotoxicidad_org:
                    return this.EcotoxicidadOrg;
                case TipoImpacto.eutrofizacion_agua:
                    return this.EutrofizacionAgua;
                case TipoImpacto.eutrofizacion_mar:
                    return this.EutrofizacionMar;
                case TipoImpacto.eutrofizacion_terrestre:
                    return this.EutrofizacionTerrestre;
                case TipoImpacto.ozono:
                    return this.Ozono;
                case TipoImpacto.ozono_fotoquimico:
                    return this.OzonoFotoquimico;
                case TipoImpacto.particulas:
                    return this.Particulas;
                case TipoImpacto.ionizacion_humana:
                    return this.IonizacionHumana;
                case TipoImpacto.recursos_combustibles:
                    return this.RecursosCombustibles;
                case TipoImpacto.recursos_reserva_final:
                    return this.RecursosReservaFinal;
                case TipoImpacto.toxicidad_cancer:
                    return this.ToxicidadCancer;
                case TipoImpacto.toxicidad_cancer_inorg:
                    return this.ToxicidadCancerInorg;
                case TipoImpacto.toxicidad_cancer_org:
                    return this.ToxicidadCancerOrg;
                case TipoImpacto.toxicidad_ncancer:
                    return this.ToxicidadNoCancer;
                case TipoImpacto.toxicidad_ncancer_inorg:
                    return this.ToxicidadNoCancerInorg;
                case TipoImpacto.toxicidad_ncancer_org:
                    return this.ToxicidadNoCancerOrg;
                case TipoImpacto.uso_terreno:
                    return this.UsoTerreno;
                // Any other value throws NotImplementedException instead of returning null,
                // including the five values that Set ignores quietly. A caller that loops over
                // every TipoImpacto member must limit itself to the values handled here or catch
                // the exception.
                default:
                    throw new System.NotImplementedException();
            }
        }
    }
}
