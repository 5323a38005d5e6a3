/*
 * Enumerations and constants shared as codes across the converter: kinds of element, flow, source,
 * table, licence and user, impact categories, calculation methods and standards, plus a fixed box
 * size. Every enum is byte-backed except Tablas, which is int. Where members carry no explicit
 * value they are numbered by position from zero, so inserting or reordering a member shifts the
 * value of every later member. In Metodos, TipoImpacto and Normas, the final MAXV member therefore
 * equals the count of the members before it.
 */
#pragma warning disable 0162 //warning CSxxxx: Unreachable code detected

namespace ConversionesDatosV3.InternalGEnums
{
	/// <summary>
	/// Tipo de elemento, IMPORTANTE: No sobrepasar el valor 15, es el límite
	/// </summary>
	public enum TipoElemento : byte
	{
		/// <summary>
		/// Values are explicit and sparse: 2, 4, 5, 7, 14 and 15 are unused. The highest used value
		/// is 13, under the stated limit of 15, which is the largest value four bits can hold.
		/// </summary>
		Entorno = 0, Generico = 1, Coproducto = 3, Subentorno = 6, Relacion = 8, Cuadrado = 9, Texto = 10, Ecoinvent = 11, Enlace = 12, AreaConNombre = 13
	};

	public enum TipoFlujo : byte
	{
		/// <summary>
		/// Positional values run from Elemental = 0 to Waste = 11.
		/// </summary>
		Elemental, Almacen, Combustible, Energia, MateriaPrima, Residuo, Servicio, UsoTerreno, Vehiculo, EcoInvent, Product, Waste
	};

	public enum Metodos : byte
	{
		/// <summary>
		/// Counting from ILCD = 0, EPD_EN15804_Ecoinvent is 23 and MAXV is 24, the number of
		/// methods.
		/// </summary>
		ILCD, ILCD_EN15804, EF31, HuellaHídrica, CML2001_base, CML2001_nobase, ReCiPe, ReCiPe_Endpoint_Salud, ReCiPe_Endpoint_Ecosistema_Terrestre, ReCiPe_Endpoint_Ecosistema_Agua, ReCiPe_Endpoint_Ecosistema_Mar, ReCiPe_Endpoint_Recursos, ReCiPe_Endpoint, IPCC2001, IPCC2007, IPCC2013, IPCC2013_cf, IPCC_Ecoinvent, IPCC2021, Coste, EF31_EN15804, IPCC_OECC, TRACI, EPD_EN15804_Ecoinvent, MAXV
	};

	public enum TipoFuente : byte
	{
		/// <summary>
		/// The first five members take 0 to 4 by position, then values jump to 15 through 18,
		/// leaving 5 to 14 unused.
		/// </summary>
		Normal, ELCD, SF_HuellaAmbiental, SF_HuellaCarbono, Agrifootprint, Convertidos_HC = 15, Convertidos_HC_ELCD = 16, ELCD_SinEditar = 17, ELCD_Editado = 18
	};

	public enum TipoImpacto : byte
	{
		acidificacion, clima, ecotoxicidad, eutrofizacion_agua, eutrofizacion_mar, eutrofizacion_terrestre,
		ionizacion_humana, ozono, ozono_fotoquimico, particulas, recursos_agua, toxicidad_cancer, toxicidad_ncancer, uso_terreno,
		agua_azul, agua_gris, agua_verde,

		acidificacion_europa,
		clima_100min, clima_100max, clima_20, clima_500,

		ecotoxicidad_20, ecotoxicidad_100, ecotoxicidad_500,
		ecotoxicidad_marina, ecotoxicidad_marina_20, ecotoxicidad_marina_100, ecotoxicidad_marina_500,
		ecotoxicidad_sedimentos, ecotoxicidad_sedimentos_20, ecotoxicidad_sedimentos_100, ecotoxicidad_sedimentos_500,
		ecotoxicidad_sedimentos_mar, ecotoxicidad_sedimentos_mar_20, ecotoxicidad_sedimentos_mar_100, ecotoxicidad_sedimentos_mar_500,
		ecotoxicidad_terrestre, ecotoxicidad_terrestre_20, ecotoxicidad_terrestre_100, ecotoxicidad_terrestre_500,

		eutrofizacion, eutrofizacion_europa,

		ozono_5, ozono_10, ozono_15, ozono_20, ozono_25, ozono_30, ozono_40,
		ozono_fotoquimico_alto, ozono_fotoquimico_bajo, ozono_fotoquimico_MIR, ozono_fotoquimico_MOIR, ozono_fotoquimico_EBIR,

		toxicidad, toxicidad_20, toxicidad_100, toxicidad_500,

		recursos_combustibles, recursos_reserva_final, recursos_reserva_base, recursos_reserva_economia,

		olor,

		clima_e,
		ozono_e,
		ionizacion_20,
		ionizacion_e,
		particulas_i,
		ozono_fotoquimico_eco,
		toxicidad_cancer_i, toxicidad_cancer_e,
		toxicidad_ncancer_i, toxicidad_ncancer_e,
		transformacion_terreno, ocupacion_terreno,
		recursos_mineral_i, recursos_mineral, recursos_fosil, recursos_agua_i,
		recursos_fosil_e,
		salud_i, salud, salud_e,
		ecosistema_terrestre_i, ecosistema_terrestre, ecosistema_terrestre_e,
		ecosistema_agua_i, ecosistema_agua, ecosistema_agua_e,
		ecosistema_mar,
		recursos_i, recursos, recursos_e,
		///<summary>Emisiones</summary>
		clima_bio,
		///<summary>Absorciones-(Emisiones)</summary>
		clima_absorciones,
		///<summary>Emisiones</summary>
		clima_directas,
		///<summary>Emisiones_indirectas</summary>
		clima_indirectas,
		///<summary>Usos del terreno</summary>
		clima_terreno,
		///<summary>carbono fósil</summary>
		clima_fosil,

		toxicidad_cancer_org, toxicidad_cancer_inorg, toxicidad_cancer_metal,
		toxicidad_ncancer_org, toxicidad_ncancer_inorg, toxicidad_ncancer_metal,
		ecotoxicidad_org, ecotoxicidad_inorg, ecotoxicidad_metal,
		coste,
		pere, perm, pert, penre, penrm, penrt,

		exported_energy_elec,
		exported_energy_heat,
		hazardous_waste,
		nhazardous_waste,
		radioactive_waste,
		materials_energy,
		materials_recycling,
		fw,
		rsf,
		sm,
		biogenic_carbon_product,
		biogenic_carbon_pack,

		/// <summary>
		/// Counting every member above from acidificacion = 0, MAXV is 128, the number of impact
		/// categories. Because the enum is byte-backed, at most 255 members can precede it.
		/// </summary>
		MAXV

	}

	/// <summary>
	/// Métodos de verificación que se aplican para ver los datos guardados o la licencia
	/// </summary>
	public enum TipoLicencia_Impactos : byte
	{
		/// <summary>
		/// Explicit values leave 4 and 5 unused. Carbon-footprint entries (HuellaCarbono, HC_*) are
		/// even, and each HuellaAmbiental/HA_* entry is the next odd value.
		/// </summary>
		HuellaCarbono = 0, HuellaAmbiental = 1, HC_Ecoinvent = 2, HA_Ecoinvent = 3, HC_E_EN15804 = 6, HA_E_EN15804 = 7
	};

	/// <summary>
	/// Normas que generan iconos cuadrados, la norma PAS2050 es la de por defecto.
	/// </summary>
	public enum Normas : byte
	{
		/// <summary>
		/// Positional values run from PAS2050 = 0 to WFNStandard = 11, so MAXV is 12.
		/// </summary>
		PAS2050, GHGProductos, ISO14067, GHGCorporativaParticipacion, ISO14064Participacion, GHGCorporativaControl, ISO14064Control,
		ILCDPef, EPD, UNE15804, ISO14046, WFNStandard, MAXV
	};

	/// <summary>
	/// tipo de tabla
	/// </summary>
	public enum Tablas : int
	{
		/// <summary>
		/// The only int-backed enum here, numbered 0 (ALMACEN) to 10 (FANTASMA) by position.
		/// </summary>
		ALMACEN, COMBUSTIBLE, ENERGIA, MATERIAPRIMA, RESIDUO, SERVICIO, USOTERRENO, VEHICULO, ECOINVENT, ECOINVENT_CATEGORIA, FANTASMA
	};

	/// <summary>
	/// El tipo de licencia
	/// </summary>
	public enum TipoLicencia : byte
	{
		/// <summary>
		/// SinLicencia uses 255, the largest byte value; 2 and 3 are unused.
		/// </summary>
		Demo = 1, Actualizable = 4, Caduca = 5, Bloqueada = 6, Lectura = 7, SinLicencia = 255
	};

	public enum TipoUsuario : byte
	{
		SuperAdmin = 0, Admin = 1, Lectura = 2, Normal = 3
	};

	/// <summary>
	/// Tamaños de los cuadros
	/// </summary>
	internal static class TamCuadros
	{
		/// <summary>
		/// Box width 100 and height 50, so boxes are twice as wide as they are tall.
		/// </summary>
		public const double X = 100; public const double Y = 50;
	};

}
