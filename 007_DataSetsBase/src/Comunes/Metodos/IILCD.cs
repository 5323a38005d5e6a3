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
        /// Column names are the database mapping. Renaming a property keeps its column, but
        /// changing a Column string moves the value to another column, and every class sharing that
        /// column name must agree.
        /// </summary>
        [Column("acidificacion")] public decimal? Acidificacion { get; set; }
        [Column("clima")] public decimal? Clima { get; set; }
        [Column("clima_bio")] public decimal? ClimaBio { get; set; }
        [Column("clima_terreno")] public decimal? ClimaTerreno { get; set; }
        [Column("clima_fosil")] public decimal? ClimaFosil { get; set; }
        [Column("ecotoxicidad")] public decimal? Ecotoxicidad { get; set; }
        [Column("ecotoxicidad_org")] public decimal? EcotoxicidadOrg { get; set; }
        /// <summary>
        /// The ecotoxicity subtypes are addressed by ToxicidadAgua* impact types in Set and Get,
        /// not by Ecotoxicidad* names. ToxicidadAgua maps to the inorganic column.
        /// </summary>
        [Column("ecotoxicidad_inorg")] public decimal? EcotoxicidadInorg { get; set; }
        [Column("ecotoxicidad_metal")] public decimal? EcotoxicidadMetal { get; set; }
        [Column("eutrofizacion_agua")] public decimal? EutrofizacionAgua { get; set; }
        [Column("eutrofizacion_mar")] public decimal? EutrofizacionMar { get; set; }
        [Column("eutrofizacion_terrestre")] public decimal? EutrofizacionTerrestre { get; set; }
        [Column("ionizacion_humana")] public decimal? IonizacionHumana { get; set; }
        [Column("ozono")] public decimal? Ozono { get; set; }
        [Column("ozono_fotoquimico")] public decimal? OzonoFotoquimico { get; set; }
        [Column("particulas")] public decimal? Particulas { get; set; }
        [Column("toxicidad_cancer")] public decimal? ToxicidadCancer { get; set; }
        [Column("toxicidad_cancer_org")] public decimal? ToxicidadCancerOrg { get; set; }
        [Column("toxicidad_cancer_inorg")] public decimal? ToxicidadCancerInorg { get; set; }
        [Column("toxicidad_cancer_metal")] public decimal? ToxicidadCancerMetal { get; set; }
        /// <summary>
        /// The "ncancer" columns back the ToxicidadNoCancer properties, and Set and Get reach them
        /// through the ToxicidadNCancer* impact types.
        /// </summary>
        [Column("toxicidad_ncancer")] public decimal? ToxicidadNoCancer { get; set; }
        [Column("toxicidad_ncancer_org")] public decimal? ToxicidadNoCancerOrg { get; set; }
        [Column("toxicidad_ncancer_inorg")] public decimal? ToxicidadNoCancerInorg { get; set; }
        [Column("toxicidad_ncancer_metal")] public decimal? ToxicidadNoCancerMetal { get; set; }
        [Column("uso_terreno")] public decimal? UsoTerreno { get; set; }
        /// <summary>
        /// The last three columns have impact-type names that differ from the property names.
        /// AguaCantidad maps to RecursosAgua, RecursosCombustiblesf to RecursosCombustibles, and
        /// RecursosCombustiblen to RecursosReservaFinal.
        /// </summary>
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
            // Set and Get are not virtual here, unlike the IPCC classes, so subclasses can only
            // hide them, not override them. Impact types without a case are ignored silently.
            switch (impacto)
            {
                case TipoImpacto.Acidificacion: Acidificacion = d; break;
                case TipoImpacto.Clima: Clima = d; break;
                case TipoImpacto.ClimaBio: ClimaBio = d; break;
                case TipoImpacto.ClimaFosil: ClimaFosil = d; break;
                case TipoImpacto.ClimaTerreno: ClimaTerreno = d; break;
                case TipoImpacto.Ecotoxicidad: Ecotoxicidad = d; break;
                // Water toxicity is stored in the ecotoxicity columns. Changing one of these
                // pairings without the matching line in Get would make read and write disagree.
                case TipoImpacto.ToxicidadAgua: EcotoxicidadInorg = d; break;
                case TipoImpacto.ToxicidadAguaOrganica: EcotoxicidadOrg = d; break;
                case TipoImpacto.ToxicidadAguaMetales: EcotoxicidadMetal = d; break;
                // Eutrofizacion, with no suffix, is the freshwater value.
                case TipoImpacto.Eutrofizacion: EutrofizacionAgua = d; break;
                case TipoImpacto.EutrofizacionMar: EutrofizacionMar = d; break;
                case TipoImpacto.EutrofizacionTierra: EutrofizacionTerrestre = d; break;
                case TipoImpacto.IonizacionHumana: IonizacionHumana = d; break;
                case TipoImpacto.Ozono: Ozono = d; break;
                case TipoImpacto.OzonoFotoquimico: OzonoFotoquimico = d; break;
                case TipoImpacto.Particulas: Particulas = d; break;
                case TipoImpacto.ToxicidadCancer: ToxicidadCancer = d; break;
                case TipoImpacto.ToxicidadCancerOrg: ToxicidadCancerOrg = d; break;
                case TipoImpacto.ToxicidadCancerInorg: ToxicidadCancerInorg = d; break;
                case TipoImpacto.ToxicidadCancerMetal: ToxicidadCancerMetal = d; break;
                case TipoImpacto.ToxicidadNCancer: ToxicidadNoCancer = d; break;
                case TipoImpacto.ToxicidadNCancerOrg: ToxicidadNoCancerOrg = d; break;
                case TipoImpacto.ToxicidadNCancerInorg: ToxicidadNoCancerInorg = d; break;
                case TipoImpacto.ToxicidadNCancerMetal: ToxicidadNoCancerMetal = d; break;
                // Land use uses the UsoTierra type but the UsoTerreno property and its uso_terreno
                // column.
                case TipoImpacto.UsoTierra: UsoTerreno = d; break;
                case TipoImpacto.AguaCantidad: RecursosAgua = d; break;
                case TipoImpacto.RecursosCombustiblesf: RecursosCombustibles = d; break;
                // RecursosCombustiblen is stored in the reserve column, not a fuel column.
                case TipoImpacto.RecursosCombustiblen: RecursosReservaFinal = d; break;
            }
        }

        /// <summary>
        /// devuelve el valor del impacto
        /// </summary>
        /// <param name="impacto">impacto que quiero</param>
        /// <returns></returns>
        public decimal? Get(TipoImpacto impacto)
        {
            // Every case in Set has a matching arm here. Any other type throws
            // NotImplementedException, including ClimaFosil-style types the IPCC classes return as
            // null, so callers must only ask for indicators this method covers.
            return impacto switch
            {
                TipoImpacto.Acidificacion => Acidificacion,
                TipoImpacto.Clima => Clima,
                TipoImpacto.ClimaBio => ClimaBio,
                TipoImpacto.ClimaFosil => ClimaFosil,
                TipoImpacto.ClimaTerreno => ClimaTerreno,
                TipoImpacto.Ecotoxicidad => Ecotoxicidad,
                TipoImpacto.ToxicidadAgua => EcotoxicidadInorg,
                TipoImpacto.ToxicidadAguaOrganica => EcotoxicidadOrg,
                TipoImpacto.ToxicidadAguaMetales => EcotoxicidadMetal,
                TipoImpacto.Eutrofizacion => EutrofizacionAgua,
                TipoImpacto.EutrofizacionMar => EutrofizacionMar,
                TipoImpacto.EutrofizacionTierra => EutrofizacionTerrestre,
                TipoImpacto.IonizacionHumana => IonizacionHumana,
                TipoImpacto.Ozono => Ozono,
                TipoImpacto.OzonoFotoquimico => OzonoFotoquimico,
                TipoImpacto.Particulas => Particulas,
                TipoImpacto.ToxicidadCancer => ToxicidadCancer,
                TipoImpacto.ToxicidadCancerInorg => ToxicidadCancerInorg,
                TipoImpacto.ToxicidadCancerOrg => ToxicidadCancerOrg,
                TipoImpacto.ToxicidadCancerMetal => ToxicidadCancerMetal,
                TipoImpacto.ToxicidadNCancer => ToxicidadNoCancer,
                TipoImpacto.ToxicidadNCancerInorg => ToxicidadNoCancerInorg,
                TipoImpacto.ToxicidadNCancerOrg => ToxicidadNoCancerOrg,
                TipoImpacto.ToxicidadNCancerMetal => ToxicidadNoCancerMetal,
                TipoImpacto.UsoTierra => UsoTerreno,
                TipoImpacto.AguaCantidad => RecursosAgua,
                TipoImpacto.RecursosCombustiblesf => RecursosCombustibles,
                TipoImpacto.RecursosCombustiblen => RecursosReservaFinal,
                _ => throw new NotImplementedException()
            };
        }
    }
}
