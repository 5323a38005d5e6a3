/*
 * Holds Ecoinvent datasets, categories, locations, flows and per-method factor tables in memory,
 * with the dictionaries keyed by ulong ids. The factor tables sit in a private CFactores instance
 * and are reached only through GetMetodo. GetMetodo hands back the stored dictionary itself, so
 * callers fill and read it in place. Nothing here loads data, and every collection starts empty.
 */
using ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Comunes;
using ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Fuentes_Comunes;
using ConversionesDatosV4.AireV3_18_0_0.GEnums;
using System.Collections.Generic;
using System.Security;
using System.Security.Principal;

namespace ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Ecoinvent
{
    public class Cache
    {
        /// <summary>
        /// Picks the factor table for a method. Both CML2001 variants return the same CMLs
        /// dictionary, so factors written for one are seen by the other. Any Metodos value without
        /// an arm yields null, so callers must check before use. Example: GetMetodo(Metodos.TRACI)
        /// returns Factores.TRACIs, the same instance on every call.
        /// </summary>
        public Dictionary<ulong, object> GetMetodo(Metodos metodo)
        {
            return metodo switch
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
        }
        /// <summary>
        /// Settable, so the whole map can be replaced, unlike Flujos.
        /// </summary>
        public Dictionary<ulong, Ecoinvent> Datasets { get; set; } = [];
        /// <summary>
        /// Created once per Cache and never replaced, so the dictionaries GetMetodo returns stay
        /// the ones this cache holds.
        /// </summary>
        private CFactores Factores { get; } = new CFactores();
        /// <summary>
        /// These are public mutable fields, not properties; they start empty and can be reassigned.
        /// </summary>
        public List<Categoria> Categorias = [];
        public List<Ubicacion> Ubicaciones = [];


        /// <summary>
        /// Get-only, so the map itself cannot be swapped; only its entries change.
        /// </summary>
        public Dictionary<ulong, CFlujos> Flujos { get; } = [];
        /// <summary>
        /// Groups the compounds and UPRs of one flow; both lists are null until set.
        /// </summary>
        public class CFlujos
        {
            public List<Compuesto> Compuestos { get; set; }
            public List<UPR> UPRs { get; set; }
        }

        // ******************************************************
        // ******************************************************
        // FACTORES
        // ******************************************************
        // ******************************************************
        private class CFactores
        {
            /// <summary>
            /// Values are typed object, so GetMetodo callers must cast each entry to the method's
            /// own type. There are 23 tables for the 24 switch arms because the two CML2001 cases
            /// share one.
            /// </summary>
            public Dictionary<ulong, object> ILCDs { get; set; } = [];
            public Dictionary<ulong, object> ILCD_EN15804s { get; set; } = [];
            public Dictionary<ulong, object> EF31s { get; set; } = [];
            public Dictionary<ulong, object> Aguas { get; set; } = [];
            public Dictionary<ulong, object> CMLs { get; set; } = [];
            public Dictionary<ulong, object> ReCiPes { get; set; } = [];
            public Dictionary<ulong, object> ReCiPe_ep_ss { get; set; } = [];
            public Dictionary<ulong, object> ReCiPe_ep_ets { get; set; } = [];
            public Dictionary<ulong, object> ReCiPe_ep_eas { get; set; } = [];
            public Dictionary<ulong, object> ReCiPe_ep_ems { get; set; } = [];
            public Dictionary<ulong, object> ReCiPe_ep_rs { get; set; } = [];
            public Dictionary<ulong, object> ReCiPe_eps { get; set; } = [];
            public Dictionary<ulong, object> IPCC2001s { get; set; } = [];
            public Dictionary<ulong, object> IPCC2007s { get; set; } = [];
            public Dictionary<ulong, object> IPCC2013s { get; set; } = [];
            public Dictionary<ulong, object> IPCC2013cfs { get; set; } = [];
            public Dictionary<ulong, object> IPCC2021s { get; set; } = [];
            public Dictionary<ulong, object> IPCCecos { get; set; } = [];
            public Dictionary<ulong, object> IPCCoeccs { get; set; } = [];
            public Dictionary<ulong, object> Costes { get; set; } = [];
            public Dictionary<ulong, object> EF31_EN15804s { get; set; } = [];
            public Dictionary<ulong, object> TRACIs { get; set; } = [];
            public Dictionary<ulong, object> EPD_EN15804ecos { get; set; } = [];
        }
    }
}
