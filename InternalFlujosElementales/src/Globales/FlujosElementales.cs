/*
 * Loads life-cycle impact data into memory and answers lookups about it. FlujosElementales holds a
 * single CFactores in GCFactores: Crear builds and starts it, Cargar then reads the compound
 * table, and Cerrar disposes it and clears the reference. Compuesto is the mapped row of the
 * FLUJOELEMENTAL table, with read-only text views of its category codes that the three extension
 * classes turn into names. CFactores keeps one IFactores handler per method in an array indexed by
 * the GEnums.Metodos value, and forwards factor, normalisation, weighting, unit and name requests
 * to the slot of the requested method. The IFactores subclasses at the end fill the parallel
 * per-impact arrays that define each method.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using Globales;
using Traductor;
using System.Data.Common;
using FlujosElementalesDS;
using InternalFlujosElementales.BaseDatos;

using System.Diagnostics.CodeAnalysis;

namespace Globales
{
    //**********************************************************************
    //  Definiciones de tipos
    //**********************************************************************
    public static class FlujosElementales
    {
        /// <summary>
        /// Shared instance used by Crear, Cargar and Cerrar; it is null until Crear runs and null
        /// again after Cerrar.
        /// </summary>
        public static InternalFlujosElementales.CFactores GCFactores { get; set; }

        /// <summary>
        /// GCFactores is assigned before Iniciar runs, so the property stays set even when Iniciar
        /// returns false because the database or one method handler failed to start.
        /// </summary>
        public static bool Crear()
        {
            GCFactores = new InternalFlujosElementales.CFactores();
            return GCFactores.Iniciar();
        }

        /// <summary>
        /// Crear must have run first, because this calls through GCFactores with no null check;
        /// once a load has succeeded, later calls return true at once.
        /// </summary>
        public static bool Cargar()
        {
            return GCFactores.CargarCompuestos();
        }

        /// <summary>
        /// The null check lets this run before Crear or twice in a row; clearing the property
        /// afterwards means a later Cargar needs a fresh Crear.
        /// </summary>
        public static void Cerrar()
        {
            if(GCFactores != null)
            {
                GCFactores.Dispose();
                GCFactores = null;
            }
        }
    }
}

namespace FlujosElementalesDS
{
    /// <summary>
    /// Entity for one elemental flow row; the attributes drive the Entity Framework mapping, so
    /// changing a Column value changes which database column is read.
    /// </summary>
    [Table("FLUJOELEMENTAL")]
    public class Compuesto
    {
        /// <summary>
        /// Keys are not generated by the database, so each row keeps the id stored with it and a
        /// new entity must have its Id set by the caller.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column("id")]
        [Required]
        public uint Id { get; set; }

        [Column("cas")]
        [MaxLength(12)]
        public string? CAS { get; set; }

        [Column("nombre")]
        [MaxLength(450)]
        [Required]
        public string Nombre { get; set; }

        [Column("sinonimos")]
        public string? Sinonimos { get; set; }

        [Column("categoria1")]
        [Required]
        public TipoCategoria1 IdCategoria1 { get; set; }
        /// <summary>
        /// Display name of IdCategoria1; NotMapped keeps it out of the table, and it is recomputed
        /// on every read.
        /// </summary>
        [NotMapped]
        public string Categoria1
        {
            get
            {
                return this.IdCategoria1.GetNombre();
            }
        }

        [Column("categoria2")]
        [Required]
        public TipoCategoria2 IdCategoria2 { get; set; }
        [NotMapped]
        public string Categoria2
        {
            get
            {
                return this.IdCategoria2.GetNombre();
            }
        }

        [Column("categoria3")]
        public TipoCategoria3? IdCategoria3 { get; set; }
        /// <summary>
        /// Null when the row has no third category; otherwise the enum value is turned into a name
        /// by TipoCategoria3Extensions.
        /// </summary>
        [NotMapped]
        public string? Categoria3
        {
            get
            {
                TipoCategoria3? cat = this.IdCategoria3;
                if(cat == null)
                    return null;

                return cat.GetValueOrDefault().GetNombre();
            }
        }

        [Column("pais")]
        [MaxLength(45)]
        public string Pais { get; set; }

        [Column("input")]
        [Required]
        public bool Input { get; set; }
        /// <summary>
        /// Text form of the Input flag: true gives "Input" and false gives "Output".
        /// </summary>
        [NotMapped]
        public string Io
        {
            get
            {
                if(!this.Input)
                    return "Output";
                else
                    return "Input";
            }
        }

        /// <summary>
        /// The first unit id is required; IdUnidad2 below is optional and stays null when its
        /// column is empty.
        /// </summary>
        [Column("unidad1")]
        [Required]
        public short IdUnidad { get; set; }

        [Column("unidad2")]
        public short? IdUnidad2 { get; set; }

        /// <summary>
        /// All of the Nav properties are NotMapped, so Entity Framework neither loads nor saves
        /// them through this entity; each can hold an object of one method's EF type and stays null
        /// until code sets it.
        /// </summary>
        [NotMapped]
        public InternalFlujosElementales.EF.Agua? NavAgua { get; set; }
        [NotMapped]
        public InternalFlujosElementales.EF.CML? NavCML { get; set; }
        [NotMapped]
        public InternalFlujosElementales.EF.Coste? NavCoste { get; set; }
        [NotMapped]
        public InternalFlujosElementales.EF.EF31? NavEF31 { get; set; }
        [NotMapped]
        public InternalFlujosElementales.EF.EF31_EN15804? NavEF31_EN15804 { get; set; }
        [NotMapped]
        public InternalFlujosElementales.EF.EPD_EN15804eco? NavEPD_EN15804eco { get; set; }
        [NotMapped]
        public InternalFlujosElementales.EF.ILCD? NavILCD { get; set; }
        [NotMapped]
        public InternalFlujosElementales.EF.ILCD_EN15804? NavILCD_EN15804 { get; set; }
        [NotMapped]
        public InternalFlujosElementales.EF.IPCC2001? NavIPCC2001 { get; set; }
        [NotMapped]
        public InternalFlujosElementales.EF.IPCC2007? NavIPCC2007 { get; set; }
        [NotMapped]
        public InternalFlujosElementales.EF.IPCC2013? NavIPCC2013 { get; set; }
        [NotMapped]
        public InternalFlujosElementales.EF.IPCC2013cf? NavIPCC2013cf { get; set; }
        [NotMapped]
        public InternalFlujosElementales.EF.IPCCoecc? NavIPCCoecc { get; set; }
        [NotMapped]
        public InternalFlujosElementales.EF.IPCCeco? NavIPCCeco { get; set; }
        [NotMapped]
        public InternalFlujosElementales.EF.IPCC2021? NavIPCC2021 { get; set; }
        [NotMapped]
        public InternalFlujosElementales.EF.ReCiPe? NavRecipe { get; set; }
        [NotMapped]
        public InternalFlujosElementales.EF.ReCiPe_ep? NavRecipe_ep { get; set; }
        [NotMapped]
        public InternalFlujosElementales.EF.ReCiPe_ep_ea? NavRecipe_ep_ea { get; set; }
        [NotMapped]
        public InternalFlujosElementales.EF.ReCiPe_ep_em? NavRecipe_ep_em { get; set; }
        [NotMapped]
        public InternalFlujosElementales.EF.ReCiPe_ep_et? NavRecipe_ep_et { get; set; }
        [NotMapped]
        public InternalFlujosElementales.EF.ReCiPe_ep_r? NavRecipe_ep_r { get; set; }
        [NotMapped]
        public InternalFlujosElementales.EF.ReCiPe_ep_s? NavRecipe_ep_s { get; set; }
        [NotMapped]
        public InternalFlujosElementales.EF.TRACI? NavTRACI { get; set; }
    }

    public static class TipoCategoria1Extensions
    {
        /// <summary>
        /// ToString gives the enum member name, or the number as text when the value is not a
        /// defined member.
        /// </summary>
        public static string GetNombre(this TipoCategoria1 cat1)
        {
            return cat1.ToString();
        }
    }

    public static class TipoCategoria2Extensions
    {
        /// <summary>
        /// Names indexed by the numeric value of TipoCategoria2, so their order must follow the
        /// enum's order; the 13 entries cover values 0 to 12, and value 3, for example, reads
        /// "Emissions to air".
        /// </summary>
        private static readonly string[] nombres =
        [
            "Cost",
            "Direct impact",
            "Economic",
            "Emissions to air",
            "Emissions to soil",
            "Emissions to water",
            "Inventory indicator",
            "Land use",
            "Resources from air",
            "Resources from biosphere",
            "Resources from ground",
            "Resources from water",
            "Social"
        ];

        public static string GetNombre(this TipoCategoria2 cat2)
        {
            // The byte cast turns the enum into an index; a value past the end of the array throws
            // IndexOutOfRangeException instead of returning a name.
            return nombres[(byte)cat2];
        }
    }

    public static class TipoCategoria3Extensions
    {
        /// <summary>
        /// Same scheme as the TipoCategoria2 names: 39 entries indexed 0 to 38 by the numeric value
        /// of TipoCategoria3, so inserting a name shifts the name of every later category.
        /// </summary>
        private static readonly string[] nombres =
        [
            "Emissions to agricultural soil",
            "Emissions to air, unspecified",
            "Emissions to air, unspecified (long-term)",
            "Emissions to fresh water",
            "Emissions to lower stratosphere and upper troposphere",
            "Emissions to non-agricultural soil",
            "Emissions to non-urban air close to ground",
            "Emissions to non-urban air high stack",
            "Emissions to non-urban air low stack",
            "Emissions to non-urban air or from high stacks",
            "Emissions to non-urban air very high stack",
            "Emissions to sea water",
            "Emissions to soil, unspecified",
            "Emissions to urban air close to ground",
            "Emissions to urban air high stack",
            "Emissions to urban air low stack",
            "Emissions to urban air very high stack",
            "Emissions to water, unspecified",
            "Emissions to water, unspecified (long-term)",
            "Land occupation",
            "Land transformation",
            "Non-renewable element resources from ground",
            "Non-renewable element resources from water",
            "Non-renewable energy resources from ground",
            "Non-renewable material resources from ground",
            "Non-renewable material resources from water",
            "Output flow",
            "Primary production factor",
            "Renewable element resources from air",
            "Renewable energy resources from air",
            "Renewable energy resources from biosphere",
            "Renewable energy resources from ground",
            "Renewable energy resources from water",
            "Renewable material resources from air",
            "Renewable material resources from biosphere",
            "Renewable material resources from water",
            "Resource use",
            "Unspecified",
            "Waste"
        ];

        public static string GetNombre(this TipoCategoria3 cat3)
        {
            // Compuesto.Categoria3 calls this only with a non-null value, because it handles the
            // missing category before reaching here.
            return nombres[(byte)cat3];
        }
    }
}

namespace InternalFlujosElementales
{
    //******************************************************************
    //  Memoria RAM que contiene los factores de emisión cargados
    //******************************************************************
    public class CFactores : IDisposable
    {
        /// <summary>
        /// Compound cache keyed by compound id; it is filled by CargarCompuestos, passed to every
        /// method's factor lookup and set to null by Dispose.
        /// </summary>
        private Dictionary<uint, FlujosElementalesDS.Compuesto> dsCompuestos = new Dictionary<uint, Compuesto>();
        /// <summary>
        /// One handler per method, stored at the index equal to its GEnums.Metodos value; slots
        /// stay null until Iniciar fills them, and the array itself becomes null after Dispose.
        /// </summary>
        private IFactores[]? DATOS;
        /// <summary>
        /// Holds the same fifteen compound ids that EsSuelo tests, so the two lists must be edited
        /// together to keep the property and the check in step.
        /// </summary>
        public uint[] CompuestosSuelo { get; } =
        [ //Listado de los Ids de compuestos que son emisiones a suelo
		    14385, //Aluminium
		    17288, //Arsenic
		    18908, //Barium
		    23670, //Cadmium
		    29209, //Chromium
		    40315, //Copper (dup)
		    40320, //Copper
		    40321, //Copper (dup)
		    40322, //Copper (dup)
		    40323, //Copper (dup)
		    40324, //Copper (dup)
		    40325, //Copper (dup)
		    81395, //Lead
		    108361, //Mercury
		    109269, //Molybdenum
	    ];
        /// <summary>
        /// Set to true only when LeerDatos succeeds, so a failed load can be retried on the next
        /// call.
        /// </summary>
        private bool compuestosCargados;
        /// <summary>
        /// Makes the body of Dispose(bool) run only once.
        /// </summary>
        private bool disposedValue;

        /// <summary>
        /// DATOS has one slot per method, indexed by the numeric value of GEnums.Metodos; the size
        /// MAXV must match the number of methods filled in Iniciar.
        /// </summary>
        internal CFactores()
        {
            //Constructor de la clase
            this.DATOS = new IFactores[(int)GEnums.Metodos.MAXV];
        }

        /// <summary>
        /// Only a call from Dispose disposes and clears each filled handler and then the array; the
        /// compound table is dropped in both cases. After this, the methods that index DATOS
        /// without a null check can no longer be called.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if(!disposedValue)
            {
                if(disposing)
                {
                    if(this.DATOS != null)
                    {
                        for(int i = 0; i < this.DATOS.Length; i++)
                        {
                            if(this.DATOS[i] != null)
                            {
                                this.DATOS[i].Dispose();
                                this.DATOS[i] = null;
                            }
                        }
                        this.DATOS = null;
                    }
                }

                this.dsCompuestos = null;
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            // No cambie este código. Coloque el código de limpieza en el método "Dispose(bool disposing)".
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }

        #region CARGA DE FACTORES

        internal bool Iniciar()
        {
            // Database setup must succeed first; when it fails no handler is created and every
            // slot stays null.
            if(!CBaseDatos.Iniciar())
                return false;

            //Lo agrupa todo en un único array de factores
            this.DATOS[(int)GEnums.Metodos.HuellaHídrica] = new CFactoresAgua();
            this.DATOS[(int)GEnums.Metodos.ILCD] = new CFactoresILCD();
            this.DATOS[(int)GEnums.Metodos.ILCD_EN15804] = new CFactoresILCD_EN15804();
            this.DATOS[(int)GEnums.Metodos.EF31] = new CFactoresEF31();
            this.DATOS[(int)GEnums.Metodos.EF31_EN15804] = new CFactoresEF31_EN15804();
            this.DATOS[(int)GEnums.Metodos.CML2001_base] = new CFactoresCML_base();
            this.DATOS[(int)GEnums.Metodos.CML2001_nobase] = new CFactoresCML_nobase();
            this.DATOS[(int)GEnums.Metodos.ReCiPe] = new CFactoresRECIPE();
            this.DATOS[(int)GEnums.Metodos.ReCiPe_Endpoint_Salud] = new CFactoresReCiPeEndpointS();
            this.DATOS[(int)GEnums.Metodos.ReCiPe_Endpoint_Ecosistema_Terrestre] = new CFactoresReCiPeEndpointET();
            this.DATOS[(int)GEnums.Metodos.ReCiPe_Endpoint_Ecosistema_Agua] = new CFactoresReCiPeEndpointEA();
            this.DATOS[(int)GEnums.Metodos.ReCiPe_Endpoint_Ecosistema_Mar] = new CFactoresReCiPeEndpointEM();
            this.DATOS[(int)GEnums.Metodos.ReCiPe_Endpoint_Recursos] = new CFactoresReCiPeEndpointR();
            this.DATOS[(int)GEnums.Metodos.ReCiPe_Endpoint] = new CFactoresReCiPeEndpoint();
            this.DATOS[(int)GEnums.Metodos.IPCC2001] = new CFactoresIPCC2001();
            this.DATOS[(int)GEnums.Metodos.IPCC2007] = new CFactoresIPCC2007();
            this.DATOS[(int)GEnums.Metodos.IPCC2013] = new CFactoresIPCC2013();
            this.DATOS[(int)GEnums.Metodos.IPCC2013_cf] = new CFactoresIPCC2013cf();
            this.DATOS[(int)GEnums.Metodos.IPCC_Ecoinvent] = new CFactoresIPCCeco();
            this.DATOS[(int)GEnums.Metodos.IPCC2021] = new CFactoresIPCC2021();
            this.DATOS[(int)GEnums.Metodos.Coste] = new CFactoresCoste();
            this.DATOS[(int)GEnums.Metodos.IPCC_OECC] = new CFactoresIPCC_OECC();
            this.DATOS[(int)GEnums.Metodos.TRACI] = new CFactoresTRACI();
            this.DATOS[(int)GEnums.Metodos.EPD_EN15804_Ecoinvent] = new CFactoresEPD_EN15804eco();

            bool todoOk = true;
            // Starts the handlers in index order and switches each one to the current language
            // right after it starts; the first failure stops the loop, so the later handlers stay
            // unstarted and the method returns false.
            for(int x = 0; x < DATOS.Length; x++)
            {
                if(!DATOS[x].Iniciar())
                {
                    todoOk = false;
                    break;
                }
                DATOS[x].CambiarIdioma();
            }

            return todoOk;
        }

        internal bool CargarCompuestos()
        {
            // Returns true at once when an earlier call has already loaded the table.
            if(compuestosCargados)
                return true;

            // The context lives only for this read; LeerDatos takes the cache by ref, so it may
            // fill the existing dictionary or replace it, and Tabla returns whichever one it
            // leaves.
            using(DBContext bd = new DBContext())
            {
                compuestosCargados = bd.LeerDatos(ref this.dsCompuestos);
            }

            return compuestosCargados;
        }
        #endregion

        #region TABLA DE COMPUESTOS

        /// <summary>
        /// Returns the cache itself, not a copy, so changes a caller makes are seen by every later
        /// factor lookup; the value is null after Dispose.
        /// </summary>
        public Dictionary<uint, Compuesto> Tabla
        {
            get { return this.dsCompuestos; }
        }
        #endregion

        #region FUNCIONES PARA CALCULAR LOS PLANOS

        //------------------------------------------------------------------
        //  Para leer el factor de un elemento individual
        //------------------------------------------------------------------
        public void GetFactoresCompuesto(ref List<Globales.CDSFactor> factores, uint id, GEnums.Metodos metodo)
        {
            // Wraps the caller's list in a one-entry dictionary keyed by id, so the
            // single-compound case reuses the handler's bulk GetFactoresCompuestos; the list
            // object is shared, so anything the handler adds to it is visible to the caller.
            Dictionary<uint, List<Globales.CDSFactor>> diccionario = new()
            {
                { id, factores }
            };

            // When the method's slot is null the call is skipped and the list is left as it was
            // passed in.
            this.DATOS[(int)metodo]?.GetFactoresCompuestos(this.dsCompuestos, ref diccionario);
        }

        public void GetFactoresCompuestos(ref Dictionary<uint, List<Globales.CDSFactor>> factores, GEnums.Metodos metodo)
        {
            // Passes the caller's id-to-list map straight through by ref; a null slot leaves the
            // map unchanged.
            this.DATOS[(int)metodo]?.GetFactoresCompuestos(this.dsCompuestos, ref factores);
        }

        //------------------------------------------------------------------
        //  Comprueba si el compuesto corresponde con las emisiones a suelo
        //------------------------------------------------------------------
        public static bool EsSuelo(uint idCompuesto)
        {
            // Membership test written as a constant switch; for example 40322 returns true and
            // 40326 returns false, because only 40315 and 40320 to 40325 are listed in that range.
            switch(idCompuesto)
            {
                case 14385:		//Aluminium
                case 17288:		//Arsenic
                case 18908:		//Barium
                case 23670:		//Cadmium
                case 29209:		//Chromium
                case 40315:		//Copper (dup)
                case 40320:		//Copper
                case 40321:		//Copper (dup)
                case 40322:		//Copper (dup)
                case 40323:		//Copper (dup)
                case 40324:		//Copper (dup)
                case 40325:		//Copper (dup)
                case 81395:		//Lead
                case 108361:	//Mercury
                case 109269:	//Molybdenum
                    return true;
            }
            return false;
        }

        public void GetRegionesNormalizacion(GEnums.Metodos metodo, ref List<string> regiones)
        {
            // The region and value lookups here all use ?., so a method with no handler gives no
            // regions and a null value instead of throwing.
            this.DATOS[(int)metodo]?.GetRegionesNormalizacion(ref regiones);
        }

        public double? GetNormalizacion(GEnums.Metodos metodo, GEnums.TipoImpacto impacto, string region)
        {
            // Null means either that the method has no handler or that the handler has no value;
            // the result alone does not tell the two apart.
            return this.DATOS[(int)metodo]?.GetNormalizacion(impacto, region);
        }

        public void GetRegionesPonderacion(GEnums.Metodos metodo, ref List<string> regiones)
        {
            this.DATOS[(int)metodo]?.GetRegionesPonderacion(ref regiones);
        }

        public double? GetPonderacion(GEnums.Metodos metodo, GEnums.TipoImpacto impacto, string region)
        {
            return this.DATOS[(int)metodo]?.GetPonderacion(impacto, region);
        }
        #endregion

        #region FUNCIONES VARIAS
        /// <summary>
        /// Picture names indexed by the numeric TipoImpacto value, not by method, so many impacts
        /// share one file. For example, impact 1, which CML base maps to Global warming, reads
        /// "clima", and impact 109, the only impact of CFactoresCoste, reads "coste".
        /// </summary>
        private static readonly string[] imgs =
        [
            "acidificacion", //0
            "clima",
            "ecotoxicidad",
            "eutrofizacion_agua",
            "eutrofizacion_mar",
            "eutrofizacion_terrestre",
            "ionizacion_humana",
            "ozono",
            "ozono_fotoquimico",
            "particulas",
            "recursos_agua",
            "toxicidad_cancer",
            "toxicidad_ncancer",
            "uso_terreno",
            "agua_azul",
            "agua_gris",
            "agua_verde",
            "acidificacion",
            "clima",
            "clima",
            "clima",
            "clima",
            "ecotoxicidad",
            "ecotoxicidad",
            "ecotoxicidad",
            "ecotoxicidad_mar",
            "ecotoxicidad_mar",
            "ecotoxicidad_mar",
            "ecotoxicidad_mar",
            "ecotoxicidad",
            "ecotoxicidad",
            "ecotoxicidad",
            "ecotoxicidad",
            "ecotoxicidad_mar",
            "ecotoxicidad_mar",
            "ecotoxicidad_mar",
            "ecotoxicidad_mar",
            "ecotoxicidad_terrestre",
            "ecotoxicidad_terrestre",
            "ecotoxicidad_terrestre",
            "ecotoxicidad_terrestre",
            "eutrofizacion_terrestre",
            "eutrofizacion_terrestre",
            "ozono",
            "ozono",
            "ozono",
            "ozono",
            "ozono",
            "ozono",
            "ozono",
            "ozono_fotoquimico",
            "ozono_fotoquimico",
            "ozono_fotoquimico",
            "ozono_fotoquimico",
            "ozono_fotoquimico",
            "toxicidad_ncancer",
            "toxicidad_ncancer",
            "toxicidad_ncancer",
            "toxicidad_ncancer",
            "recursos_mineral",
            "recursos_mineral",
            "recursos_mineral",
            "recursos_mineral",
            "olor",
            "clima",
            "ozono",
            "ionizacion",
            "ionizacion",
            "particulas",
            "ozono_fotoquimico",
            "toxicidad_cancer",
            "toxicidad_cancer",
            "toxicidad_ncancer",
            "toxicidad_ncancer",
            "uso_terreno_agricola",
            "uso_terreno",
            "recursos_mineral",
            "recursos_mineral",
            "recursos_mineral",
            "recursos_agua",
            "recursos_mineral",
            "salud_humana",
            "salud_humana",
            "salud_humana",
            "ecosistema",
            "ecosistema",
            "ecosistema",
            "ecosistema",
            "ecosistema",
            "ecosistema",
            "ecosistema",
            "recursos",
            "recursos",
            "recursos",
            "clima",
            "clima",
            "clima",
            "clima",
            "clima",
            "clima",
            "toxicidad_cancer",
            "toxicidad_cancer",
            "toxicidad_cancer",
            "toxicidad_ncancer",
            "toxicidad_ncancer",
            "toxicidad_ncancer",
            "ecotoxicidad",
            "ecotoxicidad",
            "ecotoxicidad",
            "coste",
            "pere",
            "perm",
            "pert",
            "penre",
            "penrm",
            "penrt",
            "exported_energy_elec",
            "exported_energy_heat",
            "hazardous_waste",
            "nhazardous_waste",
            "radioactive_waste",
            "materials_energy",
            "materials_recycling",
            "fw",
            "rsf",
            "sm",
            "biogenic_carbon_product",
            "biogenic_carbon_pack",
            "nrsf",
            "components_reuse"
        ];

        public short GetIdUnidad(GEnums.Metodos metodo, GEnums.TipoImpacto impacto)
        {
            // Unlike the lookups above, these call the slot directly, so the method's handler must
            // exist; a null slot throws NullReferenceException.
            return this.DATOS[(int)metodo].GetIdUnidad(impacto);
        }

        public string GetNombreUnidad(GEnums.Metodos metodo, GEnums.TipoImpacto impacto)
        {
            return this.DATOS[(int)metodo].GetNombreUnidad(impacto);
        }

        public string GetNombreUnidadIndicador(GEnums.Metodos metodo, GEnums.TipoImpacto impacto)
        {
            return this.DATOS[(int)metodo].GetNombreUnidadIndicador(impacto);
        }

        public void GetImpactos(ref List<GEnums.TipoImpacto> lista, GEnums.Metodos metodo)
        {
            this.DATOS[(int)metodo].GetImpactosIncluidos(ref lista);
        }

        public void GetImpactosHidricos(ref List<GEnums.TipoImpacto> lista, GEnums.Metodos metodo)
        {
            this.DATOS[(int)metodo].GetImpactosHidricosIncluidos(ref lista);
        }

        public string GetNombreMetodo(GEnums.Metodos metodo)
        {
            return this.DATOS[(int)metodo].GetNombreMetodo();
        }

        public string GetNombreImpacto(GEnums.Metodos metodo, GEnums.TipoImpacto impacto)
        {
            return this.DATOS[(int)metodo].GetNombreImpacto(impacto);
        }

        public Uri GetRutaImagen(GEnums.TipoImpacto impacto)
        {
            // Builds a WPF pack URI into the Resources folder of the ComplementosInterfaz
            // assembly; for example, impact 14, the first water impact, gives
            // .../Resources/agua_azul.png. An impact value past the end of imgs throws
            // IndexOutOfRangeException.
            return new Uri("pack://application:,,,/ComplementosInterfaz;component/Resources/" + imgs[(int)impacto] + ".png");   // Uri.UriSchemePack
        }

        public void CambiarIdioma()
        {
            // Calls every slot with no null check, so Iniciar must have filled the whole array;
            // Iniciar already runs CambiarIdioma on each handler it starts, so calling this right
            // after Iniciar repeats that work.
            for(int i = 0; i < this.DATOS.Length; i++)
                DATOS[i].CambiarIdioma();
        }
        #endregion
    }

    #region CLASES DE FACTORES DE CADA MÉTODO

    /// <summary>
    /// Water footprint handler with three impacts. The arrays set in each constructor are parallel
    /// and indexed by the method's own impact position, 0 to NUM_IMPACTOS-1: IDSUNIDADES holds the
    /// unit id, UNIDADES_INDICADOR a suffix, MAPA_IMPACTOS the TipoImpacto value and MAPA_FACTORES
    /// one slot for each position, while UNIDADES starts as empty slots of the same length.
    /// </summary>
    internal class CFactoresAgua : IFactores
    {
        public CFactoresAgua()
        {
            this.NUM_IMPACTOS = 3;
            this.IDSUNIDADES = new short[]
            {
                4, 4, 4
            };
            this.UNIDADES = new string[3];
            this.UNIDADES_INDICADOR = new string[]
            {
                "",
                "",
                ""
            };
            this.MAPA_IMPACTOS = new byte[]
            {
                14,     //0 - Agua azul
                15,     //1 - Agua gris
                16      //2 - Agua verde
            };

            // Impact values treated as water-related; for this method they are the same three
            // values as in MAPA_IMPACTOS.
            this.MAPA_IMPACTOS_HIDRICOS = new byte[]
            {
                14,     //Agua azul
                15,     //Agua gris
                16      //Agua verde
            };

            this.MAPA_FACTORES = new object[3];
        }

        public override bool Iniciar()
        {
            // Loading is done by the base generic Iniciar, with EF.Agua as the type argument.
            return base.Iniciar<EF.Agua>();
        }

        public override string GetNombreMetodo()
        {
            return "Water Footprint Net.";
        }
    }

    /// <summary>
    /// CML-IA base handler with eleven impacts; the comments in MAPA_IMPACTOS name the impact at
    /// each position. For example, position 2 is Global warming, with TipoImpacto value 1, unit id
    /// 33 and suffix " CO2e".
    /// </summary>
    internal class CFactoresCML_base : IFactores
    {
        public CFactoresCML_base()
        {
            this.NUM_IMPACTOS = 11;
            this.IDSUNIDADES = new short[]
            {
                33, 42, 33, 33, 33, 33, 33, 33, 33, 33, 33
            };
            this.UNIDADES = new string[11];
            this.UNIDADES_INDICADOR = new string[]
            {
                " Sbe",
                "",
                " CO2e",
                " CFC-11e",
                " 1,4-DBe",
                " 1,4-DBe",
                " 1,4-DBe",
                " 1,4-DBe",
                " C2H4e",
                " SO2e",
                " PO4---e"
            };
            this.MAPA_IMPACTOS = new byte[]
            {
                60,     //0 - Abiotic depletion ADP
                59,     //1 - Abiotic depletion fossil fuels
                1,      //2 - Global warming GWP100
                7,      //3 - Ozone layer depletion ODP
                55,     //4 - Human Toxicity HTPinf
                2,      //5 - Fresh Water Aquatic Eco Tox FAETPinf
                25,     //6 - Marine Aquatic Eco Tox MAETPinf
                37,     //7 - Terrestrial Ecotoxicity TETPinf
                50,     //8 - Photochemical oxidation POCP
                17,     //9 - Acidification AP
                41      //10 - Eutrophication EP
            };

            // A subset of MAPA_IMPACTOS: four of the eleven impacts count as water-related.
            this.MAPA_IMPACTOS_HIDRICOS = new byte[]
            {
                2,      //FAETPinf
                25,     //MAETPinf
                17,     //AP
                41      //EP
            };

            this.MAPA_FACTORES = new object[11];
        }

        public override bool Iniciar()
        {
            // Shares EF.CML with CFactoresCML_nobase; the two differ in which impacts their maps
            // expose.
            return base.Iniciar<EF.CML>();
        }

        public override string GetNombreMetodo()
        {
            return "CML-IA, base";
        }

        public override string GetNombreImpacto(GEnums.TipoImpacto impacto)
        {
            // Adds the CML abbreviation to four impact names; for example, ecotoxicidad gives the
            // base name followed by " [FAETPInf]", and any other impact keeps the base name.
            switch(impacto)
            {
                case GEnums.TipoImpacto.ecotoxicidad:        return base.GetNombreImpacto(impacto) + " [FAETPInf]";
                case GEnums.TipoImpacto.ecotoxicidad_marina:        return base.GetNombreImpacto(impacto) + " [MAETPInf]";
                case GEnums.TipoImpacto.ecotoxicidad_terrestre:         return base.GetNombreImpacto(impacto) + " [TETPInf]";
                case GEnums.TipoImpacto.toxicidad:      return base.GetNombreImpacto(impacto) + " [HTPInf]";
                default:                                return base.GetNombreImpacto(impacto);
            }
        }

        public override void GetRegionesNormalizacion(ref List<string> regiones)
        {
            using(DBContext context = new DBContext())
            {
                // Reads every normalisation row and adds each region missing from the list, so
                // entries already in the caller's list are kept and none is repeated; the whole
                // list, earlier entries included, is then sorted.
                foreach(EF.CML_Normalizacion norm in context.CML_Normalizaciones)
                {
                    if(regiones.IndexOf(norm.Region) == -1)
                        regiones.Add(norm.Region);
                }

                regiones.Sort();
            }
        }

        public override double? GetNormalizacion(GEnums.TipoImpacto impacto, string region)
        {
            bool bCorrecto = false;
            // First checks that this method maps the impact; for example, impact 17
            // (Acidification) matches at position 9, while an impact not in MAPA_IMPACTOS returns
            // null without opening the database.
            for(byte i = 0; i < this.NUM_IMPACTOS; i +=1 )
            {
                if(this.MAPA_IMPACTOS[i] == (byte)impacto)
                {
                    bCorrecto = true;
                    break;
                }
            }

            if(!bCorrecto)
                return null;

            using(DBContext context = new DBContext())
            {
                // Find looks up the composite key in the order impact byte, then region, so this
                // order must match the key order of CML_Normalizacion; a missing row gives null.
                EF.CML_Normalizacion? norm = context.CML_Normalizaciones.Find((byte)impacto, region);

                if(norm != null)
                    return norm.Cantidad;
            }

            return null;
        }
    }

    internal class CFactoresCML_nobase : IFactores
    {
        public CFactoresCML_nobase()
        {
            // 41 impacts; the comments in IDSUNIDADES give running totals of entries (3, 7, 14,
            // 34, 40, 41), which help keep the three parallel arrays the same length.
            this.NUM_IMPACTOS = 41;
            this.IDSUNIDADES = new short[]
            {
                33, 33, 7, //3
				33, 33, 33, 33, //7
				33, 33, 33, 33, 33, 33, 33, //14
				33, 33, 33, 33, 33, 33, 33, 33, 33, 33, 33, 33, 33, 33, 33, 33, 33, 33, 33, 33, //34
				33, 33, 33, 33, 33, 33, //40
				4//41
            };
            this.UNIDADES = new string[this.NUM_IMPACTOS];
            this.UNIDADES_INDICADOR = new string[]
            {
                " Sbe",
                " Sbe",
                " " + Traductor.ResC.CadenaV("sf70"),

                " CO2e",
                " CO2e",
                " CO2e",
                " CO2e",

                " CFC-11e",
                " CFC-11e",
                " CFC-11e",
                " CFC-11e",
                " CFC-11e",
                " CFC-11e",
                " CFC-11e",

                " 1,4-DBe",
                " 1,4-DBe",
                " 1,4-DBe",
                " 1,4-DBe",
                " 1,4-DBe",
                " 1,4-DBe",
                " 1,4-DBe",
                " 1,4-DBe",
                " 1,4-DBe",
                " 1,4-DBe",
                " 1,4-DBe",
                " 1,4-DBe",
                " 1,4-DBe",
                " 1,4-DBe",
                " 1,4-DBe",
                " 1,4-DBe",
                " 1,4-DBe",
                " 1,4-DBe",
                " 1,4-DBe",
                " 1,4-DBe",

                " C2H4e",
                " O3",
                " O3",
                " O3",
                " SO2e",
                " NOxe",
                ""
            };
            // Each value is a TipoImpacto value, and the group comments give position ranges; for
            // example, positions 3 to 6 hold impacts 18 to 21, all with the suffix " CO2e".
            this.MAPA_IMPACTOS = new byte[]
            {
                61, 62, 13,                     //0 - 2
                18, 19, 20, 21,                 //3 - 6     CO2e
                43, 44, 45, 46, 47, 48, 49,     //7 - 13    CFC-11e
                29, 33, 56,                     //14 - 33   1,4-DBe
                22, 26, 30, 34, 38,
                57,
                23, 27, 31, 35, 39,
                58,
                24, 28, 32, 36, 40,
                51, 52, 53, 54,                 //34 - 37   C2H4e, O3
                0,                              //38        SO2e
                42,                             //39        NOxe
                63                              //40
            };

            // Eight water-related impacts, all taken from MAPA_IMPACTOS above.
            this.MAPA_IMPACTOS_HIDRICOS = new byte[]
            {
                22, 26,
                23, 27,
                24, 28,
                0,
                42
            };

            this.MAPA_FACTORES = new object[41];
        }

        public override bool Iniciar()
        {
            return base.Iniciar<EF.CML>();
        }

        public override string GetNombreMetodo()
        {
            return "CML-IA, non base";
        }

        /// <summary>
        /// Reads the same normalisation table as CFactoresCML_base, so both CML variants offer the
        /// same regions.
        /// </summary>
        public override void GetRegionesNormalizacion(ref List<string> regiones)
        {
            using(DBContext context = new DBContext())
            {
                foreach(EF.CML_Normalizacion norm in context.CML_Normalizaciones)
                {
                    if(regiones.IndexOf(norm.Region) == -1)
                        regiones.Add(norm.Region);
                }

                regiones.Sort();
            }
        }

        /// <summary>
        /// Same check as the base variant, scanning all 41 positions before the database is opened.
        /// </summary>
        public override double? GetNormalizacion(GEnums.TipoImpacto impacto, string region)
        {
            bool bCorrecto = false;
            for(byte i = 0; i < this.NUM_IMPACTOS; i += 1)
            {
                if(this.MAPA_IMPACTOS[i] == (byte)impacto)
                {
                    bCorrecto = true;
                    break;
                }
            }

            if(!bCorrecto)
                return null;

            using(DBContext context = new DBContext())
            {
                EF.CML_Normalizacion? norm = context.CML_Normalizaciones.Find((byte)impacto, region);

                if(norm != null)
                    return norm.Cantidad;
            }

            return null;
        }
    }

    /// <summary>
    /// Single-impact cost handler: position 0 maps to impact 109, with unit id 9 and no suffix.
    /// </summary>
    internal class CFactoresCoste : IFactores
    {
        public CFactoresCoste()
        {
            this.NUM_IMPACTOS = 1;
            this.IDSUNIDADES = new short[]
            {
                9
            };
            this.UNIDADES = new string[]
            {
                ""
            };
            this.UNIDADES_INDICADOR = new string[]
            {
                ""
            };
            this.MAPA_IMPACTOS = new byte[]
            {
                109                                        //0	-	Coste
			};

            this.MAPA_FACTORES = new object[1];
        }

        public override bool Iniciar()
        {
            // When loading fails this returns false before UNIDADES is touched; on success it
            // overwrites UNIDADES[0] with an empty string, whatever the base load left there.
            if(!Iniciar<EF.Coste>())
                return false;
            UNIDADES[0] = "";
            return true;
        }

        public override string GetNombreMetodo()
        {
            // The method name comes from the translator resources on each call, unlike the literal
            // names returned by the handlers above.
            return Traductor.ResC.CadenaV("sf32");
        }
    }
    #endregion
}
