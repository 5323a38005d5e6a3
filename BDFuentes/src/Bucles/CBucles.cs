/*
 * Computes the elemental-flow inventory of one base dataset from its process inputs. Calcular
 * copies the base's inputs into a DSCalculosLCI work set. Arbol expands that set to every user
 * dataset reachable from the base and prunes those that cannot lead back to it, then duplicate
 * inputs are merged and self-references removed. SinBucles turns each input that does not point at
 * a remaining base into summed elemental compounds per parent, and ConBucles solves the remaining
 * circular references with a matrix inverse. The resulting compounds are written as Elemental
 * rows, either for the base alone or for every base in the loop.
 */
using Accord.Math;
using BDFuentes.ClasesInternas;
using BDFuentes.ModelosFlujos;
using DataSetsBase;
using DataSetsBase.Ecoinvent;
using DataSetsBase.Fuentes;
using DataSetsBase.Fuentes_Comunes;
using GMsj;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using static Globales.FlujosElementales;
using static Globales.Fuentes;
using static Globales.Unidades;

namespace BDFuentes.Bucles {
	public class CBucles {
		/// <summary>
		/// Input rows of the base dataset; Calcular copies them into its work set and does not
		/// modify this list.
		/// </summary>
		List<DataSetsBase.Fuentes_Comunes.UPR> listaCo;
		FuenteBase fBase;
		/// <summary>
		/// Output tables of Elemental rows; the first table is filled for the base dataset, and
		/// CargarTodos appends one table per base that takes part in a loop.
		/// </summary>
		List<List<Elemental>> tablasEl;
		/// <summary>
		/// Null when built with the first constructor, which makes Calcular fill only the base's
		/// table; otherwise it receives the id of each extra base in the same order as that base's
		/// table in tablasEl.
		/// </summary>
		List<uint> tablasBase;
		/// <summary>
		/// dsu supplies the user datasets and their flows; ndsu is used instead when a reference
		/// matches the id of its first dataset.
		/// </summary>
		readonly DatasetsUsuario dsu, ndsu;

		/// <summary>
		/// Merges inputs that share a parent, a flow type and the identifier from GetIdFromUPR into
		/// the first of them, keeping the unit of whichever has the larger magnitude. The inner
		/// scan stops at the first row with another parent, so duplicates are only merged when each
		/// parent's rows are contiguous, as GenerarArbol appends them. Example: 500 g followed by 2
		/// kg gives a factor of 0.001 from g to kg and a merged 2 + 500 × 0.001 = 2.5 kg.
		/// </summary>
		static void AgruparUPR(DSCalculosLCI dsCalculos) {
			for (int i = 0; i < dsCalculos.UPRs.Count; i++) {
				DatasetUPR upr = dsCalculos.UPRs[i];
				int j = i + 1;
				while (j < dsCalculos.UPRs.Count) {
					DatasetUPR upr2 = dsCalculos.UPRs[j++];
					if (upr2.IdPadre != upr.IdPadre) {
						break;
					}
					if (GetIdFromUPR(upr) != GetIdFromUPR(upr2) || upr.Tipo != upr2.Tipo) {
						continue;
					}
					double cantidad1 = GCUnidades.ConvertirSI(upr.IduCantidad, upr.Cantidad);
					if (System.Math.Abs(GCUnidades.ConvertirSI(upr2.IduCantidad, upr2.Cantidad)) >= System.Math.Abs(cantidad1)) {
						double factorNuevaUnidad = GCUnidades.ConvertirSI(upr.IduCantidad, 1d);
						factorNuevaUnidad = GCUnidades.ConvertirSIaUnidad(upr2.IduCantidad, factorNuevaUnidad);
						upr.Cantidad = upr2.Cantidad + upr.Cantidad * factorNuevaUnidad;
						upr.IduCantidad = upr2.IduCantidad;
					} else {
						double factorNuevaUnidad = GCUnidades.ConvertirSI(upr2.IduCantidad, 1d);
						factorNuevaUnidad = GCUnidades.ConvertirSIaUnidad(upr.IduCantidad, factorNuevaUnidad);
						upr.Cantidad += upr2.Cantidad * factorNuevaUnidad;
					}
					// Removing upr2 shifts later rows down by one, so j is stepped back to the row
					// that moved into its place.
					dsCalculos.UPRs.Remove(upr2);
					j--;
					continue;
				}
			}
			return;
			// Picks the identifier field that matches the flow type; that field must be set for
			// the type, since .Value throws on a null.
			long GetIdFromUPR(DatasetUPR upr) {
				return upr.Tipo switch {
					GEnums.TipoFlujo.Elemental => upr.IdCompuesto.Value,
					GEnums.TipoFlujo.SytaLia => upr.IdSytaLia.Value,
					GEnums.TipoFlujo.EcoInvent => (long)upr.IdEcoinvent.Value,
					GEnums.TipoFlujo.Fantasma or GEnums.TipoFlujo.FantasmaSinCaracterizar => upr.IdFantasma.Value,
					_ => upr.IdDataset.Value,
				};
			}
		}
		/// <summary>
		/// Removes inputs in which a user dataset consumes itself and divides the parent's other
		/// inputs by 1 − q, where q is the self-consumption per unit of the parent's reference
		/// unit; the series 1 + q + q² + … has that sum. Example: q = 0.2 gives a factor of 0.8, so
		/// each other input of that parent grows by 1.25. Returns false after warning the user when
		/// q is 1 or more, since the series then diverges.
		/// </summary>
		static bool QuitarBuclesAutoinclusivos(DatasetsUsuario dsu, DSCalculosLCI dsCalculos) {
			// The index is decremented before any removal, and the removed row lies after it, so
			// walking backwards keeps the index valid.
			for (int i = dsCalculos.UPRs.Count - 1; i >= 0; ) {
				DatasetUPR upr = dsCalculos.UPRs[i--];
				if (upr.Tipo != GEnums.TipoFlujo.DatasetUsuario) {
					continue;
				}
				if (upr.IdPadre == upr.IdDataset.Value) {
					short? idUnidadPara2 = null;
					// The parent's own reference units are used, so q is expressed per unit of the
					// dataset's output.
					short idUnidad = GetUnidad(dsu, new DatasetUPR { Tipo = GEnums.TipoFlujo.DatasetUsuario, IdDataset = upr.IdPadre }, ref idUnidadPara2);
					double cantidadPara = GCUnidades.ConvertirSI(upr.IduCantidad, 1d), cantidadPara2 = !upr.IduCantidad2.HasValue ? 1d : GCUnidades.ConvertirSI(upr.IduCantidad2.Value, 1d);
					cantidadPara = GCUnidades.ConvertirSIaUnidad(idUnidad, cantidadPara);
					cantidadPara2 = !upr.IduCantidad2.HasValue ? 1d : GCUnidades.ConvertirSIaUnidad(idUnidadPara2.Value, cantidadPara2);
					double factor = 1d - upr.Cantidad * cantidadPara / cantidadPara2;
					if (factor <= 0d) {
						MsgBox.Ver(Traductor.ResC.Cadena("Self-inclusive loop impossible to calculate."), "Air.e", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
						return false;
					}
					uint idPadre = upr.IdPadre;
					dsCalculos.UPRs.Remove(upr);

					foreach (DatasetUPR aux in dsCalculos.UPRs) {
						if (aux.IdPadre == idPadre) {
							double Cantidad = aux.Cantidad / factor;
							short IduCantidad = aux.IduCantidad;
							GCUnidades.GetValorNormalizado(ref Cantidad, ref IduCantidad);
							aux.Cantidad = Cantidad;
							aux.IduCantidad = IduCantidad;
						}
					}
				}
			}
			return true;
		}
		/// <summary>
		/// Returns the reference unit id of the dataset an input points to, and sets idu_para2 only
		/// when that dataset has a secondary unit, so callers pass it in as null. Ecoinvent data is
		/// loaded before it is read. For user datasets, -10 marks an id not found in dsu;
		/// AgregarCompuestos treats that value as failure.
		/// </summary>
		static short GetUnidad(DatasetsUsuario dsu, DatasetUPR upr, ref short? idu_para2) {
			switch (upr.Tipo) {
			case GEnums.TipoFlujo.SytaLia: {
				if (GCFuentes.SytaLia.GetDS.Datasets[upr.IdSytaLia.Value].IdUnidadPara2.HasValue) {
					idu_para2 = GCFuentes.SytaLia.GetDS.Datasets[upr.IdSytaLia.Value].IdUnidadPara2.Value;
				}
				return GCFuentes.SytaLia.GetDS.Datasets[upr.IdSytaLia.Value].IdUnidadPara;
			}
			case GEnums.TipoFlujo.EcoInvent: {
				GCFuentes.Ecoinvent.Cargar(new List<ulong>(1) { upr.IdEcoinvent.Value });
				Ecoinvent datos = GCFuentes.Ecoinvent.GetDatos(upr.IdEcoinvent.Value);
				if (datos.IdUnidadPara2.HasValue) {
					idu_para2 = datos.IdUnidadPara2;
				}
				return datos.IdUnidadPara;
			}
			default: {
				if (dsu.Datasets.TryCogerValor(upr.IdDataset.Value, out Dataset aux)) {
					if (aux.IdUnidadPara2.HasValue) {
						idu_para2 = aux.IdUnidadPara2;
					}
					return aux.IdUnidadPara;
				}
				return -10;
			}
			}
		}
		/// <summary>
		/// Replaces one parent's group of inputs with elemental compounds attached to that parent.
		/// Elemental inputs are summed directly, and any other input contributes the compounds of
		/// the dataset it points to, scaled by its quantity in that dataset's reference unit. Each
		/// consumed input is removed from both calculos and dsCalculos.UPRs. Returns false when
		/// compounds cannot be fetched or the unit is unknown, and nothing is then added to
		/// dsCalculos.Compuestos.
		/// </summary>
		static bool AgregarCompuestos(DatasetsUsuario dsu, DatasetsUsuario ndsu, DSCalculosLCI dsCalculos, List<DatasetUPR> calculos) {
			List<DatasetCompuesto> compuestos = new List<DatasetCompuesto>();
			// Every row in calculos is expected to share this parent; the base is looked up before
			// any rows are removed.
			DSCalculosLCI.Base bp = dsCalculos.Bases.Find(x => x.Id == calculos[0].IdPadre);
			// Walking backwards lets RemoveAt(i) run without skipping rows.
			for (int i = calculos.Count - 1; i >= 0; i--) {
				DatasetUPR upr = calculos[i];
				if (upr.Tipo == GEnums.TipoFlujo.Elemental) {
					double aux = upr.Cantidad;
					short idu = upr.IduCantidad;
					GCUnidades.GetValorNormalizado(ref aux, ref idu);
					SumarFlujosElementales(upr.IdPadre, compuestos, upr.IdCompuesto.Value, aux, idu);

					dsCalculos.UPRs.Remove(upr);
					calculos.RemoveAt(i);
				}
			}
			List<DatasetCompuesto> dtt = null;
			for (int i = calculos.Count - 1; i >= 0; i--) {
				DatasetUPR ur = calculos[i];
				if (!CogerCompuestos(dsu, ndsu, ur, ref dtt)) {
					return false;
				}
				// Inputs with no compounds, such as types CogerCompuestos has no case for, are
				// still removed below and so contribute nothing.
				if ((dtt?.Count ?? 0) > 0) {
					double fq = ur.Cantidad;
					short idu = ur.IduCantidad;
					GCUnidades.GetValorNormalizado(ref fq, ref idu);

					short unidadPara;
					short? idu_para2 = null;
					unidadPara = GetUnidad(dsu, ur, ref idu_para2);
					if (unidadPara == -10) {
						return false;
					}
					// Example: an input of 500 g into a dataset whose reference unit is kg gives
					// fac1 = 0.001 and fq = 0.5, so a compound of 0.1 kg per unit adds 0.05 kg;
					// fac2 divides out a secondary unit when one is set.
					double fac1 = GCUnidades.ConvertirSI(idu, 1d);
					double fac2 = ur.IduCantidad2.HasValue ? GCUnidades.ConvertirSI(ur.IduCantidad2.Value, 1d) : 1d;
					fac1 = GCUnidades.ConvertirSIaUnidad(unidadPara, fac1);
					fac2 = !ur.IduCantidad2.HasValue ? 1d : GCUnidades.ConvertirSIaUnidad(idu_para2.Value, fac2);
					fq = fq * fac1 / fac2;

					foreach (DatasetCompuesto dt in dtt) {
						double cantidad = fq * dt.Cantidad;
						short idu1 = dt.IduCantidad;
						GCUnidades.GetValorNormalizado(ref cantidad, ref idu1);
						SumarFlujosElementales(ur.IdPadre, compuestos, dt.IdCompuesto, cantidad, idu1);
					}
				}
				dsCalculos.UPRs.Remove(ur);
				calculos.RemoveAt(i);
			}
			dtt = null;
			// The summed compounds are attached to the parent base, where ConBucles or the output
			// stage reads them.
			foreach (DatasetCompuesto dt in compuestos) {
				dsCalculos.Compuestos.Add(new DatasetCompuesto { IdDataset = bp.Id, IdCompuesto = dt.IdCompuesto, Cantidad = dt.Cantidad, IduCantidad = dt.IduCantidad });
			}
			compuestos = null;
			return true;
		}
		/// <summary>
		/// Adds a value to the entry for idFlujo in dt, creating it with idBase when absent. When
		/// the entry exists, both amounts are compared in SI by signed value and the sum is kept in
		/// the unit of the larger one. Example: an existing 500 g plus a new 2 kg: the new amount
		/// is larger, the factor from g to kg is 0.001, and the entry becomes 2 + 500 × 0.001 = 2.5
		/// kg.
		/// </summary>
		static void SumarFlujosElementales(uint idBase, List<DatasetCompuesto> dt, uint idFlujo, double valor, short unidad) {
			// Writes valor1 plus the existing amount rescaled into the new unit; the caller sets
			// the unit afterwards.
			void Normalizar(DatasetCompuesto aux, double factorActualizacion, ref double valor1, ref short unidad1) {
				aux.Cantidad = valor1 + aux.Cantidad * factorActualizacion;
			}

			DatasetCompuesto aux = dt.Find(x => x.IdCompuesto == idFlujo);
			if (aux == null) {
				dt.Add(new DatasetCompuesto { IdDataset = idBase, IdCompuesto = idFlujo, Cantidad = valor, IduCantidad = unidad });
				return;
			}

			double cantidadActual = GCUnidades.ConvertirSI(aux.IduCantidad, aux.Cantidad), cantidadNueva = GCUnidades.ConvertirSI(unidad, valor);
			if (cantidadNueva > cantidadActual) {
				double factorNuevoAUnidad = GCUnidades.ConvertirSI(aux.IduCantidad, 1d);
				factorNuevoAUnidad = GCUnidades.ConvertirSIaUnidad(unidad, factorNuevoAUnidad);
				try {
					Normalizar(aux, factorNuevoAUnidad, ref valor, ref unidad);
				} catch (System.OverflowException) {
					double auxV = valor;
					short auxI = unidad;
					GCUnidades.GetValorNormalizado(ref auxV, ref auxI);
					valor = auxV;
					unidad = auxI;

					factorNuevoAUnidad = GCUnidades.ConvertirSI(aux.IduCantidad, 1d);
					factorNuevoAUnidad = GCUnidades.ConvertirSIaUnidad(unidad, factorNuevoAUnidad);
					Normalizar(aux, factorNuevoAUnidad, ref valor, ref unidad);
				}
				aux.IduCantidad = unidad;
			} else {
				double factorNuevoAUnidad = GCUnidades.ConvertirSI(unidad, 1d);
				factorNuevoAUnidad = GCUnidades.ConvertirSIaUnidad(aux.IduCantidad, factorNuevoAUnidad);
				try {
					aux.Cantidad += valor * factorNuevoAUnidad;
				} catch (System.OverflowException) {
					double auxV = aux.Cantidad;
					short auxI = aux.IduCantidad;
					GCUnidades.GetValorNormalizado(ref auxV, ref auxI);
					aux.Cantidad = auxV;
					aux.IduCantidad = auxI;

					factorNuevoAUnidad = GCUnidades.ConvertirSI(unidad, 1d);
					factorNuevoAUnidad = GCUnidades.ConvertirSIaUnidad(aux.IduCantidad, factorNuevoAUnidad);
					aux.Cantidad += valor * factorNuevoAUnidad;
				}
			}
		}

		/// <summary>
		/// Fills only the given list: tablasBase stays null, so Calcular takes the CargarPrincipal
		/// path.
		/// </summary>
		public CBucles(DatasetsUsuario dsu, DatasetsUsuario ndsu, List<DataSetsBase.Fuentes_Comunes.UPR> listaCo, List<Elemental> listaEl, FuenteBase fBase) {
			this.dsu = dsu;
			this.ndsu = ndsu;
			this.listaCo = listaCo;
			this.fBase = fBase;
			tablasEl = new List<List<Elemental>>(1) { listaEl };
		}
		/// <summary>
		/// Keeps the caller's lists, so the tables and base ids that CargarTodos appends are
		/// visible to the caller.
		/// </summary>
		public CBucles(DatasetsUsuario dsu, DatasetsUsuario ndsu, List<DataSetsBase.Fuentes_Comunes.UPR> listaCo, ref List<List<Elemental>> tablasEl, ref List<uint> tablasBase, FuenteBase fBase) {
			this.dsu = dsu;
			this.ndsu = ndsu;
			this.listaCo = listaCo;
			this.fBase = fBase;
			this.tablasEl = tablasEl;
			this.tablasBase = tablasBase;
		}

		/// <summary>
		/// The stages run in a fixed order, and each later one relies on the earlier ones: grouped
		/// rows, normalized quantities, removed self-references and no inputs left outside the
		/// loop. Returns false as soon as a stage fails, before any output table is filled.
		/// </summary>
		public bool Calcular() {
			DSCalculosLCI dsCalculos = new DSCalculosLCI();
			// The base dataset must be Bases[0]: the pruning steps never remove index 0, and the
			// output stage treats it as the main result.
			dsCalculos.Bases.Add(new DSCalculosLCI.Base {
				Id = fBase.Id,
				IdUnidadCantidad = fBase.IdUnidadPara,
				IdUnidadCandidad2 = fBase.IdUnidadPara2,
				SoloElemental = true
			});
			// Ids start at 1 and only the rows copied here get one; rows added by GenerarArbol are
			// not given one.
			uint id = 1;
			foreach (DataSetsBase.Fuentes_Comunes.UPR upr in listaCo) {
				double cantidad = upr.Cantidad;
				// Inputs pointing at a dataset in the Almacen section enter with the opposite
				// sign.
				if (upr.IdDataset.HasValue) {
					if (dsu.Datasets[upr.IdDataset.Value].Seccion == GEnums.TipoSeccion.Almacen) {
						cantidad = -cantidad;
					}
				} else if (upr.IdSytaLia.HasValue) {
					if (GCFuentes.SytaLia.GetDS.Datasets[upr.IdSytaLia.Value].Seccion == GEnums.TipoSeccion.Almacen) {
						cantidad = -cantidad;
					}
				}
				dsCalculos.UPRs.Add(new DatasetUPR {
					Id = id++,
					IdPadre = upr.IdPadre,
					Tipo = upr.Tipo,
					IdCompuesto = upr.IdCompuesto,
					IdEcoinvent = upr.IdEcoinvent,
					IdFantasma = upr.IdFantasma,
					IdDataset = upr.IdDataset,
					IdSytaLia = upr.IdSytaLia,
					Cantidad = cantidad,
					IduCantidad = upr.IduCantidad,
					IduCantidad2 = upr.IduCantidad2
				});
			}
			Arbol.BuscarNodosMatriz(dsu, ndsu, dsCalculos, fBase.Id);
			AgruparUPR(dsCalculos);
			// Each row is normalized once before the self-loop step reads its quantities.
			foreach (DatasetUPR aux in dsCalculos.UPRs) {

				double Cantidad = aux.Cantidad;
				short IduCantidad = aux.IduCantidad;
				GCUnidades.GetValorNormalizado(ref Cantidad, ref IduCantidad);
				aux.Cantidad = Cantidad;
				aux.IduCantidad = IduCantidad;
			}
			if (!QuitarBuclesAutoinclusivos(dsu, dsCalculos)) {
				return false;
			}
			if (!SinBucles.Procesar(dsu, ndsu, dsCalculos)) {
				return false;
			}
			if (!ConBucles.Procesar(dsCalculos)) {
				return false;
			}
			if (tablasBase == null) {
				CargarPrincipal(dsCalculos);
			} else {
				CargarTodos(dsCalculos);
			}
			return true;
		}
		/// <summary>
		/// Writes only the base dataset's compounds into the first table. After that, tablasEl
		/// itself is emptied; with the first constructor the filled inner list is the one the
		/// caller passed, so it keeps its rows.
		/// </summary>
		void CargarPrincipal(DSCalculosLCI dsCalculos) {
			while (dsCalculos.Bases.Count > 1) {
				dsCalculos.Bases.RemoveAt(1);
			}
			foreach (DatasetCompuesto dc in dsCalculos.Compuestos.Where(x => x.IdDataset == fBase.Id)) {
				CargarFilaListaElementales(tablasEl[0],
										   dc.IdCompuesto,
										   dc.Cantidad,
										   dc.IduCantidad);
			}
			tablasEl.Clear();
		}
		/// <summary>
		/// Consumes dsCalculos.Bases in order and adds one table per base. Bases[0] is the base
		/// dataset, so its table comes first, and each other base adds its id to tablasBase in step
		/// with its table.
		/// </summary>
		void CargarTodos(DSCalculosLCI dsCalculos) {
			while (dsCalculos.Bases.Count > 0) {
				DSCalculosLCI.Base par = dsCalculos.Bases[0];
				List<Elemental> edt = new List<Elemental>();
				tablasEl.Add(edt);
				if (par.Id != fBase.Id) {
					tablasBase.Add(par.Id);
				}

				foreach (DatasetCompuesto auxComp in dsCalculos.Compuestos) {
					if (auxComp.IdDataset == par.Id) {
						CargarFilaListaElementales(edt,
												   auxComp.IdCompuesto,
												   auxComp.Cantidad,
												   auxComp.IduCantidad);
					}
				}
				dsCalculos.Bases.Remove(par);
			}
		}
		/// <summary>
		/// Skips compounds without an entry in GCFactores.Tabla, stores the quantity converted to
		/// SI together with the matching SI unit id, and sets Anual when the compound has a second
		/// unit.
		/// </summary>
		static void CargarFilaListaElementales(List<Elemental> edt, uint id, double cantidad, short idu_cantidad
			) {
			FlujosElementalesDS.Compuesto resultado = GCFactores.Tabla[id];
			if (resultado == null) {
				return;
			}
			Elemental elemental = new Elemental {
				Id = id,
				Nombre = resultado.Nombre,
				CAS = resultado.CAS,
				Categoria1 = resultado.Categoria1,
				Categoria2 = resultado.Categoria2,
				Categoria3 = resultado.Categoria3,
				Pais = resultado.Pais,
				Io = resultado.Io,
				Cantidad = GCUnidades.ConvertirSI(idu_cantidad, cantidad),
				IdUCantidad = GCUnidades.GetIdUnidadSI(idu_cantidad),
				Anual = resultado.IdUnidad2 != null,
			};
			edt.Add(elemental);
		}
		/// <summary>
		/// Sets compuestos to the compounds of the dataset an input points to. A user dataset is
		/// read from ndsu when its id matches ndsu's first dataset and from dsu otherwise; types
		/// without a case get an empty list. Returns false only when Ecoinvent compounds cannot be
		/// fetched.
		/// </summary>
		internal static bool CogerCompuestos(DatasetsUsuario dsu, DatasetsUsuario ndsu, DatasetUPR ur, ref List<DatasetCompuesto> compuestos) {
			switch (ur.Tipo) {
			case GEnums.TipoFlujo.SytaLia: {
				compuestos =
					GCFuentes.SytaLia.GetDS.Compuestos.Where(x => x.IdDataset == ur.IdSytaLia.Value).ToList();
				break;
			}
			case GEnums.TipoFlujo.EcoInvent: {
				List<Compuesto> resultado = new List<Compuesto>();
				if (!GCFuentes.Ecoinvent.Flujos.GetCompuestos(ur.IdEcoinvent.Value, ref resultado)) {
					return false;
				}
				compuestos = resultado.Select(x => new DatasetCompuesto {
					IdCompuesto = x.IdCompuesto,
					Cantidad = (double)x.Cantidad,
					IduCantidad = x.IdU_Cantidad
				}).ToList();
				break;
			}
			case GEnums.TipoFlujo.DatasetUsuario: {
				compuestos = ur.IdDataset == ndsu.Datasets.First().Value.Id
					? ndsu.Flujos.Compuestos.Where(x => x.IdDataset == ur.IdDataset).ToList()
					: dsu.Flujos.Compuestos.Where(x => x.IdDataset == ur.IdDataset).ToList(); break;
			}
			default: { compuestos = new(); break; }
			}
			return true;
		}

		static class Arbol {
			/// <summary>
			/// The order matters: pruning reads the SoloElemental flags and rows that GenerarArbol
			/// sets up, and the last step keeps only bases from which the root can be reached
			/// again.
			/// </summary>
			public static void BuscarNodosMatriz(DatasetsUsuario dsu, DatasetsUsuario ndsu, DSCalculosLCI dsCalculos, uint idBase) {
				GenerarArbol(dsu, ndsu, dsCalculos, idBase);
				QuitarNodosSinBuclesPosibles(dsCalculos);
				BuscarNodosEnBucles(dsCalculos);
			}
			/// <summary>
			/// Depth-first walk that uses the linked list as a stack, starting at Bases[0]. The
			/// root's inputs are already in dsCalculos.UPRs; for each other base, its stored inputs
			/// are copied in as one contiguous block. A user dataset met for the first time becomes
			/// a new base with its reference units and SoloElemental true, and a base that
			/// references another user dataset is marked SoloElemental false.
			/// </summary>
			static void GenerarArbol(DatasetsUsuario dsu, DatasetsUsuario ndsu, DSCalculosLCI dsCalculos, uint idBase) {
				LinkedList<DSCalculosLCI.Base> lista = new();
				lista.AddLast(dsCalculos.Bases[0]);

				while (lista.Count > 0) {
					DSCalculosLCI.Base idExplorado = lista.Last.Value;
					lista.RemoveLast();
					if (idExplorado.Id == idBase) {
						foreach (DatasetUPR upr in dsCalculos.UPRs) {
							if (upr.Tipo == GEnums.TipoFlujo.DatasetUsuario) {
								if (upr.IdDataset != idBase) {
									short? idu_para2 = null;
									short unidad = CBucles.GetUnidad(dsu, upr, ref idu_para2);
									if (!dsCalculos.Bases.Any(x => x.Id == upr.IdDataset.Value)) {
										dsCalculos.Bases.Add(new DSCalculosLCI.Base {
											Id = upr.IdDataset.Value,
											IdUnidadCantidad = unidad,
											IdUnidadCandidad2 = idu_para2,
											SoloElemental = true
										});
										// The guard skips a base that already exists, so it is
										// neither added nor explored again.
										lista.AddLast(dsCalculos.Bases[dsCalculos.Bases.Count - 1]);
									}
									idExplorado.SoloElemental = false;
								}
							}
						}
					} else {
						IEnumerable<DatasetUPR> iuprDataset;
						// For ndsu's first dataset all of ndsu's rows are taken, without filtering
						// by parent.
						if (idExplorado.Id != ndsu.Datasets.First().Value.Id) {
							iuprDataset = dsu.Flujos.UPRs.Where(x => x.IdPadre == idExplorado.Id);
						} else {
							iuprDataset = ndsu.Flujos.UPRs;
						}

						foreach (DatasetUPR upr in iuprDataset) {
							if (upr.Tipo == GEnums.TipoFlujo.DatasetUsuario) {
								if (upr.IdDataset != idExplorado.Id) {
									short? idu_para2 = null;
									short unidad = CBucles.GetUnidad(dsu, upr, ref idu_para2);

									if (!dsCalculos.Bases.Any(x => x.Id == upr.IdDataset.Value)) {
										dsCalculos.Bases.Add(new DSCalculosLCI.Base {
											Id = upr.IdDataset.Value,
											IdUnidadCantidad = unidad,
											IdUnidadCandidad2 = idu_para2,
											SoloElemental = true
										});
										lista.AddLast(dsCalculos.Bases[dsCalculos.Bases.Count - 1]);
									}
									idExplorado.SoloElemental = false;
								}
							}
							// Every row of the explored base is copied with its stored quantity,
							// not just its user-dataset references.
							dsCalculos.UPRs.Add(new DatasetUPR {
								IdPadre = upr.IdPadre,
								Tipo = upr.Tipo,
								IdDataset = upr.IdDataset,
								IdCompuesto = upr.IdCompuesto,
								IdEcoinvent = upr.IdEcoinvent,
								IdFantasma = upr.IdFantasma,
								IdSytaLia = upr.IdSytaLia,
								Cantidad = upr.Cantidad,
								IduCantidad = upr.IduCantidad,
								IduCantidad2 = upr.IduCantidad2,
							});
						}
					}
				}
			}
			/// <summary>
			/// Repeatedly removes non-root bases flagged SoloElemental together with their rows,
			/// then recomputes the flag for the rest: a base is flagged when each user dataset it
			/// references was removed in that round. Stops after a round removes nothing. Example:
			/// for A → B → C with C only elemental, round one removes C and flags B, round two
			/// removes B, and round three ends the loop; the root A is never removed.
			/// </summary>
			static void QuitarNodosSinBuclesPosibles(DSCalculosLCI dsCalculos) {
				while (true) {
					List<DSCalculosLCI.Base> editados = new();
					//las bases que no sean la principal 
					for (int i = dsCalculos.Bases.Count - 1; i > 0;) {
						DSCalculosLCI.Base par = dsCalculos.Bases[i--];
						//si el nodo es solo elemental, coge el antiguo y lo dejamos como base
						//eliminamos todos los proceso restantes
						if (par.SoloElemental) {
							// Only the id is kept, for the membership test below.
							DSCalculosLCI.Base Clon = new DSCalculosLCI.Base {
								Id = par.Id
							};
							editados.Add(Clon);
							for (int j = dsCalculos.UPRs.Count - 1; j >= 0; j--) {
								if (dsCalculos.UPRs[j].IdPadre == par.Id) {
									dsCalculos.UPRs.RemoveAt(j);
								}
							}
							dsCalculos.Bases.Remove(par);
						}
					}
					//si no hay candidatos, nos vamos
					if (editados.Count == 0) {
						break;
					}
					//suponemos que es solo flujo elemental
					DSCalculosLCI.Base comparador = null;
					// The parent's base is looked up again only when the parent changes, which
					// relies on rows being grouped by parent; its flag is reset to true before its
					// rows are checked.
					foreach (DatasetUPR upr in dsCalculos.UPRs) {
						bool buscar = false;
						if (comparador == null) {
							buscar = true;
						} else if (upr.IdPadre != comparador.Id) {
							buscar = true;
						}
						if (buscar) {
							foreach (DSCalculosLCI.Base aux in dsCalculos.Bases) {
								if (upr.IdPadre == aux.Id) {
									comparador = aux;
									comparador.SoloElemental = true;
									break;
								}
							}
						}

						if (upr.Tipo == GEnums.TipoFlujo.DatasetUsuario && comparador.SoloElemental) {
							//miramos si es de los que nos interesan
							if (!editados.Any(x => upr.IdDataset == x.Id)) {
								comparador.SoloElemental = false;
							}
						}
					}
				}
			}
			///<summary>Este proceso elimina las bases donde no hay bucles posibles</summary>
			static void BuscarNodosEnBucles(DSCalculosLCI dsCalculos) {
				// editados grows while it is scanned: starting from the root, each pass adds any
				// base that references a base already in the list, so it ends with all bases from
				// which the root can be reached.
				List<DSCalculosLCI.Base> editados = new()
				{
					dsCalculos.Bases[0]
				};
				//buscamos todas las relaciones que no son propias
				//en los nodos añadidos
				for (int j = 0; j < editados.Count; j++) {
					foreach (DatasetUPR upr in dsCalculos.UPRs) {
						if (upr.IdPadre != editados[j].Id) {
							if (upr.Tipo == GEnums.TipoFlujo.DatasetUsuario) {
								if (upr.IdDataset == editados[j].Id) {
									if (!editados.Any(x => x.Id == upr.IdPadre)) {
										editados.Add(dsCalculos.Bases.Find(x => x.Id == upr.IdPadre));
									}
								}
							}
						}
					}
				}
				// Bases outside that set, other than the root, are removed with their rows;
				// references to them stay as ordinary inputs that SinBucles resolves through their
				// stored compounds.
				for (int i = dsCalculos.Bases.Count - 1; i > 0; i--) {
					bool eliminar = true;
					foreach (DSCalculosLCI.Base aux in editados) {
						if (aux == dsCalculos.Bases[i]) {
							eliminar = false;
							break;
						}
					}
					if (eliminar) {
						for (int i1 = dsCalculos.UPRs.Count - 1; i1 >= 0; i1--) {
							if (dsCalculos.UPRs[i1].IdPadre == dsCalculos.Bases[i].Id) {
								dsCalculos.UPRs.RemoveAt(i1);
							}
						}
						dsCalculos.Bases.RemoveAt(i);
					}
				}
			}
		}
		static class ConBucles {
			/// <summary>
			/// Column k of matriz belongs to the k-th base and holds 1 on the diagonal and minus
			/// the amount of each other base it consumes, in that base's reference unit. The
			/// inverse gives, per unit of base j, the total amount of each base i involved, which
			/// weights base i's own compounds. Example: A uses 0.5 of B and B uses 0.2 of A; the
			/// determinant is 0.9, and one unit of A needs 1/0.9 ≈ 1.11 of A and 0.5/0.9 ≈ 0.56 of
			/// B.
			/// </summary>
			public static bool Procesar(DSCalculosLCI dsCalculos) {
				List<DSCalculosLCI.Base> lpar = new();
				foreach (DSCalculosLCI.Base par in dsCalculos.Bases) {
					lpar.Add(par);
				}
				double[,] matriz = new double[lpar.Count, lpar.Count];
				int i0 = 0;
				foreach (DSCalculosLCI.Base bi in lpar) {
					matriz[i0, i0] = 1d;
					for (int i = dsCalculos.UPRs.Count - 1; i >= 0;) {
						DatasetUPR ur = dsCalculos.UPRs[i--];
						if (ur.IdPadre == bi.Id) {
							// After SinBucles only rows pointing at a remaining base are left, so
							// red is found for each of them.
							DSCalculosLCI.Base red = dsCalculos.Bases.Find(x => ur.IdDataset is not null ? x.Id == ur.IdDataset : false);

							double fq = GCUnidades.ConvertirSI(ur.IduCantidad, 1d);
							double fq2 = !ur.IduCantidad2.HasValue ? 1d : GCUnidades.ConvertirSI(ur.IduCantidad2.Value, 1d);
							fq = GCUnidades.ConvertirSIaUnidad(red.IdUnidadCantidad, fq);
							fq2 = !red.IdUnidadCandidad2.HasValue ? 1d : GCUnidades.ConvertirSIaUnidad(red.IdUnidadCandidad2.Value, fq2);
							// The row is rewritten in red's units only when the conversion factor
							// differs from 1.
							if (fq / fq2 != 1d) {
								//en caso de que no lo sea, actualizamos el UPR
								ur.Cantidad = ur.Cantidad * fq / fq2;
								ur.IduCantidad = red.IdUnidadCantidad;
								if (ur.IduCantidad2.HasValue) {
									ur.IduCantidad2 = red.IdUnidadCandidad2.Value;
								}
							}

							//UPR deja de existir
							matriz[lpar.IndexOf(red), i0] = -ur.Cantidad;
							dsCalculos.UPRs.Remove(ur);
						}
					}
					i0++;
				}
				double[,] matriz1 = matriz.Inverse();

				List<DatasetCompuesto> result = new();
				for (int j = 0; j < lpar.Count; j++) {
					List<DatasetCompuesto> nuevos = new();
					foreach (DatasetCompuesto dc in dsCalculos.Compuestos) {
						// Compuestos holds each base's direct flows at this point; i is -1 when
						// the compound's dataset is not a base, and such compounds are skipped.
						int i = lpar.IndexOf(dsCalculos.Bases.Find(x => x.Id == dc.IdDataset));
						if (i != -1) {
							double fq = matriz1[i, j] * dc.Cantidad;
							CBucles.SumarFlujosElementales(lpar[j].Id, nuevos, dc.IdCompuesto, fq, dc.IduCantidad);
						}
					}
					foreach (DatasetCompuesto d in nuevos) {
						result.Add(new DatasetCompuesto { IdDataset = d.IdDataset, IdCompuesto = d.IdCompuesto, Cantidad = d.Cantidad, IduCantidad = d.IduCantidad });
					}
					lpar[j].SoloElemental = true;
				}
				foreach (DatasetCompuesto auxtem in result) {
					double Cantidad = auxtem.Cantidad;
					short IduCantidad = auxtem.IduCantidad;
					GCUnidades.GetValorNormalizado(ref Cantidad, ref IduCantidad);
					auxtem.Cantidad = Cantidad;
					auxtem.IduCantidad = IduCantidad;
				}
				// The direct compounds are replaced by the totals, each attached to the base in
				// lpar[j].
				dsCalculos.Compuestos.Clear();
				foreach (DatasetCompuesto dc in result) {
					dsCalculos.Compuestos.Add(dc);
				}
				result = null;
				return true;
			}

		}
		internal static class SinBucles {
			/// <summary>
			/// Walks the rows backwards and collects those that do not point at a remaining base.
			/// When the parent changes, the collection of the previous parent goes to
			/// AgregarCompuestos before the current row is added. The rows AgregarCompuestos
			/// removes all lie after index i, so the backward index stays valid. Rows that
			/// reference a base are left for ConBucles.
			/// </summary>
			public static bool Procesar(DatasetsUsuario dsu, DatasetsUsuario ndsu, DSCalculosLCI dsCalculos) {
				//dividimos en grupos, ya que necesitamos agregar los flujos en orden
				//por bases
				List<DatasetUPR> auxUPR = new();
				DSCalculosLCI.Base bp = null;
				for (int i = dsCalculos.UPRs.Count - 1; i >= 0;) {
					DatasetUPR ur = dsCalculos.UPRs[i--];
					if (bp == null || (bp != null && ur.IdPadre != bp.Id)) {
						bp = dsCalculos.Bases.Find(x => x.Id == ur.IdPadre);
						if (!AgregarFlujos(dsu, ndsu, dsCalculos, auxUPR)) {
							return false;
						}
					}
					if (ur.Tipo != GEnums.TipoFlujo.DatasetUsuario) {
						auxUPR.Add(ur);
					} else {
						bool enBucle = false;
						foreach (DSCalculosLCI.Base auxi in dsCalculos.Bases) {
							if (ur.IdDataset == auxi.Id) {
								enBucle = true;
								break;
							}
						}
						if (!enBucle) {
							auxUPR.Add(ur);
						}
					}
				}
				// Flushes the group of the last parent visited.
				return AgregarFlujos(dsu, ndsu, dsCalculos, auxUPR);
			}
			/// <summary>
			/// Clears calculos on both outcomes so the next group starts empty; an empty group does
			/// nothing.
			/// </summary>
			static bool AgregarFlujos(DatasetsUsuario dsu, DatasetsUsuario ndsu, DSCalculosLCI dsCalculos, List<DatasetUPR> calculos) {
				if (calculos.Count != 0) {
					if (!AgregarCompuestos(dsu, ndsu, dsCalculos, calculos)) {
						calculos.Clear();
						return false;
					}
					calculos.Clear();
				}
				return true;
			}
		}
	}
}
