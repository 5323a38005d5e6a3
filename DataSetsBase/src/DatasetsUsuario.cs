/*
 * Keeps a user's own datasets and categories, two flow collections and a set of per-method factor
 * tables, in a shape read and written with System.Text.Json. The constructor links the dataset
 * dictionary to the category dictionary once, using the instances created by the field
 * initialisers. Factor tables live in a private nested class and are reached only through
 * SetMetodo and GetMetodo, which map each Metodos value to one table. SetMetodo replaces a table
 * rather than merging into it. CRefrescoOnline is a separate serialized record of id lists and a
 * category flag.
 */
using DataSetsBase.Fuentes;
using DataSetsBase.Fuentes_Comunes;
using GEnums;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace DataSetsBase
{
    public class DatasetsUsuario
    {
        private DiccionarioObservable<uint, Dataset> datasets = new DiccionarioObservable<uint, Dataset>();
        public DiccionarioObservable<uint, Dataset> Datasets { get => datasets; set { datasets = value; } }

        private DiccionarioObservable<ushort, Categoria> categorias = new DiccionarioObservable<ushort, Categoria>();
        public DiccionarioObservable<ushort, Categoria> Categorias { get => categorias; set { categorias = value; } }

        /// <summary>
        /// AsociarDiccionario is called on the dictionaries from the field initialisers; assigning
        /// a new dictionary through either setter later does not repeat this call.
        /// </summary>
        public DatasetsUsuario()
        {
            Datasets.AsociarDiccionario(Categorias);
        }

        /// <summary>
        /// Stores dictNuevo itself as the table for metodo, dropping the previous table rather than
        /// merging, so later changes the caller makes to dictNuevo show through GetMetodo. The
        /// switch has no default branch, so a Metodos value not listed here leaves every table
        /// unchanged. The JsonConverter on each target table names the same dataset type that
        /// GetTipo returns for the method routed into it.
        /// </summary>
        public void SetMetodo(Metodos metodo, Dictionary<uint, object> dictNuevo)
        {
            switch (metodo)
            {
                case Metodos.ILCD:
                    Factores.ILCDs = dictNuevo;
                    break;
                case Metodos.ILCD_EN15804:
                    Factores.ILCD_EN15804s = dictNuevo;
                    break;
                case Metodos.EF31:
                    Factores.EF31s = dictNuevo;
                    break;
                case Metodos.HuellaHídrica:
                    Factores.Aguas = dictNuevo;
                    break;
                // CML2001_base and CML2001_nobase write to the same CMLs table, so setting one
                // overwrites the factors seen by the other.
                case Metodos.CML2001_base:
                    Factores.CMLs = dictNuevo;
                    break;
                case Metodos.CML2001_nobase:
                    Factores.CMLs = dictNuevo;
                    break;
                case Metodos.ReCiPe:
                    Factores.ReCiPes = dictNuevo;
                    break;
                case Metodos.ReCiPe_Endpoint_Salud:
                    Factores.ReCiPe_ep_ss = dictNuevo;
                    break;
                case Metodos.ReCiPe_Endpoint_Ecosistema_Terrestre:
                    Factores.ReCiPe_ep_ets = dictNuevo;
                    break;
                case Metodos.ReCiPe_Endpoint_Ecosistema_Agua:
                    Factores.ReCiPe_ep_eas = dictNuevo;
                    break;
                case Metodos.ReCiPe_Endpoint_Ecosistema_Mar:
                    Factores.ReCiPe_ep_ems = dictNuevo;
                    break;
                case Metodos.ReCiPe_Endpoint_Recursos:
                    Factores.ReCiPe_ep_rs = dictNuevo;
                    break;
                case Metodos.ReCiPe_Endpoint:
                    Factores.ReCiPe_eps = dictNuevo;
                    break;
                case Metodos.IPCC2001:
                    Factores.IPCC2001s = dictNuevo;
                    break;
                case Metodos.IPCC2007:
                    Factores.IPCC2007s = dictNuevo;
                    break;
                case Metodos.IPCC2013:
                    Factores.IPCC2013s = dictNuevo;
                    break;
                case Metodos.IPCC2013_cf:
                    Factores.IPCC2013cfs = dictNuevo;
                    break;
                case Metodos.IPCC_Ecoinvent:
                    Factores.IPCCecos = dictNuevo;
                    break;
                case Metodos.IPCC2021:
                    Factores.IPCC2021s = dictNuevo;
                    break;
                case Metodos.Coste:
                    Factores.Costes = dictNuevo;
                    break;
                case Metodos.EF31_EN15804:
                    Factores.EF31_EN15804s = dictNuevo;
                    break;
                case Metodos.IPCC_OECC:
                    Factores.IPCCoeccs = dictNuevo;
                    break;
                case Metodos.TRACI:
                    Factores.TRACIs = dictNuevo;
                    break;
                case Metodos.EPD_EN15804_Ecoinvent:
                    Factores.EPD_EN15804ecos = dictNuevo;
                    break;
            }
        }

        /// <summary>
        /// Returns the stored table itself, so edits through the result change the data held here.
        /// A value not in the switch yields null rather than an exception, unlike GetTipo, which
        /// throws for the same values.
        /// </summary>
        public Dictionary<uint, object> GetMetodo(Metodos metodo)
        {
            switch (metodo)
            {
                case Metodos.ILCD:
                    return Factores.ILCDs;
                case Metodos.ILCD_EN15804:
                    return Factores.ILCD_EN15804s;
                case Metodos.EF31:
                    return Factores.EF31s;
                case Metodos.HuellaHídrica:
                    return Factores.Aguas;
                case Metodos.CML2001_base:
                    return Factores.CMLs;
                case Metodos.CML2001_nobase:
                    return Factores.CMLs;
                case Metodos.ReCiPe:
                    return Factores.ReCiPes;
                case Metodos.ReCiPe_Endpoint_Salud:
                    return Factores.ReCiPe_ep_ss;
                case Metodos.ReCiPe_Endpoint_Ecosistema_Terrestre:
                    return Factores.ReCiPe_ep_ets;
                case Metodos.ReCiPe_Endpoint_Ecosistema_Agua:
                    return Factores.ReCiPe_ep_eas;
                case Metodos.ReCiPe_Endpoint_Ecosistema_Mar:
                    return Factores.ReCiPe_ep_ems;
                case Metodos.ReCiPe_Endpoint_Recursos:
                    return Factores.ReCiPe_ep_rs;
                case Metodos.ReCiPe_Endpoint:
                    return Factores.ReCiPe_eps;
                case Metodos.IPCC2001:
                    return Factores.IPCC2001s;
                case Metodos.IPCC2007:
                    return Factores.IPCC2007s;
                case Metodos.IPCC2013:
                    return Factores.IPCC2013s;
                case Metodos.IPCC2013_cf:
                    return Factores.IPCC2013cfs;
                case Metodos.IPCC_Ecoinvent:
                    return Factores.IPCCecos;
                case Metodos.IPCC2021:
                    return Factores.IPCC2021s;
                case Metodos.Coste:
                    return Factores.Costes;
                case Metodos.EF31_EN15804:
                    return Factores.EF31_EN15804s;
                case Metodos.IPCC_OECC:
                    return Factores.IPCCoeccs;
                case Metodos.TRACI:
                    return Factores.TRACIs;
                case Metodos.EPD_EN15804_Ecoinvent:
                    return Factores.EPD_EN15804ecos;
                default:
                    return null;
            }
        }
        /// <summary>
        /// The private setter plus JsonInclude lets the deserializer replace the whole CFlujos
        /// instance, while outside code can only change the lists inside it.
        /// </summary>
        private CFlujos flujos = new CFlujos();
        [JsonInclude]
        public CFlujos Flujos { get => flujos; private set => flujos = value; }


        /// <summary>
        /// Created with every table empty, so GetMetodo returns an empty dictionary, not null, for
        /// a listed method that has never been set.
        /// </summary>
        private CFactores factores = new CFactores();

        /// <summary>
        /// JsonInclude marks this private property for System.Text.Json, which otherwise skips
        /// non-public members; the factor tables are persisted only through it.
        /// </summary>
        [JsonInclude]
        private CFactores Factores { get => factores; set => factores = value; }

        /// <summary>
        /// Starts as an empty record, so its lists are not null after construction unless the
        /// public setter replaces it.
        /// </summary>
        [JsonInclude]
        public CRefrescoOnline OnlineCambios { get; set; } = new CRefrescoOnline();

        /// <summary>
        /// Groups composite datasets and UPR datasets; both lists start empty and can be replaced
        /// whole through their setters.
        /// </summary>
        public class CFlujos
        {
            private List<DatasetCompuesto> compuestos = new List<DatasetCompuesto>();
            public List<DatasetCompuesto> Compuestos { get => compuestos; set => compuestos = value; }

            private List<DatasetUPR> uprs = new List<DatasetUPR>();
            public List<DatasetUPR> UPRs { get => uprs; set => uprs = value; }
        }

        /// <summary>
        /// Plain data: a category flag and three lists of uint ids, each starting empty; nothing in
        /// this file reads it beyond creating it.
        /// </summary>
        public class CRefrescoOnline
        {
            public bool Categorias { get; set; }
            public List<uint> Datasets { get; set; } = new List<uint>();
            public List<uint> UPRs { get; set; } = new List<uint>();
            public List<uint> CompuestosYFactores { get; set; } = new List<uint>();
        }

        /// <summary>
        /// Values are typed as object, which lets SetMetodo and GetMetodo share one
        /// Dictionary&lt;uint, object&gt; signature across all tables. The JsonConverter on each
        /// table names the concrete dataset type given to JSONDict. A new method therefore needs a
        /// table here, a case in both switches and a case in GetTipo.
        /// </summary>
        private class CFactores
        {
            [JsonConverter(typeof(JSONDict<DatasetAgua>))]
            public Dictionary<uint, object> Aguas { get; set; } = new();
            /// <summary>
            /// One table serves both CML2001 variants, so there are 23 tables here for the 24
            /// methods listed in the switches.
            /// </summary>
            [JsonConverter(typeof(JSONDict<DatasetCML>))]
            public Dictionary<uint, object> CMLs { get; set; } = new();
            [JsonConverter(typeof(JSONDict<DatasetCoste>))]
            public Dictionary<uint, object> Costes { get; set; } = new();
            [JsonConverter(typeof(JSONDict<DatasetEF31>))]
            public Dictionary<uint, object> EF31s { get; set; } = new();
            [JsonConverter(typeof(JSONDict<DatasetEF31_EN15804>))]
            public Dictionary<uint, object> EF31_EN15804s { get; set; } = new();
            [JsonConverter(typeof(JSONDict<DatasetEPD_EN15804eco>))]
            public Dictionary<uint, object> EPD_EN15804ecos { get; set; } = new();
            [JsonConverter(typeof(JSONDict<DatasetILCD>))]
            public Dictionary<uint, object> ILCDs { get; set; } = new();
            [JsonConverter(typeof(JSONDict<DatasetILCD_EN15804>))]
            public Dictionary<uint, object> ILCD_EN15804s { get; set; } = new();
            [JsonConverter(typeof(JSONDict<DatasetIPCC2001>))]
            public Dictionary<uint, object> IPCC2001s { get; set; } = new();
            [JsonConverter(typeof(JSONDict<DatasetIPCC2007>))]
            public Dictionary<uint, object> IPCC2007s { get; set; } = new();
            [JsonConverter(typeof(JSONDict<DatasetIPCC2013>))]
            public Dictionary<uint, object> IPCC2013s { get; set; } = new();
            [JsonConverter(typeof(JSONDict<DatasetIPCC2013cf>))]
            public Dictionary<uint, object> IPCC2013cfs { get; set; } = new();
            [JsonConverter(typeof(JSONDict<DatasetIPCC2021>))]
            public Dictionary<uint, object> IPCC2021s { get; set; } = new();
            [JsonConverter(typeof(JSONDict<DatasetIPCCeco>))]
            public Dictionary<uint, object> IPCCecos { get; set; } = new();
            [JsonConverter(typeof(JSONDict<DatasetIPCCoecc>))]
            public Dictionary<uint, object> IPCCoeccs { get; set; } = new();
            [JsonConverter(typeof(JSONDict<DatasetReCiPe>))]
            public Dictionary<uint, object> ReCiPes { get; set; } = new();
            /// <summary>
            /// ReCiPe_eps belongs to ReCiPe_Endpoint; each of the five tables after it belongs to
            /// one endpoint sub-method: Ecosistema_Agua, Ecosistema_Mar, Ecosistema_Terrestre,
            /// Recursos and Salud.
            /// </summary>
            [JsonConverter(typeof(JSONDict<DatasetReCiPe_ep>))]
            public Dictionary<uint, object> ReCiPe_eps { get; set; } = new();
            [JsonConverter(typeof(JSONDict<DatasetReCiPe_ep_ea>))]
            public Dictionary<uint, object> ReCiPe_ep_eas { get; set; } = new();
            [JsonConverter(typeof(JSONDict<DatasetReCiPe_ep_em>))]
            public Dictionary<uint, object> ReCiPe_ep_ems { get; set; } = new();
            [JsonConverter(typeof(JSONDict<DatasetReCiPe_ep_et>))]
            public Dictionary<uint, object> ReCiPe_ep_ets { get; set; } = new();
            [JsonConverter(typeof(JSONDict<DatasetReCiPe_ep_r>))]
            public Dictionary<uint, object> ReCiPe_ep_rs { get; set; } = new();
            [JsonConverter(typeof(JSONDict<DatasetReCiPe_ep_s>))]
            public Dictionary<uint, object> ReCiPe_ep_ss { get; set; } = new();
            [JsonConverter(typeof(JSONDict<DatasetTRACI>))]
            public Dictionary<uint, object> TRACIs { get; set; } = new();
        }
    }
}
