/*
 * Keeps one factor dictionary per impact method and reads single impact values out of them.
 * SetMetodo puts a caller's dictionary into the private Factores holder, GetMetodo picks the
 * dictionary for a method, and GetImpacto uses GetMetodo, looks up a source id and reads one
 * impact from the stored object. Both CML2001 variants map to the same dictionary. Every
 * dictionary starts unset, so a method's dictionary has to be assigned through SetMetodo before
 * GetMetodo or GetImpacto can return anything for it. Compuestos, UPRs, Datasets and Categorias
 * are plain holders that these methods do not read.
 */
using BDFuentes.BDEnMemoria.SytaLia;
using BDFuentes.BDEnMemoria.SytaLia.Modelo;
using DataSetsBase.Comunes;
using DataSetsBase.Comunes.Metodos;
using DataSetsBase.Fuentes_Comunes;
using GEnums;
using System.Collections.Generic;

namespace BDFuentes.BDEnMemoria
{
    /// <summary>
    /// dataset generado a partir de los datos del impacto de la BD en memoria
    /// </summary>
    public class DatasetSytaLia()
    {
        /// <summary>
        /// Holds one dictionary per method, keyed by source id; values are typed as object because
        /// each method has its own factor type, and GetImpacto reads them through IImpacto.
        /// </summary>
        class CFactores
        {
            /// <summary>
            /// Receives the dictionary for Metodos.HuellaHídrica.
            /// </summary>
            public Dictionary<uint, object> Aguas { get; set; }
            /// <summary>
            /// Shared by CML2001_base and CML2001_nobase; both the setter and the getter route the
            /// two methods here.
            /// </summary>
            public Dictionary<uint, object> CMLs { get; set; }
            public Dictionary<uint, object> Costes { get; set; }
            public Dictionary<uint, object> EF31s { get; set; }
            public Dictionary<uint, object> EF31_EN15804s { get; set; }
            public Dictionary<uint, object> EPD_EN15804ecos { get; set; }
            public Dictionary<uint, object> ILCDs { get; set; }
            public Dictionary<uint, object> ILCD_EN15804s { get; set; }
            public Dictionary<uint, object> IPCC2001s { get; set; }
            public Dictionary<uint, object> IPCC2007s { get; set; }
            public Dictionary<uint, object> IPCC2013s { get; set; }
            public Dictionary<uint, object> IPCC2013cfs { get; set; }
            public Dictionary<uint, object> IPCC2021s { get; set; }
            /// <summary>
            /// Receives the dictionary for Metodos.IPCC_Ecoinvent.
            /// </summary>
            public Dictionary<uint, object> IPCCecos { get; set; }
            /// <summary>
            /// Receives the dictionary for Metodos.IPCC_OECC.
            /// </summary>
            public Dictionary<uint, object> IPCCoeccs { get; set; }
            public Dictionary<uint, object> ReCiPes { get; set; }
            /// <summary>
            /// Receives the dictionary for Metodos.ReCiPe_Endpoint; the ReCiPe_ep_ names below
            /// follow the endpoint variants one for one, as mapped in SetMetodo.
            /// </summary>
            public Dictionary<uint, object> ReCiPe_eps { get; set; }
            public Dictionary<uint, object> ReCiPe_ep_eas { get; set; }
            public Dictionary<uint, object> ReCiPe_ep_ems { get; set; }
            public Dictionary<uint, object> ReCiPe_ep_ets { get; set; }
            public Dictionary<uint, object> ReCiPe_ep_rs { get; set; }
            public Dictionary<uint, object> ReCiPe_ep_ss { get; set; }
            public Dictionary<uint, object> TRACIs { get; set; }


        }


        /// <summary>
        /// Created once with the instance and only read-only from outside; SetMetodo swaps the
        /// dictionaries inside it, never the holder itself.
        /// </summary>
        private CFactores Factores { get; } = new();

        /// <summary>
        /// compuestos creados a partir de las materias primas compuestas deL impacto total
        /// </summary>
        public List<DatasetCompuesto> Compuestos { get; set; }

        /// <summary>
        /// UPRs del impacto de la fuente
        /// </summary>
        public List<DatasetUPR> UPRs { get; set; }

        /// <summary>
        /// Datasets del impacto de la fuente
        /// </summary>
        public Dictionary<uint, Dataset> Datasets { get; set; }

        /// <summary>
        /// categorias del impacto de la fuente
        /// </summary>
        public Dictionary<ushort, Categoria> Categorias { get; set; }

        /// <summary>
        /// recupera el impacto de un método
        /// </summary>
        /// <param name="id">id de la fuente a recuperar</param>
        /// <param name="metodo">método del que se recupera el impacto</param>
        /// <param name="impacto">tipo de impacto del que se recupera el valor</param>
        public decimal? GetImpacto(uint id, Metodos metodo, TipoImpacto impacto)
        {
            // GetMetodo picks the method's dictionary and the indexer finds the entry for id; with
            // Dictionary's indexer an id that is not present throws KeyNotFoundException rather
            // than returning null. The result is whatever IImpacto.Get gives for that impact,
            // which may be null since it is decimal?.
            return (GetMetodo(metodo)[id] as IImpacto).Get(impacto);

        }


        /// <summary>
        /// asignación de los factores a cada método básico
        /// </summary>
        /// <param name="metodo">Método básico al que se le quiere cambiar el diccionario de factores</param>
        /// <param name="dictNuevo">Diccionario nuevo</param>
        public void SetMetodo(Metodos metodo, Dictionary<uint, object> dictNuevo)
        {
            // Stores the reference passed in, so later changes the caller makes to dictNuevo are
            // seen here. A Metodos value with no case, such as MAXV, leaves Factores unchanged.
            switch (metodo)
            {
                case Metodos.ILCD: Factores.ILCDs = dictNuevo; break;
                case Metodos.ILCD_EN15804: Factores.ILCD_EN15804s = dictNuevo; break;
                case Metodos.EF31: Factores.EF31s = dictNuevo; break;
                case Metodos.HuellaHídrica: Factores.Aguas = dictNuevo; break;
                case Metodos.CML2001_base: Factores.CMLs = dictNuevo; break;
                // Writes the same CMLs property as CML2001_base, so setting either CML method
                // replaces the dictionary for both, and the later call wins.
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
                // Setting EPD_EN15804_Ecoinvent only affects EPD_EN15804ecos; it is kept apart
                // from EF31_EN15804 and ILCD_EN15804.
                case Metodos.EPD_EN15804_Ecoinvent: Factores.EPD_EN15804ecos = dictNuevo; break;
            }
        }

        /// <summary>
        /// recupera el diccionario de factores de un método
        /// </summary>
        /// <param name="metodo">tipo de método</param>
        public Dictionary<uint, object> GetMetodo(Metodos metodo)
        {
            // Mirrors the cases of SetMetodo, so a dictionary stored for a method is returned for
            // the same method; CML2001_base and CML2001_nobase both return CMLs.
            Dictionary<uint, object> r = metodo switch
            {
                Metodos.ILCD => Factores.ILCDs,
                Metodos.ILCD_EN15804 => Factores.ILCD_EN15804s,
                Metodos.EF31 => Factores.EF31s,
                Metodos.HuellaHídrica => Factores.Aguas,
                Metodos.CML2001_base => Factores.CMLs,
                Metodos.CML2001_nobase => Factores.CMLs,
                Metodos.ReCiPe => Factores.ReCiPes,
                Metodos.ReCiPe_Endpoint_Salud => Factores.ReCiPe_ep_ss,
                Metodos.ReCiPe_Endpoint_Ecosistema_Terrestre => Factores.ReCiPe_ep_ets,
                Metodos.ReCiPe_Endpoint_Ecosistema_Agua => Factores.ReCiPe_ep_eas,
                Metodos.ReCiPe_Endpoint_Ecosistema_Mar => Factores.ReCiPe_ep_ems,
                Metodos.ReCiPe_Endpoint_Recursos => Factores.ReCiPe_ep_rs,
                Metodos.ReCiPe_Endpoint => Factores.ReCiPe_eps,
                Metodos.IPCC2001 => Factores.IPCC2001s,
                Metodos.IPCC2007 => Factores.IPCC2007s,
                Metodos.IPCC2013 => Factores.IPCC2013s,
                Metodos.IPCC2013_cf => Factores.IPCC2013cfs,
                Metodos.IPCC_Ecoinvent => Factores.IPCCecos,
                Metodos.IPCC2021 => Factores.IPCC2021s,
                Metodos.Coste => Factores.Costes,
                Metodos.EF31_EN15804 => Factores.EF31_EN15804s,
                Metodos.IPCC_OECC => Factores.IPCCoeccs,
                Metodos.TRACI => Factores.TRACIs,
                Metodos.EPD_EN15804_Ecoinvent => Factores.EPD_EN15804ecos,

                _ => null,
            };
            // Null here means either the method has no mapping (the discard arm) or its dictionary
            // has not yet been set; GetImpacto would then fail when it indexes r.
            return r;
        }
    }
}
