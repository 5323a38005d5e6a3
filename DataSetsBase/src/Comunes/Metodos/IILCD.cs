/*
 * Stores the twenty-eight indicators of this impact set as nullable decimals, each mapped to a
 * column, and exposes them through Set and Get keyed by TipoImpacto. Both switches list the same
 * twenty-eight keys, and each key touches exactly one property, so what Set writes under a key is
 * what Get returns for it. Several indicators come as a total plus parts: clima with its bio,
 * terreno and fosil parts, and the ecotoxicity and toxicity totals with their org, inorg and metal
 * parts. Each part is stored on its own, and nothing here adds the parts into the total or checks
 * that they agree. Unknown keys are ignored by Set and rejected by Get.
 */
using System.ComponentModel.DataAnnotations.Schema;
using GEnums;

namespace DataSetsBase.Comunes.Metodos
{
    /// <summary>
    /// ILCD. EF 3.0
    /// </summary>
    /// <remarks>ILCD_EF_30.ILCD_EF_30</remarks>
    public abstract class IILCD : IImpacto  
    {
        /// <summary>
        /// Column names follow the TipoImpacto member names letter for letter, so the key, the
        /// column and the switch cases share one spelling even where the property is written in
        /// CamelCase.
        /// </summary>
        [Column("acidificacion")] public decimal? Acidificacion { get; set; }
        [Column("clima")] public decimal? Clima { get; set; }
        /// <summary>
        /// ClimaBio, ClimaTerreno and ClimaFosil sit beside Clima as separate columns. Set may fill
        /// the total without its parts, or the parts without the total, and any one left unset
        /// reads back as null.
        /// </summary>
        [Column("clima_bio")] public decimal? ClimaBio { get; set; }
        [Column("clima_terreno")] public decimal? ClimaTerreno { get; set; }
        [Column("clima_fosil")] public decimal? ClimaFosil { get; set; }
        /// <summary>
        /// Ecotoxicidad and its org, inorg and metal parts follow the same total-plus-parts
        /// pattern, with no derived relation between them.
        /// </summary>
        [Column("ecotoxicidad")] public decimal? Ecotoxicidad { get; set; }
        [Column("ecotoxicidad_org")] public decimal? EcotoxicidadOrg { get; set; }
        [Column("ecotoxicidad_inorg")] public decimal? EcotoxicidadInorg { get; set; }
        [Column("ecotoxicidad_metal")] public decimal? EcotoxicidadMetal { get; set; }
        [Column("eutrofizacion_agua")] public decimal? EutrofizacionAgua { get; set; }
        [Column("eutrofizacion_mar")] public decimal? EutrofizacionMar { get; set; }
        [Column("eutrofizacion_terrestre")] public decimal? EutrofizacionTerrestre { get; set; }
        [Column("ionizacion_humana")] public decimal? IonizacionHumana { get; set; }
        [Column("ozono")] public decimal? Ozono { get; set; }
        [Column("ozono_fotoquimico")] public decimal? OzonoFotoquimico { get; set; }
        [Column("particulas")] public decimal? Particulas { get; set; }
        /// <summary>
        /// ToxicidadCancer and its three parts form another such family, mirrored by the ncancer
        /// family below.
        /// </summary>
        [Column("toxicidad_cancer")] public decimal? ToxicidadCancer { get; set; }
        [Column("toxicidad_cancer_org")] public decimal? ToxicidadCancerOrg { get; set; }
        [Column("toxicidad_cancer_inorg")] public decimal? ToxicidadCancerInorg { get; set; }
        [Column("toxicidad_cancer_metal")] public decimal? ToxicidadCancerMetal { get; set; }
        /// <summary>
        /// The "ncancer" columns back the ToxicidadNoCancer properties, and Set and Get reach them
        /// through the toxicidad_ncancer* impact types.
        /// </summary>
        [Column("toxicidad_ncancer")] public decimal? ToxicidadNoCancer { get; set; }
        [Column("toxicidad_ncancer_org")] public decimal? ToxicidadNoCancerOrg { get; set; }
        [Column("toxicidad_ncancer_inorg")] public decimal? ToxicidadNoCancerInorg { get; set; }
        [Column("toxicidad_ncancer_metal")] public decimal? ToxicidadNoCancerMetal { get; set; }
        /// <summary>
        /// The last four indicators have no parts and map one to one onto their keys.
        /// </summary>
        [Column("uso_terreno")] public decimal? UsoTerreno { get; set; }
        [Column("recursos_agua")] public decimal? RecursosAgua { get; set; }
        [Column("recursos_combustibles")] public decimal? RecursosCombustibles { get; set; }
        [Column("recursos_reserva_final")] public decimal? RecursosReservaFinal { get; set; }

        /// <summary>
        /// Rellena el indicador correspondiente
        /// </summary>
        /// <param name="impacto"></param>
        /// <param name="d"></param>
        public void Set(TipoImpacto impacto, decimal? d)
        {
            // There is no default arm. A key this class does not hold, such as clima_20, is
            // ignored, and the call returns without error. Passing null for d clears the stored
            // value. For example, Set(TipoImpacto.clima_fosil, 0.8m) stores 0.8 in ClimaFosil and
            // leaves Clima untouched.
            switch (impacto)
            {
                case TipoImpacto.acidificacion: Acidificacion = d; break;
                case TipoImpacto.clima: Clima = d; break;
                case TipoImpacto.clima_bio: ClimaBio = d; break;
                // The cases are ordered differently from the properties: fosil comes before
                // terreno here, and inorg before org below. The order has no effect because each
                // case matches one distinct key.
                case TipoImpacto.clima_fosil: ClimaFosil = d; break;
                case TipoImpacto.clima_terreno: ClimaTerreno = d; break;
                case TipoImpacto.ecotoxicidad: Ecotoxicidad = d; break;
                case TipoImpacto.ecotoxicidad_inorg: EcotoxicidadInorg = d; break;
                case TipoImpacto.ecotoxicidad_org: EcotoxicidadOrg = d; break;
                case TipoImpacto.ecotoxicidad_metal: EcotoxicidadMetal = d; break;
                case TipoImpacto.eutrofizacion_agua: EutrofizacionAgua = d; break;
                case TipoImpacto.eutrofizacion_mar: EutrofizacionMar = d; break;
                case TipoImpacto.eutrofizacion_terrestre: EutrofizacionTerrestre = d; break;
                case TipoImpacto.ionizacion_humana: IonizacionHumana = d; break;
                case TipoImpacto.ozono: Ozono = d; break;
                case TipoImpacto.ozono_fotoquimico: OzonoFotoquimico = d; break;
                case TipoImpacto.particulas: Particulas = d; break;
                case TipoImpacto.toxicidad_cancer: ToxicidadCancer = d; break;
                case TipoImpacto.toxicidad_cancer_org: ToxicidadCancerOrg = d; break;
                case TipoImpacto.toxicidad_cancer_inorg: ToxicidadCancerInorg = d; break;
                case TipoImpacto.toxicidad_cancer_metal: ToxicidadCancerMetal = d; break;
                case TipoImpacto.toxicidad_ncancer: ToxicidadNoCancer = d; break;
                case TipoImpacto.toxicidad_ncancer_org: ToxicidadNoCancerOrg = d; break;
                case TipoImpacto.toxicidad_ncancer_inorg: ToxicidadNoCancerInorg = d; break;
                case TipoImpacto.toxicidad_ncancer_metal: ToxicidadNoCancerMetal = d; break;
                case TipoImpacto.uso_terreno: UsoTerreno = d; break;
                case TipoImpacto.recursos_agua: RecursosAgua = d; break;
                case TipoImpacto.recursos_combustibles: RecursosCombustibles = d; break;
                // This is the last of the twenty-eight cases. A property added above without a
                // case here can be filled only by assigning it directly.
                case TipoImpacto.recursos_reserva_final: RecursosReservaFinal = d; break;
            }
        }

        /// <summary>
        /// devuelve el valor del impacto
        /// </summary>
        /// <param name="impacto">impacto que quiero</param>
        /// <returns></returns>
        public decimal? Get(TipoImpacto impacto)
        {
            // Get covers the same keys, and any other key throws NotImplementedException; for
            // example, Get(TipoImpacto.clima_20) throws. Unlike the IPCC classes, which answer
            // recursos_combustibles with a fixed null, here that key returns the stored
            // RecursosCombustibles value.
            return impacto switch
            {
                TipoImpacto.acidificacion => Acidificacion,
                TipoImpacto.clima => Clima,
                TipoImpacto.clima_bio => ClimaBio,
                TipoImpacto.clima_fosil => ClimaFosil,
                TipoImpacto.clima_terreno => ClimaTerreno,
                TipoImpacto.ecotoxicidad => Ecotoxicidad,
                TipoImpacto.ecotoxicidad_inorg => EcotoxicidadInorg,
                TipoImpacto.ecotoxicidad_org => EcotoxicidadOrg,
                TipoImpacto.ecotoxicidad_metal => EcotoxicidadMetal,
                TipoImpacto.eutrofizacion_agua => EutrofizacionAgua,
                TipoImpacto.eutrofizacion_mar => EutrofizacionMar,
                TipoImpacto.eutrofizacion_terrestre => EutrofizacionTerrestre,
                TipoImpacto.ionizacion_humana => IonizacionHumana,
                TipoImpacto.ozono => Ozono,
                TipoImpacto.ozono_fotoquimico => OzonoFotoquimico,
                TipoImpacto.particulas => Particulas,
                TipoImpacto.toxicidad_cancer => ToxicidadCancer,
                TipoImpacto.toxicidad_cancer_inorg => ToxicidadCancerInorg,
                TipoImpacto.toxicidad_cancer_org => ToxicidadCancerOrg,
                TipoImpacto.toxicidad_cancer_metal => ToxicidadCancerMetal,
                TipoImpacto.toxicidad_ncancer => ToxicidadNoCancer,
                TipoImpacto.toxicidad_ncancer_inorg => ToxicidadNoCancerInorg,
                TipoImpacto.toxicidad_ncancer_org => ToxicidadNoCancerOrg,
                TipoImpacto.toxicidad_ncancer_metal => ToxicidadNoCancerMetal,
                TipoImpacto.uso_terreno => UsoTerreno,
                TipoImpacto.recursos_agua => RecursosAgua,
                TipoImpacto.recursos_combustibles => RecursosCombustibles,
                TipoImpacto.recursos_reserva_final => RecursosReservaFinal,
                _ => throw new NotImplementedException()
            };
        }
    }
}
