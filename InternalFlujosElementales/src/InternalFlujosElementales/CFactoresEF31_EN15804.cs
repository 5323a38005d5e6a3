using System.Collections.Generic;
using GEnums;
using static Globales.Unidades;
using Microsoft.EntityFrameworkCore;
using InternalFlujosElementales.EF;
using InternalFlujosElementales.BaseDatos;

namespace InternalFlujosElementales
{
    /// <summary>
    /// EF 3.1 restricted to four global-warming and ozone indicators. Positions 0 to 3 line up
    /// across IDSUNIDADES, UNIDADES_INDICADOR and MAPA_IMPACTOS.
    /// </summary>
    internal class CFactoresEF31_EN15804: IFactores
    {
        public CFactoresEF31_EN15804()
        {
            // Must equal the length of each per-position array below, which is 4.
            NUM_IMPACTOS = 4;
            IDSUNIDADES = [
                // Tipo de unidad en BD
                33, // 0  - Calentamiento global - fósil
                33, // 1  -  Calentamiento global – biogénico
                33, // 2  - Calentamiento global - UsoSuelo
                33  // 3  - Destrucción de la capa de ozono
            ];
            // Allocated with 4 null slots.
            UNIDADES = new string[NUM_IMPACTOS];
            // Each suffix keeps its leading space because it is appended directly after the
            // number.
            UNIDADES_INDICADOR = [
                // Impactos ACV
                " CO2e", // 0, 
                " CO2e", // 1, 
                " CO2e", // 2,
                " CO2e", // 3
            ];
            // The four category codes are 1, 94, 98 and 99, in this order. No water-category list
            // is set in this constructor.
            MAPA_IMPACTOS = [
                 // Calentamiento global - fósil
                1, // "Calentamiento global - fósil",
                                 // Calentamiento global – biogénico
                94, // "Calentamiento global – biogénico",
                                 // Calentamiento global - UsoSuelo
                98, // "Calentamiento global - UsoSuelo",
                                 // Destrucción de la capa de ozono
                99 // "Destrucción de la capa de ozono",
            ];
            // Four null slots, one per indicator.
            MAPA_FACTORES = new object[NUM_IMPACTOS];
        }
        public override bool Iniciar()
        {
            // The factors come from the EF31_EN15804 entity set, not the full EF31 set.
            return Iniciar<EF.EF31_EN15804>();
        }
        public override string GetNombreMetodo()
        {
            return "EF 3.1 EN15804";
        }
        /// <summary>
        /// Regions are read from the same EF31 normalisation table as the full EF 3.1 method, so
        /// both methods offer the same region list. The caller's list is merged into, not replaced,
        /// and the result is sorted.
        /// </summary>
        public override void GetRegionesNormalizacion(ref List<string> regiones)
        {
            using (DBContext dBContext = new())
            {
                foreach (EF31_Normalizacion norm in dBContext.EF31_Normalizaciones)
                {
                    // A region is added only if it is not already present. The match is exact.
                    if (regiones.IndexOf(norm.Region) == -1)
                        regiones.Add(norm.Region);
                }
                regiones.Sort();
            }
        }

        public override double? GetNormalizacion(TipoImpacto impacto, string region)
        {
            using (DBContext dBContext = new())
            {
                // The lookup uses the shared EF31 table with key (impact as byte, region). It
                // gives null when no row exists.
                EF31_Normalizacion? norm = dBContext.EF31_Normalizaciones.Find((byte)impacto, region);
                if (norm != null)
                    return norm.Cantidad;
                else
                    return null;
            }
        }

        /// <summary>
        /// Weighting regions also come from the shared EF31 table. The merge and sort rules are the
        /// same as above.
        /// </summary>
        public override void GetRegionesPonderacion(ref List<string> regiones)
        {
            using (DBContext dBContext = new())
            {
                foreach (EF31_Ponderacion ponder in dBContext.EF31_Ponderaciones)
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
                // This is the shared EF31 weighting lookup. A missing impact/region pair gives
                // null.
                EF31_Ponderacion? ponder = dBContext.EF31_Ponderaciones.Find((byte)impacto, region);
                if (ponder != null)
                    return ponder.Cantidad;
                else
                    return null;
            }
        }
    }
    /// <summary>
    /// Method "EN15804 for EPDs", with 20 positional indicators. Only positions 18 and 19 carry a
    /// unit suffix. Every other position shows a bare number.
    /// </summary>
    internal class CFactoresEPD_EN15804eco : IFactores
    {
        public CFactoresEPD_EN15804eco()
        {
            // Must equal the length of each per-position array below, which is 20.
            NUM_IMPACTOS = 20;
            // These are unit-type ids from the database, one per position. No position here uses
            // UNIDADNULA.
            IDSUNIDADES = [
                42, // 0  - GWP
                42, // 1  - 
                42, // 2  - 
                42, // 3  - 
                42, // 4  - 
                42, // 5  - 
                33, // 6  - 
                42, // 7  - 
                42, // 8  - 
                17, // 9  - 
                33, // 10 - 
                33, // 11 - 
                33, // 12 - 
                33, // 13 - 
                33, // 14 - 
                33, // 15 - 
                42, // 16 - 
                42, // 17 - 
                33, // 18 - 
                33  // 19 - 
            ];
            // Allocated with 20 null slots.
            UNIDADES = new string[NUM_IMPACTOS];
            UNIDADES_INDICADOR = [
                "", // 0,
                "", // 1,
                "", // 2, 
                "", // 3, 
                "", // 4, 
                "",  // 5,
                "",  // 6, 
                "",  // 7, 
                "",  // 8,
                "",  // 9, 
                "", // 10, 
                "", // 11,
                "", // 12,
                "",// 13,
                "", // 14,
                "", // 15,
                "", // 16,
                "", // 17,
                " C", // 18,
                " C" // 19
            ];
            // Category codes 110 to 129, listed in this order and not in numeric order. For
            // example, position 6 maps to 125 and position 7 to 124. Keep the order aligned with
            // the unit arrays above.
            MAPA_IMPACTOS = [
                110, // GWP [110]
                111, // "ODP [111]",
                112, // "AP [112]",
                113, // "EP-freshwater [113]",
                114, // "EP-marine [114]",
                115, // "EP-terrestrial [115]",
                125, // "CMP [125],
                124, // "PED [124],
                128, // "PMFP [128],
                123, // "RSF [123],
                118, // "MFRW [118],
                119, // "MNMRW [119],
                120, // "MER [120],
                129, // "POFP [129],
                122, // "SQP [122],
                121, // "WD [121],
                116, // "HTP-CT [116],
                117, // "HTP-NCT [117],
                126, // "IRP [126],
                127 // "TFP [127]
            ];
            // The only water-related category here is 123. In MAPA_IMPACTOS, 123 sits at position
            // 9.
            MAPA_IMPACTOS_HIDRICOS =
                [
                    123 // WD[123]
                ];
            // 20 null slots.
            MAPA_FACTORES = new object[NUM_IMPACTOS];
        }
        public override bool Iniciar()
        {
            // The factors come from the EPD_EN15804eco entity set. This class does not override
            // the region or factor lookups, so it uses the base versions.
            return Iniciar<EF.EPD_EN15804eco>();
        }
        public override string GetNombreMetodo()
        {
            // The name goes through the translator, unlike the literal names used by the other
            // methods.
            return Traductor.ResC.Cadena("EN15804 for EPDs");
        }
    }
    /// <summary>
    /// Method "EF 3.0 (ILCD)", with 28 positional indicators. It keeps the EF 3.1 layout but adds
    /// extra categories, so every index after position 7 is shifted compared with CFactoresEF31.
    /// </summary>
    internal class CFactoresILCD: IFactores
    {
        public CFactoresILCD()
        {
            // Must equal the length of each per-position array below, which is 28.
            NUM_IMPACTOS = 28;
            // UNIDADNULA marks positions that take no database unit type. The three water
            // indicators sit at 25 to 27.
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
                GCUnidades.UNIDADNULA, // 8 - ENVINORGANICOS
                33, // 9  - ENVRADIACION
                33, // 10	- ENVOZONO
                GCUnidades.UNIDADNULA, // 11 - ECOMANJ
                46, // 12 - ECOCOBRE
                33, // 13 -ECONIQUEL
                33, // 14 - ECOCROMO
                GCUnidades.UNIDADNULA, // 15 - REMIN
                GCUnidades.UNIDADNULA, // 16 - RESIDUOS
                GCUnidades.UNIDADNULA, // 17 - RAEES
                GCUnidades.UNIDADNULA, // 18 - RETERMICO1
                GCUnidades.UNIDADNULA, // 19 - RETERMICO2
                GCUnidades.UNIDADNULA, // 20 - RETERMICO3
                GCUnidades.UNIDADNULA, // 21
                GCUnidades.UNIDADNULA, // 22
                GCUnidades.UNIDADNULA, // 23
                GCUnidades.UNIDADNULA, // 24
                // Impactos hídricos
                17,                    // 25 - ENACASP
                42,                    // 26 - WD-IA
                33                     // 27 - RA-WA
            ];

            // Allocated with 28 null slots.
            UNIDADES = new string[NUM_IMPACTOS];
            // Each suffix is appended after the number, so each non-empty entry keeps its leading
            // space.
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
                " CTUe", // 8,
                " Pe", // 9, 
                " Ne", // 10, 
                " mol Ne", // 11,
                " U235e", // 12,
                " CFC-11e", // 13,
                " NMVOCe", // 14,
                " D.I.", // 15,
                " CTUh", // 16,
                " CTUh", // 17,
                " CTUh", // 18,
                " CTUh", // 19,
                " CTUh", // 20,
                " CTUh", // 21,
                " CTUh", // 22,
                " CTUh", // 23,
                " pt", // 24,
                " W.ed", // 25,
                "", // 26,
                // Impactos hídricos
                " Sbe"     // 27,
            ];
            // This list adds codes 108, 102 and 105 compared with EF 3.1. The order must stay
            // aligned position by position with the unit arrays.
            MAPA_IMPACTOS = [
                0, // ACIDIFICACION - ACIDIFICACION
                1, // "Calentamiento global - fósil",
                94, // "Calentamiento global – biogénico",
                98, // "Calentamiento global - UsoSuelo",
                99, // "Destrucción de la capa de ozono",
                2, // "Eutrofización marina",
                106, // "Eutrofización de agua dulce",
                107, // "Eutrofización terrestre",
                108, // "Eutrofización de agua dulce (fosfato)",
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
                102, // "Generación de residuos - inertes",
                12, // "Contaminación de plástico en el mar (marine plastic pollution)",
                103, // "Residuos incinerados",
                104, // "Residuos enviados a vertedero",
                105, // "Residuos reciclados",
                13, // "Residuos de electricidad, electrónicos (RAEE)",
                10, // "Escasez hídrica - consumo [m3e depriv.]
                59, // Disponibilidad de agua (WD-AI)
                60 //Escasez de agua del aire (RA-WA)
            ];
            // This is a subset of the codes above used as water-related categories. It is matched
            // by code, not by position.
            MAPA_IMPACTOS_HIDRICOS =
                [
                    0, // "Acidificación", 0
                    2, // "Eutrofización marina",
                    106, // "Eutrofización de agua dulce",
                    107, // "Eutrofización terrestre",
                    108, // "Eutrofización de agua dulce (fosfato)",
                    3, // "Formación de ozono fotoquímico - productos químicos orgánicos volátiles no metánicos (NMVOC-Human Health)",
                    4, // "Escasez de recursos fósiles",
                    10 // "Escasez de recursos hídricos - consumo"
                ];
            // 28 null slots.
            MAPA_FACTORES = new object[NUM_IMPACTOS];
        }
        public override bool Iniciar()
        {
            // The factors come from the ILCD entity set.
            return Iniciar<EF.ILCD>();
        }
        public override string GetNombreMetodo()
        {
            return "EF 3.0 (ILCD)";
        }
        public override string GetNombreImpacto(TipoImpacto impacto)
        {
            switch (impacto)
            {
                // Same "[FETP]" suffix on non-cancer human toxicity as in EF 3.1.
                case TipoImpacto.toxicidad_ncancer:
                    return base.GetNombreImpacto(impacto) + " [FETP]";
                default:
                    return base.GetNombreImpacto(impacto);
            }
        }
        /// <summary>
        /// Regions come from the ILCD normalisation table. The caller's list is merged into without
        /// duplicates and then sorted.
        /// </summary>
        public override void GetRegionesNormalizacion(ref List<string> regiones)
        {
            using (DBContext dBContext = new())
            {
                foreach (ILCD_Normalizacion norm in dBContext.ILCD_Normalizaciones)
                {
                    if (regiones.IndexOf(norm.Region) == -1)
                        regiones.Add(norm.Region);
                }
                regiones.Sort();
            }
        }

        public override double? GetNormalizacion(TipoImpacto impacto, string region)
        {
            using (DBContext dBContext = new())
            {
                // The key is (impact as byte, region) in the ILCD table. Null means no factor is
                // stored. It does not mean zero.
                ILCD_Normalizacion? norm = dBContext.ILCD_Normalizaciones.Find((byte)impacto, region);
                if (norm != null)
                    return norm.Cantidad;
                else
                    return null;
            }
        }

        /// <summary>
        /// Weighting regions come from the ILCD table, with the same merge and sort rules.
        /// </summary>
        public override void GetRegionesPonderacion(ref List<string> regiones)
        {
            using (DBContext dBContext = new())
            {
                foreach (ILCD_Ponderacion ponder in dBContext.ILCD_Ponderaciones)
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
                // The ILCD weighting lookup returns null when the impact/region row is absent.
                ILCD_Ponderacion? ponder = dBContext.ILCD_Ponderaciones.Find((byte)impacto, region);
                if (ponder != null)
                    return ponder.Cantidad;
                else
                    return null;
            }
        }
    }
    /// <summary>
    /// EF 3.0 restricted to the same four codes as the EF 3.1 EN15804 variant: 1, 94, 98 and 99.
    /// </summary>
    internal class CFactoresILCD_EN15804 : IFactores
    {
        public CFactoresILCD_EN15804()
        {
            // Must equal the length of each per-position array below, which is 4.
            NUM_IMPACTOS = 4;
            IDSUNIDADES = [
                // Tipo de unidad en BD
                33, // 0  - Calentamiento global - fósil
                33, // 1  -  Calentamiento global – biogénico
                33, // 2  - Calentamiento global - UsoSuelo
                33  // 3  - Destrucción de la capa de ozono
            ];
            UNIDADES = new string[NUM_IMPACTOS];
            UNIDADES_INDICADOR = [
                // Impactos ACV
                " CO2e", // 0, 
                " CO2e", // 1, 
                " CO2e", // 2,
                " CO2e", // 3
            ];
            // The order 1, 94, 98, 99 must match positions 0 to 3 of the unit arrays.
            MAPA_IMPACTOS = [
                 // Calentamiento global - fósil
                1, // "Calentamiento global - fósil",
                                 // Calentamiento global – biogénico
                94, // "Calentamiento global – biogénico",
                                 // Calentamiento global - UsoSuelo
                98, // "Calentamiento global - UsoSuelo",
                                 // Destrucción de la capa de ozono
                99 // "Destrucción de la capa de ozono",
            ];
            MAPA_FACTORES = new object[NUM_IMPACTOS];
        }
        public override bool Iniciar()
        {
            // The factors come from the ILCD_EN15804 entity set.
            return Iniciar<EF.ILCD_EN15804>();
        }
        public override string GetNombreMetodo()
        {
            return "EF 3.0 EN15804";
        }
        /// <summary>
        /// Normalisation and weighting use the shared ILCD tables, so the regions and values match
        /// the full EF 3.0 method.
        /// </summary>
        public override void GetRegionesNormalizacion(ref List<string> regiones)
        {
            using (DBContext dBContext = new())
            {
                foreach (ILCD_Normalizacion norm in dBContext.ILCD_Normalizaciones)
                {
                    if (regiones.IndexOf(norm.Region) == -1)
                        regiones.Add(norm.Region);
                }
                regiones.Sort();
            }
        }

        public override double? GetNormalizacion(TipoImpacto impacto, string region)
        {
            using (DBContext dBContext = new())
            {
                // The shared ILCD lookup gives null on a missing row.
                ILCD_Normalizacion? norm = dBContext.ILCD_Normalizaciones.Find((byte)impacto, region);
                if (norm != null)
                    return norm.Cantidad;
                else
                    return null;
            }
        }

        public override void GetRegionesPonderacion(ref List<string> regiones)
        {
            using (DBContext dBContext = new())
            {
                foreach (ILCD_Ponderacion ponder in dBContext.ILCD_Ponderaciones)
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
                // The shared ILCD weighting lookup gives null on a missing row.
                ILCD_Ponderacion? ponder = dBContext.ILCD_Ponderaciones.Find((byte)impacto, region);
                if (ponder != null)
                    return ponder.Cantidad;
                else
                    return null;
            }
        }
    }
    /// <summary>
    /// IPCC climate method with 8 positional indicators, all expressed in CO2e. It does not
    /// override the region or factor lookups, so it uses the base versions.
    /// </summary>
    internal class CFactoresIPCC2001 : IFactores
    {
        public CFactoresIPCC2001()
        {
            // Must equal the length of each per-position array below, which is 8.
            NUM_IMPACTOS = 8;
            IDSUNIDADES = [
                // Tipo de unidad en BD
                33, // 0  - ENVDINAMICA => Contribucion por emisiones fuera de Origen
                33, // 1  - ENVBASES    => Contribucion por emisiones en Origen
                33, // 2  - ENVCONSTRUCCION
                33, // 3  - ENVNODINAMICA
                33, // 4  - ENVPALETS
                33, // 5  - ENVTRANSPORTE
                33, // 6  - DERRAMESEGUNDARIO
                33, // 7  - PAGCALENT
            ];
            UNIDADES = new string[NUM_IMPACTOS];
            UNIDADES_INDICADOR = [
                " CO2e", 
                " CO2e", 
                " CO2e", 
                " CO2e", 
                " CO2e", 
                " CO2e",
                " CO2e",
                " CO2e"
            ];
            // The order of these codes defines the meaning of each position. Position 1 is code 20
            // and position 2 is code 21, and neither is a contiguous index.
            MAPA_IMPACTOS = [
                1, // "Calentamiento global - fósil"
                20, // "Cambio uso del suelo"
                21, // "Uso eficiente de materias primas"
                94, // "Calentamiento global - biogénico",
                98, // "Calentamiento global - UsoSuelo",
                95, // "Calentamiento global - envases",
                96, // "Calentamiento global - derrames secundarios",
                97 // "Calentamiento global - almacenamiento"
            ];
            MAPA_FACTORES = new object[NUM_IMPACTOS];
        }
        public override bool Iniciar()
        {
            // The factors come from the IPCC2001 entity set.
            return Iniciar<EF.IPCC2001>();
        }
        public override string GetNombreMetodo()
        {
            return "IPCC AR3";
        }
    }

    /// <summary>
    /// This has the same layout as CFactoresIPCC2001 but reads the IPCC2007 entity set.
    /// </summary>
    internal class CFactoresIPCC2007: IFactores
	{
		public CFactoresIPCC2007()
		{
			// Must equal the length of each per-position array below, which is 8.
			NUM_IMPACTOS = 8;
            IDSUNIDADES = [
             // Tipo de unidad en BD
             33, // 0  - ENVDINAMICA => Contribucion por emisiones fuera de Origen
             33, // 1  - ENVBASES    => Contribucion por emisiones en Origen
             33, // 2  - ENVCONSTRUCCION
             33, // 3  - ENVNODINAMICA
             33, // 4  - ENVPALETS
             33, // 5  - ENVTRANSPORTE
             33, // 6  - DERRAMESEGUNDARIO
             33, // 7  - PAGCALENT
            ];
            UNIDADES = new string[NUM_IMPACTOS];
			UNIDADES_INDICADOR= [
				 " CO2e", 
				 " CO2e", 
				 " CO2e", 
				 " CO2e", 
				 " CO2e", 
				 " CO2e",
				 " CO2e",
				 " CO2e"
			 ];
			MAPA_IMPACTOS = [
				1, // "Calentamiento global - fósil"
				20, // "Cambio uso del suelo"
				21, // "Uso eficiente de materias primas"
				94, // "Calentamiento global - biogénico",
				98, // "Calentamiento global - UsoSuelo",
				95, // "Calentamiento global - envases",
				96, // "Calentamiento global - derrames",
				97 // "Calentamiento global - almacenamiento"
			];
			MAPA_FACTORES = new object[NUM_IMPACTOS];
		}
		public override bool Iniciar()
		{
			return Iniciar<EF.IPCC2007>();
		}
        public override string GetNombreMetodo()
		{
			return "IPCC AR4";
		}
	}
	/// <summary>
	/// Seven indicators. Compared with the 8-entry IPCC methods, code 21 is dropped, so every later
	/// position moves up by one.
	/// </summary>
	internal class CFactoresIPCC2013 : IFactores
    {
		public CFactoresIPCC2013()
		{
			// Must equal the length of each per-position array below, which is 7.
			NUM_IMPACTOS = 7;
			IDSUNIDADES = [
				// Tipo de unidad en BD
				33, // 0 - ENVDINAMICA => Contribucion por emisiones fuera de Origen
				33, // 1 - ENVBASES => Contribucion por emisiones en Origen
				33, // 2 - ENVCONSTRUCCION
				33, // 3 - ENVNODINAMICA
				33, // 4  - ENVPALETS
				33, // 5  - ENVTRANSPORTE
				33, // 6  - DERRAMESEGUNDARIO
			];
            UNIDADES = new string[NUM_IMPACTOS];
			UNIDADES_INDICADOR= [
				" CO2e",
                " CO2e",
                " CO2e",
                " CO2e",
                " CO2e",
                " CO2e",
				" CO2e"
            ];
			// Without 21, position 2 is code 94 here, where the 8-entry methods put 94 at position
			// 3.
			MAPA_IMPACTOS = [
				1, // "Calentamiento global - fósil"
				20, // "Cambio uso del suelo"
				94, // "Calentamiento global - biogénico",
				98, // "Calentamiento global - UsoSuelo",
				95, // "Calentamiento global - envases",
				96, // "Calentamiento global - derrames",
				97 // "Calentamiento global - almacenamiento"
			];
			MAPA_FACTORES = new object[NUM_IMPACTOS];
		}
		public override bool Iniciar()
        {
			return Iniciar<EF.IPCC2013>();
		}
		public override string GetNombreMetodo()
		{
			return "IPCC AR5";
		}
	}
	/// <summary>
	/// This has the same 7-position layout as CFactoresIPCC2013 but reads the IPCC2013cf entity
	/// set.
	/// </summary>
	internal class CFactoresIPCC2013cf : IFactores
	{
		public CFactoresIPCC2013cf()
		{
			// Must equal the length of each per-position array below, which is 7.
			NUM_IMPACTOS = 7;
			IDSUNIDADES = [
				// Tipo de unidad en BD
				33, // 0 - ENVDINAMICA => Contribucion por emisiones fuera de Origen
				33, // 1 - ENVBASES => Contribucion por emisiones en Origen
				33, // 2 - ENVCONSTRUCCION
				33, // 3 - ENVNODINAMICA
				33, // 4  - ENVPALETS
				33, // 5  - ENVTRANSPORTE
				33, // 6  - DERRAMESEGUNDARIO
            ];
			UNIDADES = new string[NUM_IMPACTOS];
			UNIDADES_INDICADOR = [
				" CO2e",
				" CO2e",
				" CO2e",
				" CO2e",
				" CO2e",
				" CO2e",
				" CO2e"
			];
			MAPA_IMPACTOS = [
				1, // "Calentamiento global - fósil"
				20, // "Cambio uso del suelo"
				94, // "Calentamiento global - biogénico",
				98, // "Calentamiento global - UsoSuelo",
				95, // "Calentamiento global - envases",
				96, // "Calentamiento global - derrames",
				97 // "Calentamiento global - almacenamiento"
			];
			MAPA_FACTORES = new object[NUM_IMPACTOS];
		}
		public override bool Iniciar()
		{
			return Iniciar<EF.IPCC2013cf>();
		}
		public override string GetNombreMetodo()
		{
			return "IPCC AR5 c.f.";
		}
	}

	/// <summary>
	/// This has the 8-position layout, including code 21, and reads the IPCC2021 entity set.
	/// </summary>
	internal class CFactoresIPCC2021: IFactores
    {
		public CFactoresIPCC2021()
		{
			// Must equal the length of each per-position array below, which is 8.
			NUM_IMPACTOS = 8;
			IDSUNIDADES = [
				// Tipo de unidad en BD
				33, // 0 - ENVDINAMICA => Contribucion por emisiones fuera de Origen
				33, // 1 - ENVBASES => Contribucion por emisiones en Origen
				33, // 2 - ENVCONSTRUCCION
				33, // 3 - ENVNODINAMICA
				33, // 4  - ENVPALETS
				33, // 5  - ENVTRANSPORTE
				33, // 6  - DERRAMESEGUNDARIO
				33, // 7  - PAGCALENT
			];
            UNIDADES = new string[NUM_IMPACTOS];
			UNIDADES_INDICADOR= [
				" CO2e",
                " CO2e",
                " CO2e",
                " CO2e",
                " CO2e",
                " CO2e",
				" CO2e",
				" CO2e"
            ];
			MAPA_IMPACTOS = [
				1, // "Calentamiento global - fósil"
				20, // "Cambio uso del suelo"
				21, // "Uso eficiente de materias primas"
				94, // "Calentamiento global - biogénico",
				98, // "Calentamiento global - UsoSuelo",
				95, // "Calentamiento global - envases",
				96, // "Calentamiento global - derrames",
				97 // "Calentamiento global - almacenamiento"
			];
			MAPA_FACTORES = new object[NUM_IMPACTOS];
		}
        public override bool Iniciar()
        {
            return Iniciar<EF.IPCC2021>();
        }
		public override string GetNombreMetodo()
		{
			return "IPCC AR6";
		}
	}
	/// <summary>
	/// Five indicators: 1, 20, 21, 96 and 97. Codes 94, 98 and 95 are absent, so positions 3 and 4
	/// hold 96 and 97.
	/// </summary>
	internal class CFactoresIPCCeco: IFactores
    {
		public CFactoresIPCCeco()
		{
			// Must equal the length of each per-position array below, which is 5.
			NUM_IMPACTOS = 5;
			IDSUNIDADES = [
				// Tipo de unidad en BD
				33, // 0 - ENVDINAMICA => Contribucion por emisiones fuera de Origen
				33, // 1 - ENVBASES => Contribucion por emisiones en Origen
				33, // 2 - ENVCONSTRUCCION
				33, // 3 - ENVNODINAMICA
				33, // 4  - ENVPALETS
            ];
            UNIDADES = new string[NUM_IMPACTOS];
			UNIDADES_INDICADOR= [
				" CO2e", 
				" CO2e", 
				" CO2e", 
				" CO2e", 
				" CO2e",
            ];
			MAPA_IMPACTOS = [
				1, // "Calentamiento global - fósil"
				20, // "Cambio uso del suelo"
				21, // "Uso eficiente de materias primas"
				96, // "Calentamiento global - derrames",
				97 // "Calentamiento global - almacenamiento"
			];
			MAPA_FACTORES = new object[NUM_IMPACTOS];
		}
        public override bool Iniciar()
        {
            return Iniciar<EF.IPCCeco>();
        }
		public override string GetNombreMetodo()
		{
			return "IPCC AR6 (Ecoinvent)";
		}
	}
	/// <summary>
	/// Three indicators, 1, 96 and 97, read from the IPCCoecc entity set.
	/// </summary>
	internal class CFactoresIPCC_OECC : IFactores
	{
		public CFactoresIPCC_OECC()
		{
			// Must equal the length of each per-position array below, which is 3.
			NUM_IMPACTOS = 3;
			IDSUNIDADES = [
				// Tipo de unidad en BD
				33, // 0 - ENVDINAMICA => Contribucion por emisiones fuera de Origen
				33, // 1 - ENVBASES => Contribucion por emisiones en Origen
				33, // 2 - ENVCONSTRUCCION
			];
			UNIDADES = new string[NUM_IMPACTOS];
			UNIDADES_INDICADOR = [
				" CO2e",
				" CO2e",
				" CO2e",
			];
			MAPA_IMPACTOS = [
				1, // "Calentamiento global - fósil"
				96, // "Calentamiento global - derrames",
				97 // "Calentamiento global - almacenamiento"
			];
			MAPA_FACTORES = new object[NUM_IMPACTOS];
		}
		public override bool Iniciar()
		{
			return Iniciar<EF.IPCCoecc>();
		}
		public override string GetNombreMetodo()
		{
			return "IPCC AR6 (OECC)";
		}
	}

	/// <summary>
	/// ReCiPe midpoints, with 37 positional indicators. Several MAPA_IMPACTOS entries have no
	/// label, but they still occupy a position and must stay so that the later entries keep their
	/// alignment.
	/// </summary>
	internal class CFactoresRECIPE : IFactores
	{
        public CFactoresRECIPE()
		{
			// Must equal the length of each per-position array below, which is 37.
			NUM_IMPACTOS = 37;
			IDSUNIDADES = [
				// Tipo de unidad en BD
				// Impactos de ACV
				33, // 0  - PM2.5
				33, // 1 - HC
				33, // 2 - ENVDINAMICA => Contribucion por emisiones fuera de Origen
				33, // 3 - ENVBASES => Contribucion por emisiones en Origen
				33, // 4 - ENVCONSTRUCCION
				33, // 5 - ENVNODINAMICA
				46, // 6	- ENVOZONO
				46, // 7  - ENVGPUSUELO
				46, // 8  - ENVCANCERIG
				33, // 9  - ENVPALETS
				33, // 10 - ENVTRANSPORTE
				33, // 11 - ECOMANJ
				33, // 12 - ECOCOBRE
				33, // 13 -ECONIQUEL
				33, // 14 - ECOCROMO
				33, // 15 - REMIN
				33, // 16 - RESIDUOS
				33, // 17 - RAEES
				33, // 18 - RETERMICO1
				33, // 19 - RETERMICO2
				33, // 20 - RETERMICO3
				33, // 21 - AREMANPURA
				33, // 22 - AREPERTURBADOS
				33, // 23 - AREPARAMERICA
				33, // 24 - AREMANOTROS
				33, // 25 - AREOTROSECO
				33, // 26 - DERRAMESEGUNDARIO
				33, // 27 - ENVRADIACION
				33, // 28 - ECONORPLATA
				33, // 29 - ECOASFALTO
				33, // 30 - ECOHIDROCAR
				7, // 31 - PAGCALENT
				7, // 32 - RECALENT
				17, // 33 - DERECALENT
				33, // 34 - ENACASP
				33, // 35 - AGEU
				33  // 36 - AGICA
			];

			// Allocated with 37 null slots.
			UNIDADES = new string[NUM_IMPACTOS];
			// Entries 31 and 32 are built at construction time from the translator. They reflect
			// the language that is active when this object is created.
			UNIDADES_INDICADOR = [
				// Impactos ACV
				" CO2e", // 0, 
				" CO2e", // 1,
				"CO2e", // 2, 
				" CFC-11e", // 3,
				" CFC-11e", // 4,
				" CFC-11e", // 5, 
				" Co-60ee", // 6,
				" Co-60ee", // 7, 
				" Co-60ee", // 8,
				" NOxe", // 9, 
				" PM2.5e", // 10, 
				" PM2.5e", // 11,
				" NOxe", // 12,
				" SO2e", // 13,
				" Pe", // 14,
				" Ne", // 15,
				" 1,4-DBe", // 16,
				" 1,4-DBe", // 17,
				" 1,4-DBe", // 18,
				" 1,4-DBe", // 19,
				" 1,4-DBe", // 20,
				" 1,4-DBe", // 21,
				" 1,4-DBe", // 22,
				" 1,4-DBe", // 23,
				" 1,4-DBe", // 24,
				" 1,4-DBe", // 25,
				" 1,4-DBe", // 26,
				" 1,4-DBe", // 27,
				" 1,4-DBe", // 28,
				" 1,4-DBe", // 29,
				" 1,4-DBe", // 30,
				" " + Traductor.ResC.CadenaV("sf70"), // 31,
				" " + Traductor.ResC.CadenaV("sf70"), // 32,
				"", // 33,
				" Cue", // 34,
				" Cue", // 35,
				" Oil e" // 36,
			];
			// This is a positional list of category codes. Unlabelled entries such as 7, 6 and 37
			// are still required to keep the alignment.
			MAPA_IMPACTOS = [
				20, // "Particle formation, HH"
				1, // "Ozone formation, HH"
				64, // "NMVOC, HH",
				46, // "Freshwater ecotoxicity"
				7,
				65, // "Climate change - Individual perspective"
				66, // "Climate change - Collective perspective",
				6,
				67, // "Climate change - Long term perspective",
				8, // "Human toxicity - Carcinogenic"
				68, // "Ionising radiation, HH"
				9, // "Human toxicity - Non carcinogenic"
				69, // "Stratospheric ozone depletion"
				0, // "Acidification"
				3, // "Agricultural land occupation"
				4, // "Biodiversity"
				38, // "Forest use"
				39, // "Natural land transformation"
				37,
				22, // "Uranium and lead emissions"
				23, // "Exposure to particles 2.5",
				2, // "Land use",
				26, // "Construction and Demolition Waste",
				27, // "Material resource, metals/minerals", Mineral and Metal
				25, // "Land competition"
				70, // "Exposure to ozone",
				11, // "Fossil depletion"
				71, // "Non-hazardous waste dispossal",
				72, // "Hazardous waste dispossal",
				12, // "Microplastic in ocean"
				73, // "Treatment and disposal of low level radioactive waste",
				74, // "Treatment and disposal of high level radioactive waste",
				75, // "Treatment and disposal of radioactive slags and wastes"
				10, // "Water use (ecoscarcity)"
				76,
				77,
				78
			];
			// Water-related category codes, matched by code. All of them also appear in
			// MAPA_IMPACTOS.
			MAPA_IMPACTOS_HIDRICOS =
				[
					3, // "Agricultural land occupation"
					4, // "Biodiversity"
					22, // "Uranium and lead emissions",
					23, // "Exposure to particles 2.5",
					2, // "Land use",
					26, // "Construction and Demolition Waste",
					27, // "Material resource, metals/minerals"
					25, // "Land competition",
					10 // "Water use (ecoscarcity)"
				];
			// 37 null slots.
			MAPA_FACTORES = new object[NUM_IMPACTOS];
		}
        public override bool Iniciar()
        {
            return Iniciar<EF.ReCiPe>();
        }
        public override string GetNombreMetodo()
        {
            return "ReCiPe, midpoints";
        }
        /// <summary>
        /// This adds a bracketed prefix to the base name of selected impacts. Impacts that are not
        /// listed keep the base name unchanged.
        /// </summary>
        public override string GetNombreImpacto(TipoImpacto impacto)
        {
            switch (impacto)
            {
                case TipoImpacto.clima:
                    return "[H] " + base.GetNombreImpacto(impacto);
                case TipoImpacto.clima_20:
                    return "[I] " + base.GetNombreImpacto(impacto);
                case TipoImpacto.ozono:
                    return "[H] " + base.GetNombreImpacto(impacto);
                case TipoImpacto.ecotoxicidad_terrestre_20:
                    return "[I] " + base.GetNombreImpacto(impacto);
                case TipoImpacto.particulas:
                    return "[H] " + base.GetNombreImpacto(impacto);
                case TipoImpacto.ecotoxicidad_terrestre_100:
                    return "[H,E] " + base.GetNombreImpacto(impacto);
                case TipoImpacto.ecotoxicidad_terrestre:
                    return "[E] " + base.GetNombreImpacto(impacto);
                case TipoImpacto.ionizacion_20:
                    return "[I] " + base.GetNombreImpacto(impacto);
                case TipoImpacto.ionizacion_humana:
                    return "[H] " + base.GetNombreImpacto(impacto);
                case TipoImpacto.ecotoxicidad_20:
                    return "[I] " + base.GetNombreImpacto(impacto);
                case TipoImpacto.ecotoxicidad_100:
                    return "[H] " + base.GetNombreImpacto(impacto);
                case TipoImpacto.ecotoxicidad:
                    return "[E] " + base.GetNombreImpacto(impacto);
                case TipoImpacto.ecotoxicidad_marina:
                    return "[E] " + base.GetNombreImpacto(impacto);
                case TipoImpacto.ecotoxicidad_marina_100:
                    return "[H] " + base.GetNombreImpacto(impacto);
                case TipoImpacto.ecotoxicidad_marina_20:
                    return "[I] " + base.GetNombreImpacto(impacto);
                case TipoImpacto.toxicidad_cancer:
                    return "[H] " + base.GetNombreImpacto(impacto);
                case TipoImpacto.toxicidad_ncancer:
                    return "[H] " + base.GetNombreImpacto(impacto);
                default:
                    return base.GetNombreImpacto(impacto);
            }
        }
    }
    /// <summary>
    /// ReCiPe endpoints, with 13 positional indicators. Every unit id is UNIDADNULA, and the suffix
    /// alone shows the unit.
    /// </summary>
    internal class CFactoresReCiPeEndpoint : IFactores
    {
        public CFactoresReCiPeEndpoint()
        {
            // Must equal the length of each per-position array below, which is 13.
            NUM_IMPACTOS = 13;
            IDSUNIDADES = [
                // Impactos de ACV
                GCUnidades.UNIDADNULA, // 0  - ENDSALUD
                GCUnidades.UNIDADNULA, // 1	- ENDECOSISTEMAS
                GCUnidades.UNIDADNULA, // 2  - ENDRECURSOS
                GCUnidades.UNIDADNULA, // 3  - ENUSOTIERRA
                GCUnidades.UNIDADNULA, // 4  - AREHECTPUROS
                GCUnidades.UNIDADNULA, // 5  - AREHECTOTROS
                GCUnidades.UNIDADNULA, // 6  - ECOSIMPELLITOHAB
                GCUnidades.UNIDADNULA, // 7  - ECOANADROMOMINERAL
                GCUnidades.UNIDADNULA, // 8  - ECOGIMNOSPERMAMATORRAL
                GCUnidades.UNIDADNULA, // 9  - ECOHUMEDALGARROTALSALICORNIAPASTIZAL
                GCUnidades.UNIDADNULA, // 10 - ECOARENATORREYCULTIVOLEÑA
                GCUnidades.UNIDADNULA, // 11 - ECOAGUADULCE_MINERAL
                GCUnidades.UNIDADNULA  // 12 - ECOMARINO_MINERAL
            ];
            UNIDADES = new string[NUM_IMPACTOS];
            // Positions 3 to 9 are translated when the object is constructed. Positions 10 to 12
            // use a literal "$".
            UNIDADES_INDICADOR = [
                " DALY",
                " DALY",
                " DALY",
                " " + Traductor.ResC.Cadena("Species*year"),
                " " + Traductor.ResC.Cadena("Species*year"),
                " " + Traductor.ResC.Cadena("Species*year"),
                " " + Traductor.ResC.Cadena("Species*year"),
                " " + Traductor.ResC.Cadena("Species*year"),
                " " + Traductor.ResC.Cadena("Species*year"),
                " " + Traductor.ResC.Cadena("Species*year"),
                " $",
                " $",
                " $"
            ];

            // The codes 81 to 93 are in ascending order, so position i holds code 81 + i. For
            // example, position 4 holds 85.
            MAPA_IMPACTOS = [
                81, // "Salud Humana [DALY]",
                82, // "Calidad del Ecosistemas [E.of.Sp.]",
                83, // "Escasez de Recursos [$]",
                84, // "Uso del Terreno",
                85, // "Área Herida (Pureza Alta)",
                86, // "Área Herida (Pureza Media/Baja)",
                87, // "Ecosistema Acuático por Minerales",
                88, // "Ecosistema Marino por Minerales",
                89, // "Forestal por Minerales",
                90, // "Ecosistema Palustre, Arbustivo, Praderas por Minerales",
                91, // "Agricultura y Ecosistema Arenoso por Minerales",
                92, // "Ecosistema de Agua Dulce por Minerales",
                93  // "Ecosistema Marino por Minerales"
            ];

            // The water-related codes are 87 to 90, which are positions 6 to 9 in MAPA_IMPACTOS.
            MAPA_IMPACTOS_HIDRICOS =
                [
                    87, // "Ecosistema Acuático por Minerales"
                    88, // "Ecosistema Marino por Minerales"
                    89, // "Forestal por Minerales"
                    90 // "Ecosistema Palustre, Arbustivo, Praderas por Minerales"
                ];
            MAPA_FACTORES = new object[NUM_IMPACTOS];
        }

		public override bool Iniciar()
		{
			return Iniciar<EF.ReCiPe_ep>();
		}

        public override string GetNombreMetodo()
        {
            return "ReCiPe, endpoints";
        }
        /// <summary>
        /// Every impact falls to the default branch, so this returns the base name unchanged.
        /// </summary>
        public override string GetNombreImpacto(TipoImpacto impacto)
        {
            switch (impacto)
            {
                default:
                    return base.GetNombreImpacto(impacto);
            }
        }
    }

    /// <summary>
    /// ReCiPe endpoints (EDA), with 8 positional indicators. Every unit id is UNIDADNULA and every
    /// suffix is the translated "Species*year".
    /// </summary>
    internal class CFactoresReCiPeEndpointEA: IFactores
    {
        public CFactoresReCiPeEndpointEA()
        {
            // Must equal the length of each per-position array below, which is 8.
            NUM_IMPACTOS = 8;
            IDSUNIDADES = [
                // Impactos de ACV
                GCUnidades.UNIDADNULA,
                GCUnidades.UNIDADNULA,
                GCUnidades.UNIDADNULA,
                GCUnidades.UNIDADNULA,
                GCUnidades.UNIDADNULA,
                GCUnidades.UNIDADNULA,
                GCUnidades.UNIDADNULA,
                GCUnidades.UNIDADNULA
            ];
            UNIDADES = new string[NUM_IMPACTOS];
            UNIDADES_INDICADOR = [
                " " + Traductor.ResC.Cadena("Species*year"),
                " " + Traductor.ResC.Cadena("Species*year"),
                " " + Traductor.ResC.Cadena("Species*year"),
                " " + Traductor.ResC.Cadena("Species*year"),
                " " + Traductor.ResC.Cadena("Species*year"),
                " " + Traductor.ResC.Cadena("Species*year"),
                " " + Traductor.ResC.Cadena("Species*year"),
                " " + Traductor.ResC.Cadena("Species*year"),
            ];

            // This is a positional list of codes. The order must match the 8 unit entries.
            MAPA_IMPACTOS = [
                20, // "Particle formation, HH", SALUD_PAM
                1, // "Ozone formation, HH", SALUD_POZ
                64, // "Water consumption, HH", SALUD_WATER
                // FRESHWATER ECOTOXICITY
                3, // "Freshwater ecotoxicity", ECO_FEW #/ Agricultural land occupation
                22, // "Uranium and lead emissions",U_FIBRA
                23, // "Exposure to particles 2.5",
                2, // "Land use",
                10 // "Water use (ecoscarcity)"
            ];

            // The water-related codes are 3, 22, 23, 2 and 10. These are the last five codes of
            // MAPA_IMPACTOS, matched by code.
            MAPA_IMPACTOS_HIDRICOS =
                [
                    3, // "Freshwater ecotoxicity", ECO_FEW #/ Agricultural land occupation
                    22, // "Uranium and lead emissions",U_FIBRA
                    23, // "Exposure to particles 2.5",
                    2, // "Land use",
                    10 // "Water use (ecoscarcity)"
                ];
            MAPA_FACTORES = new object[NUM_IMPACTOS];
        }

        public override bool Iniciar()
        {
            return Iniciar<EF.ReCiPe_ep_ea>();
        }

        public override string GetNombreMetodo()
        {
            return "ReCiPe, endpoints(EDA)";
        }
        public override string GetNombreImpacto(TipoImpacto impacto)
        {
            // Cases that share a prefix are grouped together. Any impact that is not listed keeps
            // the base name.
            switch (impacto)
            {
                case TipoImpacto.clima_20:
                case TipoImpacto.ecotoxicidad_20:
                    return "[I] " + base.GetNombreImpacto(impacto);
                case TipoImpacto.clima:
                case TipoImpacto.ecotoxicidad_100:
                    return "[H] " + base.GetNombreImpacto(impacto);
                case TipoImpacto.ecotoxicidad:
                    return "[E] " + base.GetNombreImpacto(impacto);
                default:
                    return base.GetNombreImpacto(impacto);
            }
        }
    }
}
