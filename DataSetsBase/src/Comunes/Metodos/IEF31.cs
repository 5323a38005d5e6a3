/*
 * Holds a second set of impact categories as nullable decimal columns, with Set and Get switching
 * on GEnums.TipoImpacto to write or read the matching property. Several categories share names
 * with ICML (acidificacion, clima, ecotoxicidad, ozono, uso_terreno and two recursos columns),
 * while others, such as the clima, ecotoxicidad, toxicidad and eutrofizacion breakdowns, exist
 * only here. As in ICML, Set drops categories it does not list and Get throws
 * NotImplementedException for them. A value therefore round-trips only if its enum case appears in
 * both switches.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace DataSetsBase.Comunes.Metodos
{
    /// <summary>
    /// An abstract base for results of this category set; it does not derive from ICML, so the
    /// shared column names are separate properties on unrelated classes.
    /// </summary>
    public abstract class IEF31 : IImpacto
    {
        [Column("acidificacion")]
        public decimal? Acidificacion { get; set; }

        [Column("recursos_agua")]
        public decimal? RecursosAgua { get; set; }

        /// <summary>
        /// Clima and its bio, fosil and terreno columns are stored independently; the code neither
        /// sums the three parts into Clima nor checks that they add up.
        /// </summary>
        [Column("clima")]
        public decimal? Clima { get; set; }

        [Column("clima_bio")]
        public decimal? ClimaBio { get; set; }

        [Column("clima_fosil")]
        public decimal? ClimaFosil { get; set; }

        [Column("clima_terreno")]
        public decimal? ClimaTerreno { get; set; }

        /// <summary>
        /// Ecotoxicidad has inorg and org parts stored beside the total, each with its own enum
        /// case.
        /// </summary>
        [Column("ecotoxicidad")]
        public decimal? Ecotoxicidad { get; set; }

        [Column("ecotoxicidad_inorg")]
        public decimal? EcotoxicidadInorg { get; set; }

        [Column("ecotoxicidad_org")]
        public decimal? EcotoxicidadOrg { get; set; }

        /// <summary>
        /// Eutrophication comes only as three compartments, agua, mar and terrestre; the plain
        /// eutrofizacion and eutrofizacion_europa cases used by ICML have no property here, so Set
        /// ignores them and Get throws.
        /// </summary>
        [Column("eutrofizacion_agua")]
        public decimal? EutrofizacionAgua { get; set; }

        [Column("eutrofizacion_mar")]
        public decimal? EutrofizacionMar { get; set; }

        [Column("eutrofizacion_terrestre")]
        public decimal? EutrofizacionTerrestre { get; set; }

        [Column("ozono")]
        public decimal? Ozono { get; set; }

        /// <summary>
        /// A single ozono_fotoquimico column, where ICML splits photochemical ozone into alto,
        /// bajo, MIR, MOIR and EBIR; those five enum values are unknown to this class.
        /// </summary>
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

        /// <summary>
        /// toxicidad_cancer and its inorg and org parts are three columns, and the ncancer columns
        /// below repeat the same split.
        /// </summary>
        [Column("toxicidad_cancer")]
        public decimal? ToxicidadCancer { get; set; }

        [Column("toxicidad_cancer_inorg")]
        public decimal? ToxicidadCancerInorg { get; set; }

        [Column("toxicidad_cancer_org")]
        public decimal? ToxicidadCancerOrg { get; set; }

        /// <summary>
        /// The column and enum use "ncancer" while the property uses "NoCancer". Keep the string if
        /// the property is renamed.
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
        /// Writes d, null included, into the one property that the category selects. Example:
        /// Set(clima_fosil, 4m) sets ClimaFosil to 4 and leaves Clima as it was.
        /// </summary>
        public void Set(GEnums.TipoImpacto impacto, decimal? d)
        {
            switch (impacto)
            {
                case GEnums.TipoImpacto.acidificacion:
                    Acidificacion = d;
                    break;
                case GEnums.TipoImpacto.recursos_agua:
                    RecursosAgua = d;
                    break;
                case GEnums.TipoImpacto.clima:
                    Clima = d;
                    break;
                case GEnums.TipoImpacto.clima_bio:
                    ClimaBio = d;
                    break;
                case GEnums.TipoImpacto.clima_fosil:
                    ClimaFosil = d;
                    break;
                case GEnums.TipoImpacto.clima_terreno:
                    ClimaTerreno = d;
                    break;
                case GEnums.TipoImpacto.ecotoxicidad:
                    Ecotoxicidad = d;
                    break;
                case GEnums.TipoImpacto.ecotoxicidad_inorg:
                    EcotoxicidadInorg = d;
                    break;
                case GEnums.TipoImpacto.ecotoxicidad_org:
                    EcotoxicidadOrg = d;
                    break;
                case GEnums.TipoImpacto.eutrofizacion_agua:
                    EutrofizacionAgua = d;
                    break;
                case GEnums.TipoImpacto.eutrofizacion_mar:
                    EutrofizacionMar = d;
                    break;
                case GEnums.TipoImpacto.eutrofizacion_terrestre:
                    EutrofizacionTerrestre = d;
                    break;
                case GEnums.TipoImpacto.ozono:
                    Ozono = d;
                    break;
                case GEnums.TipoImpacto.ozono_fotoquimico:
                    OzonoFotoquimico = d;
                    break;
                case GEnums.TipoImpacto.particulas:
                    Particulas = d;
                    break;
                case GEnums.TipoImpacto.ionizacion_humana:
                    IonizacionHumana = d;
                    break;
                // The enum names recursos_combustibles and recursos_reserva_final map to
                // RecursosCombustibles and RecursosReservaFinal, the same pairings used in ICML.
                case GEnums.TipoImpacto.recursos_combustibles:
                    RecursosCombustibles = d;
                    break;
                case GEnums.TipoImpacto.recursos_reserva_final:
                    RecursosReservaFinal = d;
                    break;
                // Each toxicity enum value maps to the property of the same breakdown; the ncancer
                // cases write the NoCancer properties.
                case GEnums.TipoImpacto.toxicidad_cancer:
                    ToxicidadCancer = d;
                    break;
                case GEnums.TipoImpacto.toxicidad_cancer_inorg:
                    ToxicidadCancerInorg = d;
                    break;
                case GEnums.TipoImpacto.toxicidad_cancer_org:
                    ToxicidadCancerOrg = d;
                    break;
                case GEnums.TipoImpacto.toxicidad_ncancer:
                    ToxicidadNoCancer = d;
                    break;
                case GEnums.TipoImpacto.toxicidad_ncancer_inorg:
                    ToxicidadNoCancerInorg = d;
                    break;
                case GEnums.TipoImpacto.toxicidad_ncancer_org:
                    ToxicidadNoCancerOrg = d;
                    break;
                case GEnums.TipoImpacto.uso_terreno:
                    UsoTerreno = d;
                    break;
                // Categories handled only by ICML, such as clima_20 or ozono_5, or coste from
                // ICoste, end here and are dropped without error.
                default: // Cualquier cosa que no aplique a fase IAO que lo ignore
                    break;

            }
        }

        /// <summary>
        /// Reads back what Set stored, using the same pairings; a null result can mean never set,
        /// set to null or loaded as null.
        /// </summary>
        public decimal? Get(GEnums.TipoImpacto impacto)
        {
            switch (impacto)
            {
                case GEnums.TipoImpacto.acidificacion:
                    return Acidificacion;
                case GEnums.TipoImpacto.recursos_agua:
                    return RecursosAgua;
                case GEnums.TipoImpacto.clima:
                    return Clima;
                case GEnums.TipoImpacto.clima_bio:
                    return ClimaBio;
                case GEnums.TipoImpacto.clima_fosil:
                    return ClimaFosil;
                case GEnums.TipoImpacto.clima_terreno:
                    return ClimaTerreno;
                case GEnums.TipoImpacto.ecotoxicidad:
                    return Ecotoxicidad;
                case GEnums.TipoImpacto.ecotoxicidad_inorg:
                    return EcotoxicidadInorg;
                case GEnums.TipoImpacto.ecotoxicidad_org:
                    return EcotoxicidadOrg;
                case GEnums.TipoImpacto.eutrofizacion_agua:
                    return EutrofizacionAgua;
                case GEnums.TipoImpacto.eutrofizacion_mar:
                    return EutrofizacionMar;
                case GEnums.TipoImpacto.eutrofizacion_terrestre:
                    return EutrofizacionTerrestre;
                case GEnums.TipoImpacto.ozono:
                    return Ozono;
                case GEnums.TipoImpacto.ozono_fotoquimico:
                    return OzonoFotoquimico;
                case GEnums.TipoImpacto.particulas:
                    return Particulas;
                case GEnums.TipoImpacto.ionizacion_humana:
                    return IonizacionHumana;
                case GEnums.TipoImpacto.recursos_combustibles:
                    return RecursosCombustibles;
                case GEnums.TipoImpacto.recursos_reserva_final:
                    return RecursosReservaFinal;
                case GEnums.TipoImpacto.toxicidad_cancer:
                    return ToxicidadCancer;
                case GEnums.TipoImpacto.toxicidad_cancer_inorg:
                    return ToxicidadCancerInorg;
                case GEnums.TipoImpacto.toxicidad_cancer_org:
                    return ToxicidadCancerOrg;
                case GEnums.TipoImpacto.toxicidad_ncancer:
                    return ToxicidadNoCancer;
                case GEnums.TipoImpacto.toxicidad_ncancer_inorg:
                    return ToxicidadNoCancerInorg;
                case GEnums.TipoImpacto.toxicidad_ncancer_org:
                    return ToxicidadNoCancerOrg;
                case GEnums.TipoImpacto.uso_terreno:
                    return UsoTerreno;
                // Get(clima_20) on this class throws even though Set(clima_20, x) returned
                // normally, because neither switch has that case.
                default:
                    throw new System.NotImplementedException();
            }
        }
    }
}
