/*
 * Holds one user's data: datasets and categories in observable dictionaries, composite and UPR
 * flows in plain lists, and one factor dictionary per impact method, reachable only through
 * SetMetodo and GetMetodo. The constructor links the two dictionaries, so any change event on
 * Categorias is raised again as a Reset on Datasets. Four public trackers record online changes
 * alongside the data.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Fuentes;
using ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Fuentes_Comunes;
using ConversionesDatosV4.AireV3_18_0_0.GEnums;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase
{
    public class DatasetsUsuario
    {
        /// <summary>
        /// Datasets are keyed by uint and categories by ushort. Adds, removals, indexer writes,
        /// clears and Set on either dictionary raise change events.
        /// </summary>
        public DiccionarioObservable<uint, Dataset> Datasets { get; set; } = new DiccionarioObservable<uint, Dataset>();

        public DiccionarioObservable<ushort, Categoria> Categorias { get; set; } = new DiccionarioObservable<ushort, Categoria>();

        /// <summary>
        /// These lists raise no change events, so edits to them go unseen by listeners on the
        /// dictionaries above.
        /// </summary>
        public class CFlujos
        {
            public List<DatasetCompuesto> Compuestos { get; set; } = new List<DatasetCompuesto>();

            public List<DatasetUPR> UPRs { get; set; } = new List<DatasetUPR>();
        }
        /// <summary>
        /// JsonInclude lets System.Text.Json use the private setter when deserializing. Code
        /// outside this class can change the lists inside Flujos but cannot replace the container.
        /// </summary>
        [JsonInclude] public CFlujos Flujos { get; private set; } = new CFlujos();

        /// <summary>
        /// Keeps one dictionary per impact method, keyed by uint and typed object, so callers must
        /// cast what GetMetodo returns. It is private and held in a private property, so
        /// System.Text.Json's default serialization skips it.
        /// </summary>
        private class CFactores
        {
            //Métodos generales
            public Dictionary<uint, object> ILCDs { get; set; } = new Dictionary<uint, object>();
            public Dictionary<uint, object> ILCD_EN15804s { get; set; } = new Dictionary<uint, object>();
            public Dictionary<uint, object> EF31s { get; set; } = new Dictionary<uint, object>();
            public Dictionary<uint, object> Aguas { get; set; } = new Dictionary<uint, object>();
            public Dictionary<uint, object> CMLs { get; set; } = new Dictionary<uint, object>();
            public Dictionary<uint, object> ReCiPes { get; set; } = new Dictionary<uint, object>();

            // Endpoints de los ReCiPe
            public Dictionary<uint, object> ReCiPe_ep_ss { get; set; } = new Dictionary<uint, object>();
            public Dictionary<uint, object> ReCiPe_ep_ets { get; set; } = new Dictionary<uint, object>();
            public Dictionary<uint, object> ReCiPe_ep_eas { get; set; } = new Dictionary<uint, object>();
            public Dictionary<uint, object> ReCiPe_ep_ems { get; set; } = new Dictionary<uint, object>();
            public Dictionary<uint, object> ReCiPe_ep_rs { get; set; } = new Dictionary<uint, object>();
            public Dictionary<uint, object> ReCiPe_eps { get; set; } = new Dictionary<uint, object>();
            public Dictionary<uint, object> IPCC2001s { get; set; } = new Dictionary<uint, object>();
            public Dictionary<uint, object> IPCC2007s { get; set; } = new Dictionary<uint, object>();
            public Dictionary<uint, object> IPCC2013s { get; set; } = new Dictionary<uint, object>();
            public Dictionary<uint, object> IPCC2013cfs { get; set; } = new Dictionary<uint, object>();
            public Dictionary<uint, object> IPCCecos { get; set; } = new Dictionary<uint, object>();
            public Dictionary<uint, object> IPCC2021s { get; set; } = new Dictionary<uint, object>();
            public Dictionary<uint, object> Costes { get; set; } = new Dictionary<uint, object>();
            public Dictionary<uint, object> EF31_EN15804s { get; set; } = new Dictionary<uint, object>();
            public Dictionary<uint, object> IPCCoeccs { get; set; } = new Dictionary<uint, object>();
            public Dictionary<uint, object> TRACIs { get; set; } = new Dictionary<uint, object>();
            public Dictionary<uint, object> EPD_EN15804ecos { get; set; } = new Dictionary<uint, object>();
        }

        /// <summary>
        /// Created once and never replaced; SetMetodo swaps the dictionaries inside it, not the
        /// container.
        /// </summary>
        private CFactores Factores { get; } = new CFactores();

        /// <summary>
        /// Stores dictNuevo by reference, so later changes made by the caller show up in GetMetodo,
        /// and a null is stored as is. CML2001_base and CML2001_nobase write the same CMLs slot, so
        /// setting one replaces the other. A Metodos value with no case hits default and returns
        /// without changing anything.
        /// </summary>
        public void SetMetodo(Metodos metodo, Dictionary<uint, object> dictNuevo)
        {
            switch (metodo)
            {
                default: return;
                case Metodos.ILCD: Factores.ILCDs = dictNuevo; break;
                case Metodos.ILCD_EN15804: Factores.ILCD_EN15804s = dictNuevo; break;
                case Metodos.EF31: Factores.EF31s = dictNuevo; break;
                case Metodos.HuellaHídrica: Factores.Aguas = dictNuevo; break;
                case Metodos.CML2001_base: Factores.CMLs = dictNuevo; break;
                case Metodos.CML2001_nobase: Factores.CMLs = dictNuevo; break;
                case Metodos.ReCiPe: Factores.ReCiPes = dictNuevo; break;
                case Metodos.ReCiPe_Endpoint_Salud: Factores.ReCiPe_ep_ss = dictNuevo; break;
                case Metodos.ReCiPe_Endpoint_Ecosistema_Terrestre: Factores.ReCiPe_ep_ets = dictNuevo; break;
                case Metodos.ReCiPe_Endpoint_Ecosistema_Agua: Factores.ReCiPe_ep_eas = dictNuevo; break;
                case Metodos.ReCiPe_Endpoint_Ecosistema_Mar: Factores.ReCiPe_ep_ems = dictNuevo; break;
                case Metodos.ReCiPe_Endpoint_Recursos: Factores.ReCiPe_ep_rs = dictNuevo; break;
                case Metodos.ReCiPe_Endpoint: Factores.ReCiPe_eps = dictNuevo; break;
                case Metodos.IPCC2001: Factores.IPCC2001s = dictNuevo; break;
                case Metodos.IPCC2007: Factores.IPCC2007s = dictNuevo; break;
                case Metodos.IPCC2013: Factores.IPCC2013s = dictNuevo; break;
                case Metodos.IPCC2013_cf: Factores.IPCC2013cfs = dictNuevo; break;
                case Metodos.IPCC_Ecoinvent: Factores.IPCCecos = dictNuevo; break;
                case Metodos.IPCC2021: Factores.IPCC2021s = dictNuevo; break;
                case Metodos.Coste: Factores.Costes = dictNuevo; break;
                case Metodos.EF31_EN15804: Factores.EF31_EN15804s = dictNuevo; break;
                case Metodos.IPCC_OECC: Factores.IPCCoeccs = dictNuevo; break;
                case Metodos.TRACI: Factores.TRACIs = dictNuevo; break;
                case Metodos.EPD_EN15804_Ecoinvent: Factores.EPD_EN15804ecos = dictNuevo; break;
            }
        }

        /// <summary>
        /// Returns the stored instance itself, so adding to it changes the factors held here. Both
        /// CML2001 variants return the same dictionary. Any Metodos value with no case returns
        /// default, which is null for this reference type.
        /// </summary>
        public Dictionary<uint, object> GetMetodo(Metodos metodo)
        {
            switch (metodo)
            {
                case Metodos.ILCD: return Factores.ILCDs;
                case Metodos.ILCD_EN15804: return Factores.ILCD_EN15804s;
                case Metodos.EF31: return Factores.EF31s;
                case Metodos.HuellaHídrica: return Factores.Aguas;
                case Metodos.CML2001_base: return Factores.CMLs;
                case Metodos.CML2001_nobase: return Factores.CMLs;
                case Metodos.ReCiPe: return Factores.ReCiPes;
                case Metodos.ReCiPe_Endpoint_Salud: return Factores.ReCiPe_ep_ss;
                case Metodos.ReCiPe_Endpoint_Ecosistema_Terrestre: return Factores.ReCiPe_ep_ets;
                case Metodos.ReCiPe_Endpoint_Ecosistema_Agua: return Factores.ReCiPe_ep_eas;
                case Metodos.ReCiPe_Endpoint_Ecosistema_Mar: return Factores.ReCiPe_ep_ems;
                case Metodos.ReCiPe_Endpoint_Recursos: return Factores.ReCiPe_ep_rs;
                case Metodos.ReCiPe_Endpoint: return Factores.ReCiPe_eps;
                case Metodos.IPCC2001: return Factores.IPCC2001s;
                case Metodos.IPCC2007: return Factores.IPCC2007s;
                case Metodos.IPCC2013: return Factores.IPCC2013s;
                case Metodos.IPCC2013_cf: return Factores.IPCC2013cfs;
                case Metodos.IPCC_Ecoinvent: return Factores.IPCCecos;
                case Metodos.IPCC2021: return Factores.IPCC2021s;
                case Metodos.Coste: return Factores.Costes;
                case Metodos.EF31_EN15804: return Factores.EF31_EN15804s;
                case Metodos.IPCC_OECC: return Factores.IPCCoeccs;
                case Metodos.TRACI: return Factores.TRACIs;
                case Metodos.EPD_EN15804_Ecoinvent: return Factores.EPD_EN15804ecos;
                default: return default;
            }
        }

        /// <summary>
        /// These trackers start empty or false. Datasets, UPRs and composites with factors are
        /// tracked as lists of uint values; categories keep only a single flag.
        /// </summary>
        public List<uint> OnlineCambiosEnDatasets { get; set; } = new List<uint>();
        public bool OnlineCambiosEnCategorias { get; set; } = false;
        public List<uint> OnlineCambiosEnUPRs { get; set; } = new List<uint>();
        public List<uint> OnlineCambiosEnCompuestosYFactores { get; set; } = new List<uint>();
        /// <summary>
        /// Property initializers run before this body, so both dictionaries exist here. The link is
        /// tied to the Categorias instance present now. Assigning a new dictionary to the
        /// Categorias property leaves Datasets listening to the old one, while Categorias.Set keeps
        /// the link because it swaps only the inner dictionary.
        /// </summary>
        public DatasetsUsuario()
        {
            // Asociar el diccionario de dataulUsuario con el de las categorías
            Datasets.AsociarDiccionario<ushort, Categoria>(Categorias);
        }
    }
}
