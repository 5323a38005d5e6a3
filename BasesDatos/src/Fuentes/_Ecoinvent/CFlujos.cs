/*
 * Loads the compound list and the UPR list of an Ecoinvent dataset into a per-dataset
 * Cache.CFlujos entry, either by posting to bd.Online or by querying the version's local context.
 * Both loaders follow the same steps, and both need SetDatasetCache to have been called first.
 */
using DataSetsBase.Ecoinvent;
using GEnums;
using GMsj;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BasesDatos.Fuentes._Ecoinvent {
	class CFlujos{

        readonly CBaseDatos bd;
        Cache cache;


        internal CFlujos(CBaseDatos bd){
            this.bd=bd;
        }

        internal void SetDatasetCache(Cache cache){
            this.cache=cache;
        }



        public bool CargarCompuestos(ulong id_dataset){
            var version=VersionEcoinvent.GetVersion(id_dataset);
            if(bd.Ecoinvent.EstaListo(version, out var online)){
                // The entry is created before any load is tried, so it stays in the cache even if
                // the load below fails.
                if(!cache.Flujos.TryGetValue(id_dataset, out var c)){
                    c=new Cache.CFlujos();
                    cache.Flujos.Add(id_dataset, c);
                }
                if(online){
                    try{
                        if(bd.Online.Post($"{version:x6}/{nameof(CFlujos)}{nameof(CargarCompuestos)}", out List<Compuesto> compuestos, id_dataset)){
                            // ??= keeps a list that is already present, but the post itself still
                            // runs on every online call, because the check comes only after the
                            // reply.
                            c.Compuestos??=compuestos;
                        }
                    }catch(Exception e){
                        MsgBox.Ver(e.Message+(e.InnerException!=null ? "\n"+e.InnerException.Message : ""), "Air.e", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
                    }
                }else{
                    // The right side of ??= is evaluated only when Compuestos is null, so the
                    // query runs once per dataset id and later calls reuse the list.
                    c.Compuestos??=bd.Ecoinvent.Ctx[version].Compuesto.Where(x=>x.IdDataset==id_dataset).ToList();
                }
                // True means the version was ready, not that the list was loaded; after a failed
                // post, Compuestos is left as it was.
                return true;
            }else{
                return false;
            }
        }



        public bool CargarUPRs(ulong id_dataset){
            var version=VersionEcoinvent.GetVersion(id_dataset);
            if(bd.Ecoinvent.EstaListo(version, out var online)){
                if(!cache.Flujos.TryGetValue(id_dataset, out var c)){
                    c=new Cache.CFlujos();
                    cache.Flujos.Add(id_dataset, c);
                }
                if(online){
                    try{
                        if(bd.Online.Post($"{version:x6}/{nameof(CFlujos)}{nameof(CargarUPRs)}", out List<UPR> Uprs, id_dataset)){
                            c.UPRs??=Uprs;
                        }
                    }catch(Exception e){
                        MsgBox.Ver(e.Message+(e.InnerException!=null ? "\n"+e.InnerException.Message : ""), "Air.e", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
                    }
                }else{
                    // The same once-only query as for compuestos, filtered on IdDataset.
                    c.UPRs??=bd.Ecoinvent.Ctx[version].UPR.Where(x=>x.IdDataset==id_dataset).ToList();
                }
                return true;
            }else{
                return false;
            }
        }



	}
}
