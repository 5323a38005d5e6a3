using System.ComponentModel.DataAnnotations.Schema;

namespace DataSetsBase.Comunes.Metodos
{
    /// <summary>
    /// Abstract base for results of the European footprint method. Several column names
    /// (acidificacion, clima, ecotoxicidad, ozono, uso_terreno, recursos_combustibles,
    /// recursos_reserva_final) match those used by ICML. Only the Column strings are shared; the
    /// properties are declared separately in each class. Set and Get here accept only the
    /// categories listed in their cases. Multi-category enum values such as Clima20 are ignored by
    /// Set and make Get throw.
    /// </summary>
    public abstract class IEF31 : IImpacto
    {
        [Column("acidificacion")]
        public decimal? Acidificacion { get; set; }

        [Column("recursos_agua")]
        public decimal? RecursosAgua { get; set; }

        [Column("clima")]
        public decimal? Clima { get; set; }

        /// <summary>
        /// Clima, ClimaBio, ClimaFosil and ClimaTerreno are four independent columns. Nothing here
        /// computes Clima from the other three or checks that they add up to it.
        /// </summary>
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

        /// <summary>
        /// Each toxicity family has a total column plus inorganic and organic splits. Like the
        /// climate columns, each is stored exactly as given and never derived from the others.
        /// </summary>
        [Column("toxicidad_cancer")]
        public decimal? ToxicidadCancer { get; set; }

        [Column("toxicidad_cancer_inorg")]
        public decimal? ToxicidadCancerInorg { get; set; }

        [Column("toxicidad_cancer_org")]
        public decimal? ToxicidadCancerOrg { get; set; }

        /// <summary>
        /// The column uses "ncancer" while the property and enum use "NoCancer". Keep the string if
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
        /// Same contract as the multi-category base. A null d clears the value, and a category
        /// without a case here is dropped without error.
        /// </summary>
        public void Set(GEnums.TipoImpacto impacto, decimal? d)
        {
            switch (impacto)
            {
                case GEnums.TipoImpacto.Acidificacion:
                    Acidificacion = d;
                    break;
                case GEnums.TipoImpacto.RecursosAgua:
                    RecursosAgua = d;
                    break;
                case GEnums.TipoImpacto.Clima:
                    Clima = d;
                    break;
                case GEnums.TipoImpacto.ClimaBio:
                    ClimaBio = d;
                    break;
                case GEnums.TipoImpacto.ClimaFosil:
                    ClimaFosil = d;
                    break;
                case GEnums.TipoImpacto.ClimaTerreno:
                    ClimaTerreno = d;
                    break;
                case GEnums.TipoImpacto.Ecotoxicidad:
                    Ecotoxicidad = d;
                    break;
                case GEnums.TipoImpacto.EcotoxicidadInorg:
                    EcotoxicidadInorg = d;
                    break;
                case GEnums.TipoImpacto.EcotoxicidadOrg:
                    EcotoxicidadOrg = d;
                    break;
                case GEnums.TipoImpacto.EutrofizacionAgua:
                    EutrofizacionAgua = d;
                    break;
                case GEnums.TipoImpacto.EutrofizacionMar:
                    EutrofizacionMar = d;
                    break;
                case GEnums.TipoImpacto.EutrofizacionTerrestre:
                    EutrofizacionTerrestre = d;
                    break;
                case GEnums.TipoImpacto.Ozono:
                    Ozono = d;
                    break;
                case GEnums.TipoImpacto.OzonoFotoquimico:
                    OzonoFotoquimico = d;
                    break;
                case GEnums.TipoImpacto.Particulas:
                    Particulas = d;
                    break;
                case GEnums.TipoImpacto.IonizacionHumana:
                    IonizacionHumana = d;
                    break;
                // The enum names ReservaRecursosCombustibles and ReservaFinal map to
                // RecursosCombustibles and RecursosReservaFinal, the same pairings used in ICML.
                case GEnums.TipoImpacto.ReservaRecursosCombustibles:
                    RecursosCombustibles = d;
                    break;
                case GEnums.TipoImpacto.ReservaFinal:
                    RecursosReservaFinal = d;
                    break;
                case GEnums.TipoImpacto.ToxicidadCancer:
                    ToxicidadCancer = d;
                    break;
                case GEnums.TipoImpacto.ToxicidadCancerInorg:
                    ToxicidadCancerInorg = d;
                    break;
                case GEnums.TipoImpacto.ToxicidadCancerOrg:
                    ToxicidadCancerOrg = d;
                    break;
                case GEnums.TipoImpacto.ToxicidadNoCancer:
                    ToxicidadNoCancer = d;
                    break;
                case GEnums.TipoImpacto.ToxicidadNoCancerInorg:
                    ToxicidadNoCancerInorg = d;
                    break;
                case GEnums.TipoImpacto.ToxicidadNoCancerOrg:
                    ToxicidadNoCancerOrg = d;
                    break;
                case GEnums.TipoImpacto.UsoTerreno:
                    UsoTerreno = d;
                    break;
                // The silent ignore lets one list of categories be applied to records of every
                // method without checking which method each record uses.
                default: // Cualquier cosa que no aplique a fase IAO que lo ignore
                    break;

            }
        }

        /// <summary>
        /// Returns null for a category that has a case but no stored value. A category with no case
        /// throws NotImplementedException, so the case lists here and in Set must match.
        /// </summary>
        public decimal? Get(GEnums.TipoImpacto impacto)
        {
            switch (impacto)
            {
                case GEnums.TipoImpacto.Acidificacion:
                    return Acidificacion;
                case GEnums.TipoImpacto.RecursosAgua:
                    return RecursosAgua;
                case GEnums.TipoImpacto.Clima:
                    return Clima;
                case GEnums.TipoImpacto.ClimaBio:
                    return ClimaBio;
                case GEnums.TipoImpacto.ClimaFosil:
                    return ClimaFosil;
                case GEnums.TipoImpacto.ClimaTerreno:
                    return ClimaTerreno;
                case GEnums.TipoImpacto.Ecotoxicidad:
                    return Ecotoxicidad;
                case GEnums.TipoImpacto.EcotoxicidadInorg:
                    return EcotoxicidadInorg;
                case GEnums.TipoImpacto.EcotoxicidadOrg:
                    return EcotoxicidadOrg;
                case GEnums.TipoImpacto.EutrofizacionAgua:
                    return EutrofizacionAgua;
                case GEnums.TipoImpacto.EutrofizacionMar:
                    return EutrofizacionMar;
                case GEnums.TipoImpacto.EutrofizacionTerrestre:
                    return EutrofizacionTerrestre;
                case GEnums.TipoImpacto.Ozono:
                    return Ozono;
                case GEnums.TipoImpacto.OzonoFotoquimico:
                    return OzonoFotoquimico;
                case GEnums.TipoImpacto.Particulas:
                    return Particulas;
                case GEnums.TipoImpacto.IonizacionHumana:
                    return IonizacionHumana;
                case GEnums.TipoImpacto.ReservaRecursosCombustibles:
                    return RecursosCombustibles;
                case GEnums.TipoImpacto.ReservaFinal:
                    return RecursosReservaFinal;
                case GEnums.TipoImpacto.ToxicidadCancer:
                    return ToxicidadCancer;
                case GEnums.TipoImpacto.ToxicidadCancerInorg:
                    return ToxicidadCancerInorg;
                case GEnums.TipoImpacto.ToxicidadCancerOrg:
                    return ToxicidadCancerOrg;
                case GEnums.TipoImpacto.ToxicidadNoCancer:
                    return ToxicidadNoCancer;
                case GEnums.TipoImpacto.ToxicidadNoCancerInorg:
                    return ToxicidadNoCancerInorg;
                case GEnums.TipoImpacto.ToxicidadNoCancerOrg:
                    return ToxicidadNoCancerOrg;
                case GEnums.TipoImpacto.UsoTerreno:
                    return UsoTerreno;
                // The throw tells apart a category that belongs to another method from one that
                // simply has no value yet.
                default:
                    throw new System.NotImplementedException();
            }
        }
    }
}
