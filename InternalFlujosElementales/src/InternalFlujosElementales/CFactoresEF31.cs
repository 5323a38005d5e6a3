using System.Collections.Generic;
using GEnums;
using static Globales.Unidades;
using Microsoft.EntityFrameworkCore;
using InternalFlujosElementales.BaseDatos;
using InternalFlujosElementales.EF;

namespace InternalFlujosElementales
{
    /// <summary>
    /// Impact-assessment method "EF 3.1". Every per-impact array set here is read by position, so
    /// entry i in IDSUNIDADES, UNIDADES_INDICADOR and MAPA_IMPACTOS describes the same indicator.
    /// Adding, removing or reordering an entry in one array without the same change in the others
    /// shifts every later indicator onto the wrong unit or category.
    /// </summary>
    internal class CFactoresEF31: IFactores
    {
        public CFactoresEF31()
        {
            // This count sizes UNIDADES and MAPA_FACTORES below, so it must equal the length of
            // each literal array. Here that is 25, positions 0 to 24.
            NUM_IMPACTOS = 25;
            // These are unit-type ids as stored in the database, one per position. UNIDADNULA
            // marks positions that take no database unit type.
            IDSUNIDADES = [
                // Tipo de unidad en BD
                // Impactos de ACV
                GCUnidades.UNIDADNULA, // 0  - PAGADO
                33, // 1  - PAGCALENT
                33, // 2  - ENVACIERRE
                33, // 3  - ENVGPUSUELO
                33, // 4	- ENVGTOTAL
                GCUnidades.UNIDADNULA, // 5 - ENVADUC
                GCUnidades.UNIDADNULA, // 6 - ENVCANCERIG
                GCUnidades.UNIDADNULA, // 7 - ENVCANCERNORIG
                33, // 8  - ENVRADIACION
                33, // 9	- ENVOZONO
                GCUnidades.UNIDADNULA, // 10 - ECOMANJ
                46, // 11 - ECOCOBRE
                33, // 12 - ECONIQUEL
                33, // 13 - ECOCROMO
                GCUnidades.UNIDADNULA, // 14 - REMIN
                GCUnidades.UNIDADNULA, // 15 - RESIDUOS
                GCUnidades.UNIDADNULA, // 16 - RAEES
                GCUnidades.UNIDADNULA, // 17 - RETERMICO1
                GCUnidades.UNIDADNULA, // 18 - RETERMICO2
                GCUnidades.UNIDADNULA, // 19 - RETERMICO3
                GCUnidades.UNIDADNULA, // 20
                GCUnidades.UNIDADNULA, // 21
                // Impactos hídricos
                17,                    // 22 - ENACASP
                42,                    // 23 - WD-IA
                33                     // 24 - RA-WA
            ];

            // This is only allocated here, with one slot per impact and every slot null. It is
            // filled elsewhere.
            UNIDADES = new string[NUM_IMPACTOS];
            // Each suffix is appended directly after a number, so each non-empty entry starts with
            // a space. An empty string shows the number with no suffix.
            UNIDADES_INDICADOR = [
                // Impactos ACV
                " mol H+e", // 0, 
                " CO2e", // 1,
                " CO2e", // 2, 
                " CO2e", // 3,
                " CO2e", // 4,
                " CTUe", // 5, 
                " CTUe", // 6,
                " CTUe", // 7, 
                " Pe", // 8, 
                " Ne", // 9, 
                " mol Ne", // 10,
                " U235e", // 11,
                " CFC-11e", // 12,
                " NMVOCe", // 13,
                " D.I.", // 14,
                " CTUh", // 15,
                " CTUh", // 16,
                " CTUh", // 17,
                " CTUh", // 18,
                " CTUh", // 19,
                " CTUh", // 20,
                " pt", // 21,
                " W.ed", // 22,
                "", // 23,
                // Impactos hídricos
                " Sbe"     // 24,
            ];
            // Each entry maps a position to a category code. The codes are not contiguous, so they
            // cannot be derived from the index. For example, position 2 holds 94, not 2.
            MAPA_IMPACTOS = [
                0, // ACIDIFICACION - ACIDIFICACION
                1, // "Calentamiento global - fósil",
                                 94, // "Calentamiento global – biogénico",
                                 98, // "Calentamiento global - UsoSuelo",
                                 99, // "Destrucción de la capa de ozono",
                2, // "Eutrofización marina",
                106, // "Eutrofización de agua dulce",
                107, // "Eutrofización terrestre",
                3, // "Formación de ozono fotoquímico - productos químicos orgánicos volátiles no metánicos (NMVOC-Human Health)",
                4, // "Escasez de recursos fósiles",
                5, // "Radiación ionizante - salud",
                6, // "Toxicidad humana - cancerígenos",
                7, // "Toxicidad humana - no cancerígenos",
                8, // "Ecotoxicidad de agua dulce",
                9, // "Uso del suelo",
                11, // "Escasez de recursos minerales y de metales",
                100, // "Generación de residuos - peligrosos",
                101, // "Generación de residuos - urbanos",
                12, // "Contaminación de plástico en el mar (marine plastic pollution)",
                103, // "Residuos incinerados",
                104, // "Residuos enviados a vertedero",
                13, // "Residuos de electricidad, electrónicos (RAEE)",
                10, // "Escasez hídrica - consumo [m3e depriv.]
                59, // Disponibilidad de agua (WD-AI)
                60 //Escasez de agua del aire (RA-WA)
            ];
            // This is a separate list of category codes, not indexed by position. It is a subset
            // of the codes in MAPA_IMPACTOS and it is the list used for water-related categories.
            MAPA_IMPACTOS_HIDRICOS =
                [
                    0, // "Acidificación", 0
                    2, // "Eutrofización marina",
                    106, // "Eutrofización de agua dulce",
                    107, // "Eutrofización terrestre",
                    3, // "Formación de ozono fotoquímico - productos químicos orgánicos volátiles no metánicos (NMVOC-Human Health)",
                    4, // "Escasez de recursos fósiles",
                    10 // "Escasez de recursos hídricos - consumo" MAPA_HIDRICOS[6]
                ];
            // One slot per impact, all null until the factors are loaded.
            MAPA_FACTORES = new object[NUM_IMPACTOS];
        }
        public override bool Iniciar()
        {
            // Load this method's factors from the EF31 entity set. The boolean result is passed on
            // unchanged.
            return Iniciar<EF.EF31>();
        }
        public override string GetNombreMetodo()
        {
            return "EF 3.1";
        }
        public override string GetNombreImpacto(TipoImpacto impacto)
        {
            switch (impacto)
            {
                // The non-cancer human toxicity name gets a "[FETP]" suffix. Every other impact
                // keeps the base name.
                case TipoImpacto.toxicidad_ncancer:
                    return base.GetNombreImpacto(impacto) + " [FETP]";
                default:
                    return base.GetNombreImpacto(impacto);
            }
        }
        /// <summary>
        /// Region names are merged into the caller's list. The list is not cleared first, so
        /// existing entries are kept and a name already present is not added twice. The list ends
        /// up sorted, including entries that were there before.
        /// </summary>
        public override void GetRegionesNormalizacion(ref List<string> regiones)
        {
            using (DBContext dBContext = new())
            {
                foreach (EF.EF31_Normalizacion norm in dBContext.EF31_Normalizaciones)
                {
                    // This is a linear search, so deduplication costs O(n) per row. The comparison
                    // is exact and case-sensitive.
                    if (regiones.IndexOf(norm.Region) == -1)
                        regiones.Add(norm.Region);
                }
                // Sort once, after all rows are added, so the whole list is ordered.
                regiones.Sort();
            }
        }

        public override double? GetNormalizacion(TipoImpacto impacto, string region)
        {
            using (DBContext dBContext = new())
            {
                // The composite key is (impact as byte, region). The value order must match the
                // key order declared for the entity. The impact is narrowed to byte, so the key
                // uses only the low 8 bits of the impact value.
                EF31_Normalizacion? norm = dBContext.EF31_Normalizaciones.Find((byte)impacto, region);
                // If no row exists for this impact and region, the method returns null rather than
                // 0. Callers must tell "no factor" apart from a factor of zero.
                if (norm != null)
                    return norm.Cantidad;
                else
                    return null;
            }
        }

        /// <summary>
        /// Same merge rules as for normalisation regions: keep the caller's entries, skip
        /// duplicates, sort at the end. The source here is the weighting table.
        /// </summary>
        public override void GetRegionesPonderacion(ref List<string> regiones)
        {
            using (DBContext dBContext = new())
            {
                foreach (EF.EF31_Ponderacion ponder in dBContext.EF31_Ponderaciones)
                {
                    if (regiones.IndexOf(ponder.Region) == -1)
                        regiones.Add(ponder.Region);
                }
                regiones.Sort();
            }
        }

        public override double? GetPonderacion(TipoImpacto impacto, string region)
        {
            using (DBContext dBContext = new())
            {
                // The key is (impact as byte, region). A missing row gives null.
                EF31_Ponderacion? ponder = dBContext.EF31_Ponderaciones.Find((byte)impacto, region);
                if (ponder != null)
                    return ponder.Cantidad;
                else
                    return null;
            }
        }
    }
}
