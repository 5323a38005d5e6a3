/*
 * Defines the byte-sized enumerations and one constants class used across the conversion code for
 * this format version. They cover section kinds, list node position kinds, impact categories, flow
 * origins, sources, licensing, calculation methods, standards, database results and user roles.
 * Most enums assign explicit byte values, so each member is tied to a fixed number rather than to
 * its place in the list. Several enums end in a MAXV member whose value equals the count of real
 * members before it.
 */
namespace ConversionesDatosV4.AireV3_18_0_0.GEnums
{
    /// <summary>
    /// Section kinds are numbered 0 through 7 with no gaps, so MAXV, at 8, equals the number of
    /// real kinds and lies just past the last one.
    /// </summary>
    public enum TipoSeccion : byte
    {
        Almacen = 0,
        Combustible = 1,
        Energia = 2,
        MateriaPrima = 3,
        Residuo = 4,
        Servicio = 5,
        UsoTerreno = 6,
        Vehiculo = 7,
        MAXV = 8
    }
    /// <summary>
    /// Tipos de posición de nodos de la lista.
    /// </summary>
    public enum TipoElemento : byte
    {
        /// <summary>
        /// NO_USAR takes 0, the default value of the enum, so an unassigned TipoElemento field
        /// reads as this member rather than as Generico.
        /// </summary>
        NO_USAR = 0,
        /// <summary>
        /// The values are not contiguous. 0x02, 0x04, 0x05 and 0x07 have no member, so casting
        /// those bytes gives an unnamed value that Enum.IsDefined rejects.
        /// </summary>
        Generico = 0x01,
        /// <summary>Destino*</summary>
        Coproducto = 0x03,
        Subentorno = 0x06,
        Relacion = 0x08,
        Cuadrado = 0x09,
        Texto = 0x0A,
        Ecoinvent = 0x0B,
        Enlace = 0x0C,
        AreaConNombre = 0x0D,
    }
    /// <summary>
    /// Impact indicators are numbered contiguously from 0x00 to 0x7F, each value used once, so MAXV
    /// at 0x80 (128) equals the count of real indicators.
    /// </summary>
    public enum TipoImpacto : byte
    {
        acidificacion = 0x00,
        clima = 0x01,
        ecotoxicidad = 0x02,
        eutrofizacion_agua = 0x03,
        eutrofizacion_mar = 0x04,
        eutrofizacion_terrestre = 0x05,
        ionizacion_humana = 0x06,
        ozono = 0x07,
        ozono_fotoquimico = 0x08,
        particulas = 0x09,
        recursos_agua = 0x0A,
        toxicidad_cancer = 0x0B,
        toxicidad_ncancer = 0x0C,
        uso_terreno = 0x0D,
        agua_azul = 0x0E,
        agua_gris = 0x0F,
        agua_verde = 0x10,
        acidificacion_europa = 0x11,
        clima_100min = 0x12,
        clima_100max = 0x13,
        clima_20 = 0x14,
        clima_500 = 0x15,
        ecotoxicidad_20 = 0x16,
        ecotoxicidad_100 = 0x17,
        ecotoxicidad_500 = 0x18,
        ecotoxicidad_marina = 0x19,
        ecotoxicidad_marina_20 = 0x1A,
        ecotoxicidad_marina_100 = 0x1B,
        ecotoxicidad_marina_500 = 0x1C,
        ecotoxicidad_sedimentos = 0x1D,
        ecotoxicidad_sedimentos_20 = 0x1E,
        ecotoxicidad_sedimentos_100 = 0x1F,
        ecotoxicidad_sedimentos_500 = 0x20,
        ecotoxicidad_sedimentos_mar = 0x21,
        ecotoxicidad_sedimentos_mar_20 = 0x22,
        ecotoxicidad_sedimentos_mar_100 = 0x23,
        ecotoxicidad_sedimentos_mar_500 = 0x24,
        ecotoxicidad_terrestre = 0x25,
        ecotoxicidad_terrestre_20 = 0x26,
        ecotoxicidad_terrestre_100 = 0x27,
        ecotoxicidad_terrestre_500 = 0x28,
        eutrofizacion = 0x29,
        eutrofizacion_europa = 0x2A,
        ozono_5 = 0x2B,
        ozono_10 = 0x2C,
        ozono_15 = 0x2D,
        ozono_20 = 0x2E,
        ozono_25 = 0x2F,
        ozono_30 = 0x30,
        ozono_40 = 0x31,
        ozono_fotoquimico_alto = 0x32,
        ozono_fotoquimico_bajo = 0x33,
        ozono_fotoquimico_MIR = 0x34,
        ozono_fotoquimico_MOIR = 0x35,
        ozono_fotoquimico_EBIR = 0x36,
        toxicidad = 0x37,
        toxicidad_20 = 0x38,
        toxicidad_100 = 0x39,
        toxicidad_500 = 0x3A,
        recursos_combustibles = 0x3B,
        recursos_reserva_final = 0x3C,

        recursos_reserva_base = 0x3D,
        recursos_reserva_economia = 0x3E,
        olor = 0x3F,

        clima_e = 0x40,
        ozono_e = 0x41,
        ionizacion_20 = 0x42,
        ionizacion_e = 0x43,
        particulas_i = 0x44,
        ozono_fotoquimico_eco = 0x45,
        toxicidad_cancer_i = 0x46,
        toxicidad_cancer_e = 0x47,
        toxicidad_ncancer_i = 0x48,
        toxicidad_ncancer_e = 0x49,
        transformacion_terreno = 0x4A,
        ocupacion_terreno = 0x4B,
        recursos_mineral_i = 0x4C,
        recursos_mineral = 0x4D,
        recursos_fosil = 0x4E,
        recursos_agua_i = 0x4F,
        recursos_fosil_e = 0x50,
        salud_i = 0x51,
        salud = 0x52,
        salud_e = 0x53,
        ecosistema_terrestre_i = 0x54,
        ecosistema_terrestre = 0x55,
        ecosistema_terrestre_e = 0x56,
        ecosistema_agua_i = 0x57,
        ecosistema_agua = 0x58,
        ecosistema_agua_e = 0x59,
        ecosistema_mar = 0x5A,
        recursos_i = 0x5B,
        recursos = 0x5C,
        recursos_e = 0x5D,

        clima_bio = 0x5E,
        clima_absorciones = 0x5F,
        clima_directas = 0x60,
        clima_indirectas = 0x61,
        clima_terreno = 0x62,
        clima_fosil = 0x63,
        toxicidad_cancer_org = 0x64,
        toxicidad_cancer_inorg = 0x65,
        toxicidad_cancer_metal = 0x66,
        toxicidad_ncancer_org = 0x67,
        toxicidad_ncancer_inorg = 0x68,
        toxicidad_ncancer_metal = 0x69,
        ecotoxicidad_org = 0x6A,
        ecotoxicidad_inorg = 0x6B,
        ecotoxicidad_metal = 0x6C,

        //Metodos aire2
        coste = 0x6D,

        //EN15804+A2
        pere = 0x6E          //Consumo de energías primarias renovables.
        , perm = 0x6F        //Uso de energías primarias renovables utilizadas como materias primas.
        , pert = 0x70        //Consumo total de energías primarias renovables.
        , penre = 0x71       //Consumo de energías primarias no renovables.
        , penrm = 0x72       //Uso de energías primarias no renovables utilizadas como materias primas.
        , penrt = 0x73       //Consumo total de energías primarias no renovables.
        , exported_energy_elec = 0x74    //Energía exportada, eléctrica
        , exported_energy_heat = 0x75    //Energía exportada, calor
        , hazardous_waste = 0x76     //hazardous_waste
        , nhazardous_waste = 0x77     //nhazardous_waste
        , radioactive_waste = 0x78     //radioactive_waste
        //EF (Related environmental flow indicators)
        , materials_energy = 0x79     //materials_energy
        , materials_recycling = 0x7A     //materials_recycling
        , fw = 0x7B     //fw
        , rsf = 0x7C     //rsf
        , sm = 0x7D     //sm

        //Fix compatibilidad de celulosa
        , biogenic_carbon_product = 0x7E
        , biogenic_carbon_pack = 0x7F

        , MAXV = 0x80
    }
    /// <summary>
    /// Flow origin codes jump from 0x02 to 0x09, leaving 0x03 through 0x08 without a member.
    /// </summary>
    public enum TipoFlujo : byte
    {
        Elemental = 0x00                    //Datasets de FED con actividad Elemental.
        , DatasetUsuario = 0x01             //Dataset de usuario.
        , SytaLia = 0x02                //SytaLia.
        , EcoInvent = 0x09                  //Dataset de EcoInvent.
        , Product = 0x0A                    //Dataset con actividad Product.
        , Waste = 0x0B
    }
    public enum TipoFuente : byte
    {
        /// <summary>
        /// HuellaAmbiental and HuellaCarbono take the implicit values 0 and 1, while the ELCD
        /// members are pinned to 17 and 18. A member added right after HuellaCarbono without a
        /// value would get 2.
        /// </summary>
        HuellaAmbiental,
        HuellaCarbono,
        ELCD_SinEditar = 17,
        ELCD_Editado = 18,
    }
    /// <summary>
    /// SinLicencia is 0xFF, the largest byte, set apart from the license codes 1 and 4 to 7. The
    /// default 0 and the codes 2 and 3 have no member.
    /// </summary>
    public enum TipoLicencia : byte { Demo = 1, Actualizable = 4, Caduca = 5, Bloqueada = 6, Lectura = 7, SinLicencia = 0xFF }

    /// <summary>
    /// Methods are numbered 0x00 to 0x17 without gaps, so MAXV at 0x18 (24) equals the method
    /// count.
    /// </summary>
    public enum Metodos : byte
    {
        ILCD = 0x00
        , ILCD_EN15804 = 0x01
        , EF31 = 0x02
        , HuellaHídrica = 0x03 //WaterScarcity = consumo del agua / disponibilidad del agua de las cuencas.  Nótese que GreenWaterScarcity no se utiliza 
        , CML2001_base = 0x04
        , CML2001_nobase = 0x05
        , ReCiPe = 0x06
        , ReCiPe_Endpoint_Salud = 0x07
        , ReCiPe_Endpoint_Ecosistema_Terrestre = 0x08
        , ReCiPe_Endpoint_Ecosistema_Agua = 0x09
        , ReCiPe_Endpoint_Ecosistema_Mar = 0x0A
        , ReCiPe_Endpoint_Recursos = 0x0B
        , ReCiPe_Endpoint = 0x0C
        , IPCC2001 = 0x0D
        , IPCC2007 = 0x0E
        , IPCC2013 = 0x0F
        , IPCC2013_cf = 0x10
        , IPCC_Ecoinvent = 0x11
        , IPCC2021 = 0x12
        , Coste = 0x13
        , EF31_EN15804 = 0x14
        , IPCC_OECC = 0x15
        , TRACI = 0x16
        , EPD_EN15804_Ecoinvent = 0x17
        , MAXV = 0x18
    }
    /// <summary>
    /// Standards rely on implicit numbering from 0, so PAS2050 is 0, WFNStandard is 11 and MAXV is
    /// 12. Inserting a member mid-list shifts every later value.
    /// </summary>
    public enum Normas : byte
    {
        PAS2050,
        GHGProductos,
        ISO14067,
        GHGCorporativaParticipacion,
        ISO14064Participacion,
        GHGCorporativaControl,
        ISO14064Control,
        ILCDPef,
        EPD,
        UNE15804,
        ISO14046,
        WFNStandard,
        MAXV
    }
    /// <summary>
    /// The box sizes are double constants. Because they are const, their values are copied into
    /// calling assemblies at compile time, so those callers must be rebuilt after a change.
    /// </summary>
    public static class TamCuadros
    {
        public const double X = 100;
        public const double Y = 50;
    }
    /// <summary>
    /// HuellaCarbono through HA_Ecoinvent are implicitly 0 to 3. The EN15804 members are pinned to
    /// 6 and 7, which leaves 4 and 5 unnamed.
    /// </summary>
    public enum TipoLicencia_Impactos : byte
    {
        HuellaCarbono
        , HuellaAmbiental
        , HC_Ecoinvent
        , HA_Ecoinvent

        , HC_E_EN15804 = 6
        , HA_E_EN15804 = 7
    }
    /// <summary>
    /// Error is 0, the enum default, so a result that is never assigned reads as Error rather than
    /// as either success state.
    /// </summary>
    public enum ResultadoBDOnline : byte
    {
        Error
        , OkSinCambios
        , OkConCambios
    }
    /// <summary>
    /// Roles are numbered explicitly, with SuperAdmin at 0, which is also the default value of an
    /// unset TipoUsuario.
    /// </summary>
    public enum TipoUsuario : byte { SuperAdmin = 0, Admin = 1, Lectura = 2, Normal = 3 }


}
