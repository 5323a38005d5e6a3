/*
 * Loads one impact-method dataset for an Ecoinvent dataset id and keeps it in a shared Cache that
 * holds one dictionary per method. CargarMetodo works out the Ecoinvent version from the id and
 * asks bd.Ecoinvent whether that version is ready and whether it is served online. When online, it
 * posts to bd.Online and deserializes the JSON reply into the method's type; otherwise it reads
 * the matching table of that version's local context. SetDatasetCache must run before
 * CargarMetodo, since cache is assigned only there.
 */
using DataSetsBase.Ecoinvent;
using GEnums;
using GMsj;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Text.Json;

namespace BasesDatos.Fuentes._Ecoinvent {
	/// <summary>
	/// Keeps no results of its own; everything it loads goes into the Cache passed to
	/// SetDatasetCache, so the caller decides which Cache instance receives them.
	/// </summary>
	class CFactores{

        /// <summary>
        /// Provides the readiness check (Ecoinvent.EstaListo) and both back ends: bd.Online and the
        /// per-version contexts in Ecoinvent.Ctx.
        /// </summary>
        readonly CBaseDatos bd;
        /// <summary>
        /// Null until SetDatasetCache is called, and CargarMetodo dereferences it without a check.
        /// </summary>
        Cache cache;


        internal CFactores(CBaseDatos bd){
            this.bd=bd;
        }

        internal void SetDatasetCache(Cache cache){
            this.cache=cache;
        }







        /// <summary>
        /// Returns true whenever the version is ready, even if the post failed or threw, so true
        /// means "tried or already cached", not "dataset present"; false comes only from EstaListo
        /// refusing the version.
        /// </summary>
        public bool CargarMetodo(ulong id_dataset, Metodos metodo){
            var version=VersionEcoinvent.GetVersion(id_dataset);
            // The return value decides whether anything can be loaded at all, and online then
            // picks the source: true posts to the remote server, false reads the local context for
            // that version.
            if(bd.Ecoinvent.EstaListo(version, out var online)){
                // Any cached entry for this id skips loading entirely, whatever value it holds, so
                // each id is fetched at most once per method.
                if(!cache.GetMetodo(metodo).TryGetValue(id_dataset, out var dataset)){
                    if(online){
                        try{
                            // The route is the version formatted with x6 followed by the class and
                            // method names, giving ".../CFactoresCargarMetodo"; the id and method
                            // go as arguments and the reply arrives as an object that is cast to
                            // JsonElement below.
                            if(bd.Online.Post($"{version:x6}/{nameof(CFactores)}{nameof(CargarMetodo)}", out object j, id_dataset, metodo)){
                                // Each method maps to its own dataset type; CML2001_base and
                                // CML2001_nobase both deserialize to CML, and any method not
                                // listed yields null.
                                dataset=metodo switch{
                                    Metodos.HuellaHídrica=>JsonSerializer.Deserialize<DataSetsBase.Ecoinvent.Agua>((JsonElement)j)!,
                                    Metodos.Coste=>JsonSerializer.Deserialize<DataSetsBase.Ecoinvent.Coste>((JsonElement)j)!,
                                    Metodos.ILCD=>JsonSerializer.Deserialize<DataSetsBase.Ecoinvent.ILCD>((JsonElement)j)!,
                                    Metodos.ILCD_EN15804=>JsonSerializer.Deserialize<DataSetsBase.Ecoinvent.ILCD_EN15804>((JsonElement)j)!,
                                    Metodos.EF31=>JsonSerializer.Deserialize<DataSetsBase.Ecoinvent.EF31>((JsonElement)j)!,
                                    Metodos.EF31_EN15804=>JsonSerializer.Deserialize<DataSetsBase.Ecoinvent.EF31_EN15804>((JsonElement)j)!,
                                    Metodos.CML2001_base=>JsonSerializer.Deserialize<DataSetsBase.Ecoinvent.CML>((JsonElement)j)!,
                                    Metodos.CML2001_nobase=>JsonSerializer.Deserialize<DataSetsBase.Ecoinvent.CML>((JsonElement)j)!,
                                    Metodos.IPCC2001=>JsonSerializer.Deserialize<DataSetsBase.Ecoinvent.IPCC2001>((JsonElement)j)!,
                                    Metodos.IPCC2007=>JsonSerializer.Deserialize<DataSetsBase.Ecoinvent.IPCC2007>((JsonElement)j)!,
                                    Metodos.IPCC2013=>JsonSerializer.Deserialize<DataSetsBase.Ecoinvent.IPCC2013>((JsonElement)j)!,
                                    Metodos.IPCC2013_cf=>JsonSerializer.Deserialize<DataSetsBase.Ecoinvent.IPCC2013cf>((JsonElement)j)!,
                                    Metodos.IPCC2021=>JsonSerializer.Deserialize<DataSetsBase.Ecoinvent.IPCC2021>((JsonElement)j)!,
                                    Metodos.IPCC_Ecoinvent=>JsonSerializer.Deserialize<DataSetsBase.Ecoinvent.IPCCeco>((JsonElement)j)!,
                                    Metodos.IPCC_OECC=>JsonSerializer.Deserialize<DataSetsBase.Ecoinvent.IPCCoecc>((JsonElement)j)!,
                                    Metodos.ReCiPe=>JsonSerializer.Deserialize<DataSetsBase.Ecoinvent.ReCiPe>((JsonElement)j)!,
                                    Metodos.ReCiPe_Endpoint=>JsonSerializer.Deserialize<DataSetsBase.Ecoinvent.ReCiPe_ep>((JsonElement)j)!,
                                    Metodos.ReCiPe_Endpoint_Ecosistema_Agua=>JsonSerializer.Deserialize<DataSetsBase.Ecoinvent.ReCiPe_ep_ea>((JsonElement)j)!,
                                    Metodos.ReCiPe_Endpoint_Ecosistema_Mar=>JsonSerializer.Deserialize<DataSetsBase.Ecoinvent.ReCiPe_ep_em>((JsonElement)j)!,
                                    Metodos.ReCiPe_Endpoint_Ecosistema_Terrestre=>JsonSerializer.Deserialize<DataSetsBase.Ecoinvent.ReCiPe_ep_et>((JsonElement)j)!,
                                    Metodos.ReCiPe_Endpoint_Recursos=>JsonSerializer.Deserialize<DataSetsBase.Ecoinvent.ReCiPe_ep_r>((JsonElement)j)!,
                                    Metodos.ReCiPe_Endpoint_Salud=>JsonSerializer.Deserialize<DataSetsBase.Ecoinvent.ReCiPe_ep_s>((JsonElement)j)!,
                                    Metodos.TRACI=>JsonSerializer.Deserialize<DataSetsBase.Ecoinvent.TRACI>((JsonElement)j)!,
                                    Metodos.EPD_EN15804_Ecoinvent=>JsonSerializer.Deserialize<DataSetsBase.Ecoinvent.EPD_EN15804eco>((JsonElement)j)!,
                                    _=>null,
                                };
                            }
                        }catch(Exception e){
                            // A failed post is only shown in a warning box, with the exception
                            // message and any inner message on a second line; execution then goes
                            // on to the cache insert with dataset as TryGetValue left it.
                            MsgBox.Ver(e.Message+(e.InnerException!=null ? "\n"+e.InnerException.Message : ""), "Air.e", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
                        }
                    }else{
                        // AsNoTracking keeps the loaded rows out of the context's change tracker.
                        // First throws when no row has this Id, and unlike the online branch that
                        // exception is not caught here. Both CML methods read the same CML table.
                        dataset=metodo switch {
                            Metodos.HuellaHídrica=>bd.Ecoinvent.Ctx[version].Agua.AsNoTracking().First(x=>x.Id==id_dataset),
                            Metodos.Coste=>bd.Ecoinvent.Ctx[version].Coste.AsNoTracking().First(x=>x.Id==id_dataset),
                            Metodos.ILCD=>bd.Ecoinvent.Ctx[version].ILCD.AsNoTracking().First(x=>x.Id==id_dataset),
                            Metodos.ILCD_EN15804=>bd.Ecoinvent.Ctx[version].ILCD_EN15804.AsNoTracking().First(x=>x.Id==id_dataset),
                            Metodos.EF31=>bd.Ecoinvent.Ctx[version].EF31.AsNoTracking().First(x=>x.Id==id_dataset),
                            Metodos.EF31_EN15804=>bd.Ecoinvent.Ctx[version].EF31_EN15804.AsNoTracking().First(x=>x.Id==id_dataset),
                            Metodos.CML2001_base=>bd.Ecoinvent.Ctx[version].CML.AsNoTracking().First(x=>x.Id==id_dataset),
                            Metodos.CML2001_nobase=>bd.Ecoinvent.Ctx[version].CML.AsNoTracking().First(x=>x.Id==id_dataset),
                            Metodos.IPCC2001=>bd.Ecoinvent.Ctx[version].IPCC2001.AsNoTracking().First(x=>x.Id==id_dataset),
                            Metodos.IPCC2007=>bd.Ecoinvent.Ctx[version].IPCC2007.AsNoTracking().First(x=>x.Id==id_dataset),
                            Metodos.IPCC2013=>bd.Ecoinvent.Ctx[version].IPCC2013.AsNoTracking().First(x=>x.Id==id_dataset),
                            Metodos.IPCC2013_cf=>bd.Ecoinvent.Ctx[version].IPCC2013cf.AsNoTracking().First(x=>x.Id==id_dataset),
                            Metodos.IPCC2021=>bd.Ecoinvent.Ctx[version].IPCC2021.AsNoTracking().First(x=>x.Id==id_dataset),
                            Metodos.IPCC_Ecoinvent=>bd.Ecoinvent.Ctx[version].IPCCeco.AsNoTracking().First(x=>x.Id==id_dataset),
                            Metodos.IPCC_OECC=>bd.Ecoinvent.Ctx[version].IPCCoecc.AsNoTracking().First(x=>x.Id==id_dataset),
                            Metodos.ReCiPe=>bd.Ecoinvent.Ctx[version].ReCiPe.AsNoTracking().First(x=>x.Id==id_dataset),
                            Metodos.ReCiPe_Endpoint=>bd.Ecoinvent.Ctx[version].ReCiPe_ep.AsNoTracking().First(x=>x.Id==id_dataset),
                            Metodos.ReCiPe_Endpoint_Ecosistema_Agua=>bd.Ecoinvent.Ctx[version].ReCiPe_ep_ea.AsNoTracking().First(x=>x.Id==id_dataset),
                            Metodos.ReCiPe_Endpoint_Ecosistema_Mar=>bd.Ecoinvent.Ctx[version].ReCiPe_ep_em.AsNoTracking().First(x=>x.Id==id_dataset),
                            Metodos.ReCiPe_Endpoint_Ecosistema_Terrestre=>bd.Ecoinvent.Ctx[version].ReCiPe_ep_et.AsNoTracking().First(x=>x.Id==id_dataset),
                            Metodos.ReCiPe_Endpoint_Recursos=>bd.Ecoinvent.Ctx[version].ReCiPe_ep_r.AsNoTracking().First(x=>x.Id==id_dataset),
                            Metodos.ReCiPe_Endpoint_Salud=>bd.Ecoinvent.Ctx[version].ReCiPe_ep_s.AsNoTracking().First(x=>x.Id==id_dataset),
                            Metodos.TRACI=>bd.Ecoinvent.Ctx[version].TRACI.AsNoTracking().First(x=>x.Id==id_dataset),
                            Metodos.EPD_EN15804_Ecoinvent=>bd.Ecoinvent.Ctx[version].EPD_EN15804eco.AsNoTracking().First(x=>x.Id==id_dataset),
                            _=>null,
                        };
                    }
                    // The result is stored even when null, so a failed or unmatched load is not
                    // repeated on later calls for the same id and method.
                    cache.GetMetodo(metodo).Add(id_dataset, dataset);
                }
                return true;
            }else{
                return false;
            }
        }




	}
}
