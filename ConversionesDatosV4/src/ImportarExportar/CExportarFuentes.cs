/*
 * Gathers the user datasets that a set of life cycle models depend on and copies them, with their
 * categories and UPR flows, into the export model. Exportar runs the steps in a fixed order over
 * one shared id list. CargarIds takes the datasets linked from ACV elements,
 * CargarIdsCombustibleVehiculo adds vehicle fuels, CargarIdsUPR follows UPR flows transitively,
 * and ExportarTabla drains the list into the output. It also records whether any Ecoinvent data of
 * the EN15804 model is used, and flags the export model when it is. Any failed lookup stops the
 * export with false.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DataSetsBase;
using DataSetsBase.ACV;
using DataSetsBase.Ecoinvent;
using DataSetsBase.Fuentes;
using Globales;
using static Globales.Fuentes;
using GEnums;
using Traductor;
using BDFuentes.ClasesInternas;
using GMsj;


namespace ImportarExportar;

internal static class CExportarFuentes{
    
	public static bool Exportar(ModeloExportar exportado){
		// Every step shares this list, which holds each dataset id at most once; ExportarTabla
		// empties it.
		List<uint> ids = new List<uint>();

		CargarIds(exportado.ACVs, ids);
		
		if(!CargarIdsCombustibleVehiculo(ids)){
			return false;
		}
		
		bool ecoinvent15804 = false;
		
		// CargarIdsUPR can set the flag from UPR flows; the scan below checks the ACV element
		// flows.
		if(!CargarIdsUPR(ids, ref ecoinvent15804)){
			return false;
		}

        #region EXPORTAR_ECOINVENT_EN15804_SI_APLICA
        foreach (DatasetACV aux in exportado.ACVs.Cast<DatasetACV>())
        {
            foreach (Elemento elemento in aux.Elementos)
            {
                // Once the flag is set, the remaining elements are skipped; break only leaves the
                // inner loop.
                if (!ecoinvent15804 && elemento.Tipo == GEnums.TipoElemento.Ecoinvent)
                {
                    foreach (FlujoEcoinvent datoEI in elemento.FlujoEcoinventFK)
                    {
                        if (GCFuentes.Ecoinvent.GetDatos(datoEI.IdEcoinvent).Fuente == TipoModelo.EN15804)
                        {
                            ecoinvent15804 = true;
                            break;
                        }
                    }
                    foreach(FlujoEcoinventAgregado datoEI in elemento.FlujoEcoinventAgregadoFK)
                    {
						// Aggregated flows without a base Ecoinvent id are not checked.
						if(! datoEI.IdEcoinventBase.HasValue) { continue; }

						if (GCFuentes.Ecoinvent.GetDatos(datoEI.IdEcoinventBase.Value).Fuente == TipoModelo.EN15804)
						{
							ecoinvent15804 = true;
							break;
						}
					}
                }
            }
        }
        #endregion
        if(ecoinvent15804)
		{
			exportado.Ecoinvent15804 = true; 
		}

		// Datasets is cast to DatasetsUsuario, so the export model must already hold that type
		// there.
		if(!ExportarTabla((DatasetsUsuario)exportado.Datasets, ids)){
			return false;
		}

		return true;
	}
	static void CargarIds(List<object> lista, List<uint> listaIds){
		foreach(DatasetACV aux in lista.Cast<DatasetACV>()){ 
			foreach(Elemento el in aux.Elementos){
				if(el.FlujoDatasetFK != null){
					foreach(FlujoDataset fl in el.FlujoDatasetFK){
						if(fl.IdDataset.HasValue){
							if(!listaIds.Contains(fl.IdDataset.Value)){
								listaIds.Add(fl.IdDataset.Value);
							}
						}
					}
				}
			}
		}
	}
	
	static bool CargarIdsCombustibleVehiculo(List<uint> listaIds)
	{
		if(GCFuentes.Usuario.GetDatasetsUsuario(out DatasetsUsuario datos) == GEnums.ResultadoBDOnline.Error){
			return false;
		}

		Dataset dataset = default;
		// Walks backwards from the last id, so fuel ids appended during the loop lie past the
		// index and are not inspected themselves. Example: ids [5, 9], where 9 is a vehicle using
		// fuel 12, become [5, 9, 12]. Any id missing from the user datasets aborts with false.
		for(int i = listaIds.Count -1; i >= 0; i--) {
            if(! datos.Datasets.TryCogerValor(listaIds[i], out dataset)){ 
				return false;
			} 
			if(dataset.Seccion == TipoSeccion.Vehiculo)
			{
				if(dataset.Vehiculo_FK.IdCombustible.HasValue){
					if(!listaIds.Contains(dataset.Vehiculo_FK.IdCombustible.Value)){
						listaIds.Add(dataset.Vehiculo_FK.IdCombustible.Value);
					}
                }
            }
        }

        return true;
	}

	static bool CargarIdsUPR(List<uint> ids, ref bool ecoinvent15804){
		//ids -> entrada y salida
		if(GCFuentes.Usuario.GetDatasetsUsuario(out DatasetsUsuario datos) == GEnums.ResultadoBDOnline.Error){
			return false;
		}

		// The list grows while it is walked, giving a breadth-first closure: UPRs whose parent is
		// ids[idIndex] may append their child, which is visited later. Skipping children already
		// present keeps ids unique and stops cycles from looping forever.
		for(int idIndex = 0; idIndex < ids.Count;idIndex++){
			foreach(DatasetUPR upr in datos.Flujos.UPRs.Where(x => x.IdPadre == ids[idIndex])){
                if(upr.Tipo == TipoFlujo.DatasetUsuario && upr.IdDataset.HasValue && ids.Contains(upr.IdDataset.Value)){
                    continue;
                }

                if(upr.Tipo == TipoFlujo.EcoInvent && upr.IdEcoinvent.HasValue){
                    // The Ecoinvent version that a flow needs must be installed; otherwise the
                    // user is told which dataset uses it and the export stops.
                    if(!GCFuentes.Ecoinvent.TieneEcoinvent(GEnums.VersionEcoinvent.GetVersion(upr.IdEcoinvent.Value)))
                    {
                        AvisarSinEcoinvent(upr.IdEcoinvent.Value, datos.Datasets[upr.IdPadre].Nombre);
                        return false;
                    }

                    if(GCFuentes.Ecoinvent.GetDatos(upr.IdEcoinvent.Value).Fuente == TipoModelo.EN15804)
                    {
                        ecoinvent15804 = true;
                    }

                } else {
                    //CARGAR EN LISTA
                    if (upr.Tipo == TipoFlujo.DatasetUsuario && upr.IdDataset.HasValue)
                    {
                        ids.Add(upr.IdDataset.Value);
                    }
                }
            }
        }
        return true;
	}

	static void AvisarSinEcoinvent(ulong idEcoinvent, string nombre){
		GMsj.MsgBox.Ver(Traductor.ResC.Cadena("Cannot export, Ecoinvent must be installed") + " (v." + GEnums.VersionEcoinvent.GetTxtVersion(idEcoinvent) + "):" + "\n\n" + nombre, "Air.e", MessageBoxButton.OK, MessageBoxImage.Warning);
	}

    static bool ExportarTabla(DatasetsUsuario exportado, List<uint> ids){
        //ids -> entrada y salida
        if(GCFuentes.Usuario.GetDatasetsUsuario(out DatasetsUsuario datos) == GEnums.ResultadoBDOnline.Error){
			return false;
		}

		// Takes ids from the front; on a failed lookup the rest stay in the list and the output
		// holds only what was copied so far.
		while(ids.Count > 0){
			Dataset d = default;
			if(!datos.Datasets.TryCogerValor(ids[0], out d)){
				return false;
			}
            
			exportado.Datasets.Añadir(d.Id, d);

			foreach(DatasetCategoria datasetCategorias in d.DatasetCategorias_FK){
				// A category shared by several datasets is copied once.
				if(! exportado.Categorias.ExisteId(datasetCategorias.IdCategoria)){		
					DataSetsBase.Fuentes.Categoria categoria = default;
					if(!datos.Categorias.TryCogerValor(datasetCategorias.IdCategoria, out categoria)){
						return false;
					}
					exportado.Categorias.Añadir(categoria.Id, categoria);
				}
			}
			// Copies every UPR flow whose parent is this dataset, Ecoinvent flows included.
			foreach(DatasetUPR upr in datos.Flujos.UPRs.Where(x => x.IdPadre == ids[0])){
				exportado.Flujos.UPRs.Add(upr);
            }
			ids.RemoveAt(0);
		}

		return true;
	}
}
