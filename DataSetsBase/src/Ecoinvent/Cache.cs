/*
 * Keeps in-memory lookups of datasets, categories, locations, per-id flow lists and impact-method
 * factor tables so later lookups do not go back to the database. Factor tables live in a private
 * holder that outside code reaches only through GetMetodo, which hands back the holder's own
 * dictionary for a method. Callers therefore fill and read the same dictionary through repeated
 * GetMetodo calls on one Cache instance. Every dictionary and list starts empty when the Cache is
 * constructed.
 */
using GEnums;
using System.Collections.Generic;

namespace DataSetsBase.Ecoinvent
{
	public class Cache
	{
		/// <summary>
		/// Keyed by dataset id; the setter allows swapping in a whole new dictionary, which other
		/// holders of the old reference would not see.
		/// </summary>
		public Dictionary<ulong, Ecoinvent> Datasets { get; set; } = [];
		
		public List<Categoria> Categorias = [];
		public List<Ubicacion> Ubicaciones = [];

		/// <summary>
		/// Get-only, so the dictionary instance stays the same for the cache's lifetime while its
		/// entries can still be added or replaced.
		/// </summary>
		public Dictionary<ulong, CFlujos> Flujos { get; } = [];
		/// <summary>
		/// Holds the compounds and the UPR flows stored for one Flujos key; both lists start null
		/// until assigned.
		/// </summary>
		public class CFlujos
		{
			public List<Compuesto> Compuestos { get; set; }
			public List<UPR> UPRs { get; set; }
		}

		/// <summary>
		/// Returns the stored dictionary itself, so writes by the caller go straight into the
		/// cache. CML2001_base and CML2001_nobase share one dictionary, so factors loaded under
		/// either are seen by both. Any method not listed, such as one added to the enum later,
		/// yields null, and callers must check for it before use.
		/// </summary>
		public Dictionary<ulong, object> GetMetodo(Metodos metodo) => metodo switch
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

		/// <summary>
		/// Created once per Cache and never replaced, which keeps the references returned by
		/// GetMetodo valid.
		/// </summary>
		private CFactores Factores { get; } = new();
		private class CFactores
		{
			/// <summary>
			/// Values are typed as object, so a reader must cast each entry to the factor type of
			/// that method.
			/// </summary>
			public Dictionary<ulong, object> Aguas { get; set; } = [];
			public Dictionary<ulong, object> CMLs { get; set; } = [];
			public Dictionary<ulong, object> Costes { get; set; } = [];
			public Dictionary<ulong, object> EF31s { get; set; } = [];
			public Dictionary<ulong, object> EF31_EN15804s { get; set; } = [];
			public Dictionary<ulong, object> EPD_EN15804ecos { get; set; } = [];
			public Dictionary<ulong, object> ILCDs { get; set; } = [];
			public Dictionary<ulong, object> ILCD_EN15804s { get; set; } = [];
			public Dictionary<ulong, object> IPCC2001s { get; set; } = [];
			public Dictionary<ulong, object> IPCC2007s { get; set; } = [];
			public Dictionary<ulong, object> IPCC2013s { get; set; } = [];
			public Dictionary<ulong, object> IPCC2013cfs { get; set; } = [];
			public Dictionary<ulong, object> IPCC2021s { get; set; } = [];
			public Dictionary<ulong, object> IPCCecos { get; set; } = [];
			public Dictionary<ulong, object> IPCCoeccs { get; set; } = [];
			public Dictionary<ulong, object> ReCiPes { get; set; } = [];
			public Dictionary<ulong, object> ReCiPe_eps { get; set; } = [];
			public Dictionary<ulong, object> ReCiPe_ep_eas { get; set; } = [];
			public Dictionary<ulong, object> ReCiPe_ep_ems { get; set; } = [];
			public Dictionary<ulong, object> ReCiPe_ep_ets { get; set; } = [];
			public Dictionary<ulong, object> ReCiPe_ep_rs { get; set; } = [];
			public Dictionary<ulong, object> ReCiPe_ep_ss { get; set; } = [];
			public Dictionary<ulong, object> TRACIs { get; set; } = [];
		}
	}
}
