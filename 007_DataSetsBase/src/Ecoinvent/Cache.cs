using GEnums;
using System.Collections.Generic;

namespace DataSetsBase.Ecoinvent
{
	/// <summary>
	/// An in-memory cache of Ecoinvent data keyed by dataset id. Nothing here limits its size or
	/// removes entries.
	/// </summary>
	public class Cache
	{
		public Dictionary<ulong, Ecoinvent> Datasets { get; set; } = [];
		
		public List<Categoria> Categorias = [];
		public List<Ubicacion> Ubicaciones = [];

		/// <summary>
		/// Only the getter is public, so callers can fill the dictionary but cannot replace it.
		/// </summary>
		public Dictionary<ulong, CFlujos> Flujos { get; } = [];
		public class CFlujos
		{
			public List<Compuesto> Compuestos { get; set; }
			public List<UPR> UPRs { get; set; }
		}

		/// <summary>
		/// Returns the live dictionary for the method, so writes by callers go into the cache. Both
		/// CML variants share one dictionary, so their factors cannot be told apart by key. Methods
		/// not listed here return null, not an empty dictionary.
		/// </summary>
		public Dictionary<ulong, object> GetMetodo(Metodos metodo) => metodo switch
		{
			Metodos.ILCD => Factores.ILCDs,
			Metodos.ILCD_EN15804 => Factores.ILCD_EN15804s,
			Metodos.EF31 => Factores.EF31s,
			Metodos.AWARE => Factores.Aguas,
			Metodos.CML_2001_January_2016 => Factores.CMLs,
			Metodos.CML_2001_November_2010 => Factores.CMLs,
			Metodos.ReCiPe_2016_Hierarchist => Factores.ReCiPes,
			Metodos.ReCiPe_2016_Egalitarian_ep_ss => Factores.ReCiPe_ep_ss,
			Metodos.ReCiPe_2016_Egalitarian_ep_ets => Factores.ReCiPe_ep_ets,
			Metodos.ReCiPe_2016_Egalitarian_ep_ea => Factores.ReCiPe_ep_eas,
			Metodos.ReCiPe_2016_Egalitarian_ep_em => Factores.ReCiPe_ep_ems,
			Metodos.ReCiPe_2016_Egalitarian_ep_r => Factores.ReCiPe_ep_rs,
			Metodos.ReCiPe_2016_Egalitarian_eps => Factores.ReCiPe_eps,
			Metodos.IPCC2001 => Factores.IPCC2001s,
			Metodos.IPCC2007 => Factores.IPCC2007s,
			Metodos.IPCC2013 => Factores.IPCC2013s,
			Metodos.IPCC2013cf => Factores.IPCC2013cfs,
			Metodos.IPCCeco => Factores.IPCCecos,
			Metodos.IPCC2021 => Factores.IPCC2021s,
			Metodos.Costes => Factores.Costes,
			Metodos.EF31_EN15804 => Factores.EF31_EN15804s,
			Metodos.IPCCoecc => Factores.IPCCoeccs,
			Metodos.TRACI => Factores.TRACIs,
			Metodos.EPD_EN15804eco => Factores.EPD_EN15804ecos,
			_ => null,
		};

		/// <summary>
		/// Private, so GetMetodo is the only way to reach the factor dictionaries.
		/// </summary>
		private CFactores Factores { get; } = new();
		private class CFactores
		{
			/// <summary>
			/// Values are stored as object; callers must cast them to the type for the method.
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
