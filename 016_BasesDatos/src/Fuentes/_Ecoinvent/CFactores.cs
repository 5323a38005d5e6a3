using DataSetsBase.Ecoinvent;
using GEnums;
using GMsj;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Text.Json;

namespace BasesDatos.Fuentes._Ecoinvent {
	/// <summary>
	/// Loads one impact-assessment method's factors for a dataset into the shared cache, fetching
	/// them remotely or reading the local database depending on what EstaListo reports.
	/// </summary>
	class CFactores{

        readonly CBaseDatos bd;
        /// <summary>
        /// Set through SetDatasetCache after construction; the Cargar methods dereference it
        /// without a check, so it must be assigned before any of them is called.
        /// </summary>
        Cache cache;


        internal CFactores(CBaseDatos bd){
            this.bd=bd;
        }

        internal void SetDatasetCache(Cache cache){
            this.cache=cache;
        }







        /// <summary>
        /// Returns false only when EstaListo fails for the dataset's version; true means the lookup
        /// ran, not that a dataset was obtained, because a remote error is only shown to the user.
        /// </summary>
        public bool CargarMetodo(ulong id_dataset, Metodos metodo){
            var version=VersionEcoinvent.GetVersion(id_dataset);
            // The return value decides whether anything can be loaded at all, and estaListo then
            // picks the source: true posts to the remote server, false reads the local context for
            // that version.
            if(bd.Ecoinvent.EstaListo(version, out var estaListo)){
                // A cached entry is reused as is, so each dataset and method pair is fetched at
                // most once per cache.
                if(!cache.GetMetodo(metodo).TryGetValue(id_dataset, out var dataset)){
                    if(estaListo){
                        try{
                            // The route is the version in lowercase hex padded to six digits
                            // followed by the class and method names; for example version 0x30A
                            // gives "00030a/CFactoresCargarMetodo".
                            if(bd.Online.Post($"{version:x6}/{nameof(CFactores)}{nameof(CargarMetodo)}", out object j, id_dataset, metodo)){
                                // The reply arrives as a JsonElement and is turned into the entity
                                // type for the method; both CML variants share the CML type, and
                                // an unlisted method yields null.
                                dataset=metodo switch{
                                    Metodos.Agua=>JsonSerializer.Deserialize<DataSetsBase.Ecoinvent.Agua>((JsonElement)j)!,
                                    Metodos.Coste=>JsonSerializer.Deserialize<DataSetsBase.Ecoinvent.Coste>((JsonElement)j)!,
                                    Metodos.ILCD=>JsonSerializer.Deserialize<DataSetsBase.Ecoinvent.ILCD>((JsonElement)j)!,
                                    Metodos.ILCD_EN15804=>JsonSerializer.Deserialize<DataSetsBase.Ecoinvent.ILCD_EN15804>((JsonElement)j)!,
                                    Metodos.EF31=>JsonSerializer.Deserialize<DataSetsBase.Ecoinvent.EF31>((JsonElement)j)!,
                                    Metodos.EF31_EN15804=>JsonSerializer.Deserialize<DataSetsBase.Ecoinvent.EF31_EN15804>((JsonElement)j)!,
                                    Metodos.CML_v48allB=>JsonSerializer.Deserialize<DataSetsBase.Ecoinvent.CML>((JsonElement)j)!,
                                    Metodos.CML_v48=>JsonSerializer.Deserialize<DataSetsBase.Ecoinvent.CML>((JsonElement)j)!,
                                    Metodos.IPCC20131FAR=>JsonSerializer.Deserialize<DataSetsBase.Ecoinvent.IPCC2001>((JsonElement)j)!,
                                    Metodos.IPCC20132FAR=>JsonSerializer.Deserialize<DataSetsBase.Ecoinvent.IPCC2007>((JsonElement)j)!,
                                    Metodos.IPCC20135FAR=>JsonSerializer.Deserialize<DataSetsBase.Ecoinvent.IPCC2013>((JsonElement)j)!,
                                    Metodos.IPCC2013GWP_cf=>JsonSerializer.Deserialize<DataSetsBase.Ecoinvent.IPCC2013cf>((JsonElement)j)!,
                                    Metodos.IPCC2021GWP=>JsonSerializer.Deserialize<DataSetsBase.Ecoinvent.IPCC2021>((JsonElement)j)!,
                                    Metodos.IPCCECO=>JsonSerializer.Deserialize<DataSetsBase.Ecoinvent.IPCCeco>((JsonElement)j)!,
                                    Metodos.IPCCoe=>JsonSerializer.Deserialize<DataSetsBase.Ecoinvent.IPCCoecc>((JsonElement)j)!,
                                    Metodos.ReCiPe=>JsonSerializer.Deserialize<DataSetsBase.Ecoinvent.ReCiPe>((JsonElement)j)!,
                                    Metodos.ReCiPe_ep=>JsonSerializer.Deserialize<DataSetsBase.Ecoinvent.ReCiPe_ep>((JsonElement)j)!,
                                    Metodos.ReCiPe_ep_ea=>JsonSerializer.Deserialize<DataSetsBase.Ecoinvent.ReCiPe_ep_ea>((JsonElement)j)!,
                                    Metodos.ReCiPe_ep_em=>JsonSerializer.Deserialize<DataSetsBase.Ecoinvent.ReCiPe_ep_em>((JsonElement)j)!,
                                    Metodos.ReCiPe_ep_et=>JsonSerializer.Deserialize<DataSetsBase.Ecoinvent.ReCiPe_ep_et>((JsonElement)j)!,
                                    Metodos.ReCiPe_ep_r=>JsonSerializer.Deserialize<DataSetsBase.Ecoinvent.ReCiPe_ep_r>((JsonElement)j)!,
                                    Metodos.ReCiPe_ep_s=>JsonSerializer.Deserialize<DataSetsBase.Ecoinvent.ReCiPe_ep_s>((JsonElement)j)!,
                                    Metodos.TRACI_v22=>JsonSerializer.Deserialize<DataSetsBase.Ecoinvent.TRACI>((JsonElement)j)!,
                                    Metodos.EPD_EN15804eco=>JsonSerializer.Deserialize<DataSetsBase.Ecoinvent.EPD_EN15804eco>((JsonElement)j)!,
                                    _=>null,
                                };
                            }
                        }catch(Exception e){
                            // Network and deserialization errors are reported and swallowed, so
                            // execution still reaches the cache insert with whatever dataset holds
                            // at that point.
                            MsgBox.Ver(e.Message+(e.InnerException!=null ? "\n"+e.InnerException.Message : ""), "Air.e", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
                        }
                    }else{
                        // First throws when the local table has no row with this id, and nothing
                        // here catches it, so the exception reaches the caller and nothing is
                        // cached.
                        dataset=metodo switch {
                            Metodos.Agua=>bd.Ecoinvent.Ctx[version].Agua.AsNoTracking().First(x=>x.Id==id_dataset),
                            Metodos.Coste=>bd.Ecoinvent.Ctx[version].Coste.AsNoTracking().First(x=>x.Id==id_dataset),
                            Metodos.ILCD=>bd.Ecoinvent.Ctx[version].ILCD.AsNoTracking().First(x=>x.Id==id_dataset),
                            Metodos.ILCD_EN15804=>bd.Ecoinvent.Ctx[version].ILCD_EN15804.AsNoTracking().First(x=>x.Id==id_dataset),
                            Metodos.EF31=>bd.Ecoinvent.Ctx[version].EF31.AsNoTracking().First(x=>x.Id==id_dataset),
                            Metodos.EF31_EN15804=>bd.Ecoinvent.Ctx[version].EF31_EN15804.AsNoTracking().First(x=>x.Id==id_dataset),
                            Metodos.CML_v48allB=>bd.Ecoinvent.Ctx[version].CML.AsNoTracking().First(x=>x.Id==id_dataset),
                            Metodos.CML_v48=>bd.Ecoinvent.Ctx[version].CML.AsNoTracking().First(x=>x.Id==id_dataset),
                            Metodos.IPCC20131FAR=>bd.Ecoinvent.Ctx[version].IPCC2001.AsNoTracking().First(x=>x.Id==id_dataset),
                            Metodos.IPCC20132FAR=>bd.Ecoinvent.Ctx[version].IPCC2007.AsNoTracking().First(x=>x.Id==id_dataset),
                            Metodos.IPCC20135FAR=>bd.Ecoinvent.Ctx[version].IPCC2013.AsNoTracking().First(x=>x.Id==id_dataset),
                            Metodos.IPCC2013GWP_cf=>bd.Ecoinvent.Ctx[version].IPCC2013cf.AsNoTracking().First(x=>x.Id==id_dataset),
                            Metodos.IPCC2021GWP=>bd.Ecoinvent.Ctx[version].IPCC2021.AsNoTracking().First(x=>x.Id==id_dataset),
                            Metodos.IPCCECO=>bd.Ecoinvent.Ctx[version].IPCCeco.AsNoTracking().First(x=>x.Id==id_dataset),
                            Metodos.IPCCoe=>bd.Ecoinvent.Ctx[version].IPCCoecc.AsNoTracking().First(x=>x.Id==id_dataset),
                            Metodos.ReCiPe=>bd.Ecoinvent.Ctx[version].ReCiPe.AsNoTracking().First(x=>x.Id==id_dataset),
                            Metodos.ReCiPe_ep=>bd.Ecoinvent.Ctx[version].ReCiPe_ep.AsNoTracking().First(x=>x.Id==id_dataset),
                            Metodos.ReCiPe_ep_ea=>bd.Ecoinvent.Ctx[version].ReCiPe_ep_ea.AsNoTracking().First(x=>x.Id==id_dataset),
                            Metodos.ReCiPe_ep_em=>bd.Ecoinvent.Ctx[version].ReCiPe_ep_em.AsNoTracking().First(x=>x.Id==id_dataset),
                            Metodos.ReCiPe_ep_et=>bd.Ecoinvent.Ctx[version].ReCiPe_ep_et.AsNoTracking().First(x=>x.Id==id_dataset),
                            Metodos.ReCiPe_ep_r=>bd.Ecoinvent.Ctx[version].ReCiPe_ep_r.AsNoTracking().First(x=>x.Id==id_dataset),
                            Metodos.ReCiPe_ep_s=>bd.Ecoinvent.Ctx[version].ReCiPe_ep_s.AsNoTracking().First(x=>x.Id==id_dataset),
                            Metodos.TRACI_v22=>bd.Ecoinvent.Ctx[version].TRACI.AsNoTracking().First(x=>x.Id==id_dataset),
                            Metodos.EPD_EN15804eco=>bd.Ecoinvent.Ctx[version].EPD_EN15804eco.AsNoTracking().First(x=>x.Id==id_dataset),
                            _=>null,
                        };
                    }
                    // Add throws on a duplicate key; the TryGetValue check above is what keeps a
                    // second insert for the same id from happening.
                    cache.GetMetodo(metodo).Add(id_dataset, dataset);
                }
                return true;
            }else{
                return false;
            }
        }




	}
}
