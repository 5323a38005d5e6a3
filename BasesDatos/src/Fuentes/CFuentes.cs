/*
 * Keeps an in-memory cache of a user's datasets and categories in step with the store behind
 * CBaseDatos, which is either an online service or a local SQLite database reached through EF
 * Core. Most operations take the database lock with WaitLock and write online through Get, Post or
 * Put, or locally inside a context. They then release the lock and, after success, copy the change
 * into the cached DatasetsUsuario and the CFactores and CFlujos caches. IniciarCache(ref) has to
 * run first, because it binds the cache object the other methods read and hands it to the factor,
 * flow and external-database helpers. Exceptions are passed to CSQLite.ExMsj and reported as false
 * or Error.
 */
using DataSetsBase;
using DataSetsBase.Fuentes;
using DataSetsBase.Fuentes_Comunes;
using GEnums;
using Globales;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
namespace BasesDatos.Fuentes {
	internal partial class CFuentes {
		/// <summary>
		/// bd supplies the lock, the online client and the SQLite context; dsf is the cache bound
		/// by IniciarCache(ref) and is null before that call.
		/// </summary>
		readonly CBaseDatos bd; DatasetsUsuario dsf;
		public CFactores Factores { get; private set; }
		public CFlujos Flujos { get; private set; }
		public global::BasesDatos.Fuentes._Ecoinvent.CEcoinvent Ecoinvent { get; private set; }
		internal CFuentes(CBaseDatos bd) {
			this.bd = bd;
			Factores = new CFactores(bd);
			Flujos = new CFlujos(bd);
			Ecoinvent = new global::BasesDatos.Fuentes._Ecoinvent.CEcoinvent(bd);
		}
		/// <summary>
		/// The caller's cache is handed to each helper before loading, so they all share the same
		/// object the loader then fills.
		/// </summary>
		public bool IniciarCache(ref DatasetsUsuario dsf) {
			this.dsf = dsf;
			Factores.SetDatasetFuente(dsf);
			Flujos.SetDatasetFuente(dsf);
			Globales.CSBaseDatos.GCBaseDatos.BDExternas.SetDatasetFuente(dsf);
			return IniciarCache();
		}
		/// <summary>
		/// Loads datasets with their vehicle data and category links, plus all categories. If the
		/// online Get returns false, control falls to the final release and the result is false.
		/// </summary>
		bool IniciarCache() {
			bd.WaitLock();
			try {
				if (bd.EsOnline()) {
					if (bd.Online.Get("CFuentesIniciarCache", out DatasetsUsuario dsOnline)) {
						bd.ReleaseLock();
						dsf.Datasets.Set(dsOnline.Datasets); dsf.Categorias.Set(dsOnline.Categorias);
						return true;
					}
				} else
					using (var c = bd.Sqlite.GetContext()) {
						// AsNoTracking keeps the cached entities detached from this short-lived
						// context; both dictionaries are built while the lock is held and are
						// copied into the cache after it is released.
						var dse = c.Datasets.Include(v => v.Vehiculo_FK).Include(c => c.DatasetCategorias_FK).AsNoTracking().ToDictionary(x => x.Id, x => x);
						var cats = c.DatasetsCategorias.AsNoTracking().ToDictionary<Categoria, ushort, Categoria>(x => x.Id, x => x);
						bd.ReleaseLock();
						dsf.Datasets.Set(dse);
						dsf.Categorias.Set(cats);
						return true;
					}
			} catch (Exception ex) {
				CSQLite.ExMsj(ex, bd);
				return false;
			}
			bd.ReleaseLock();
			return false;
		}
		/// <summary>
		/// Applies a change set. Ids listed in OnlineCambios.Datasets but absent from
		/// nuevos.Datasets count as deletions. They are removed from the dataset, factor and flow
		/// caches and from the change list, so the second loop sees only additions and
		/// modifications.
		/// </summary>
		void RefrescarCache(DatasetsUsuario nuevos) {
			if (nuevos.OnlineCambios.Categorias) {
				dsf.Categorias.Set(nuevos.Categorias);
			}
			//Borrados
			for (var c = nuevos.OnlineCambios.Datasets.Count - 1; c >= 0; c--) {
				var id = nuevos.OnlineCambios.Datasets[c];
				if (!nuevos.Datasets.ExisteId(id)) {
					dsf.Datasets.Borrar(id);
					Factores.BorrarCache([id]);
					Flujos.BorrarCache([id]);
					nuevos.OnlineCambios.Datasets.RemoveAt(c);
				}
			}
			//Añadidos o modificados
			foreach (var id in nuevos.OnlineCambios.Datasets) {
				// An id not yet cached is new and also gets a factor entry; a known id has its
				// cached object replaced by the incoming one.
				if (!dsf.Datasets.ExisteId(id)) {//Añadido
					dsf.Datasets.Añadir(id, nuevos.Datasets[id]);
					Factores.Crear(id, null);
				} else {//Modificado
					dsf.Datasets[id].DatasetCategorias_FK = [];
					dsf.Datasets[id].Vehiculo_FK = null;
					dsf.Datasets[id] = nuevos.Datasets[id];
				}
			}
			// Flows and factors from the same change set are saved only after the dataset table is
			// current.
			Flujos.Guardar(nuevos);
			Factores.Guardar(nuevos);
		}
		/// <summary>
		/// Returns OkSinCambios when the online change set is empty in all four parts, or when
		/// offline, where dsBD stays null and the cache is untouched. Returns OkConCambios after
		/// applying a non-empty change set.
		/// </summary>
		public ResultadoBDOnline LeerDatasetsUsuario() {
			DatasetsUsuario? dsBD = null;
			bd.WaitLock();
			try {
				if (bd.EsOnline() && bd.Online.Get("CFuentesLeerDatasetsUsuario", out dsBD) && dsBD != null && !dsBD.OnlineCambios.Categorias && dsBD.OnlineCambios.Datasets.Count == 0
						&& dsBD.OnlineCambios.CompuestosYFactores.Count == 0 && dsBD.OnlineCambios.UPRs.Count == 0) {
					bd.ReleaseLock();
					return ResultadoBDOnline.OkSinCambios;
				}
			} catch (Exception ex) {
				CSQLite.ExMsj(ex, bd);
				return ResultadoBDOnline.Error;
			}
			bd.ReleaseLock();
			if (dsBD != null) {
				RefrescarCache(dsBD);
				return ResultadoBDOnline.OkConCambios;
			} else
				return ResultadoBDOnline.OkSinCambios;
		}
		/// <summary>
		/// LeerDatasetsUsuario is called beforehand only when offline, and creation stops if it
		/// reports Error.
		/// </summary>
		public bool Crear1(TipoSeccion tabla, TipoFuente tipo, string nombre, out Dataset dsNuevo) {
			dsNuevo = null;
			if (!bd.EsOnline() && LeerDatasetsUsuario() == ResultadoBDOnline.Error)
				return false;
			bool ok = false;
			bd.WaitLock();
			try {
				if (bd.EsOnline()) {
					if (bd.Online.Post("CFuentesCrear1", out Dataset ds, tabla, tipo, nombre)) {
						dsNuevo = ds;
						ok = true;
					}
				} else
					using (var c = bd.Sqlite.GetContext()) {
						// The local id is the smallest positive id absent from the cache; cached
						// ids 1, 2 and 4 give 3.
						uint id = 1;
						while (id <= uint.MaxValue && dsf.Datasets.ExisteId(id))
							id++;
						// A dataset in the Vehiculo section gets vehicle data with the same id;
						// other sections get none.
						dsNuevo = new Dataset() {
							Id = id, Seccion = tabla, Tipo = tipo, Nombre = nombre, IdUnidadPara = -3,
							DatasetCategorias_FK = [],
							Vehiculo_FK = tabla == TipoSeccion.Vehiculo ? new DatasetVehiculo() { Id = id } : null,
						};
						c.Datasets.Add(dsNuevo);
						Factores.Crear(id, c);
						c.SaveChanges();
						ok = true;
					}
			} catch (Exception ex) {
				CSQLite.ExMsj(ex, bd);
				return false;
			}
			bd.ReleaseLock();
			if (ok) {
				// The new dataset and its factor entry reach the cache only after the store
				// accepted it.
				dsf.Datasets.Añadir(dsNuevo.Id, dsNuevo);
				Factores.Crear(dsNuevo.Id, null);
			}
			return ok;
		}
		/// <summary>
		/// Offline, the datasets are deleted inside one transaction. Any category no longer linked
		/// to a remaining dataset is then deleted too.
		/// </summary>
		public bool Borrar(List<uint> ids) {
			if (!bd.EsOnline() && LeerDatasetsUsuario() == ResultadoBDOnline.Error)
				return false;
			bool ok = false;
			bd.WaitLock();
			try {
				if (bd.EsOnline()) {
					if (bd.Online.Put("CFuentesBorrar", ids))
						ok = true;
				} else {
					using (var c = bd.Sqlite.GetContext()) {
						c.Database.BeginTransaction();
						_ = c.Datasets.Where(x => ids.Contains(x.Id)).ExecuteDelete();
						// Distinct category ids still referenced by some dataset link after the
						// deletion.
						var cats = c.DatasetsDSsCategorias.AsNoTracking().GroupBy(x => x.IdCategoria).Select(x => x.Key).ToList();
						_ = c.DatasetsCategorias.Where(x => !cats.Contains(x.Id)).ExecuteDelete();
						c.Database.CommitTransaction();
						ok = true;
					}
				}
			} catch (Exception ex) {
				// When ExMsj returns true, BuscarErrorFK reports what still uses the first id in
				// the list.
				if (CSQLite.ExMsj(ref ex, bd, true)) {
					BuscarErrorFK(ids[0], ex, Traductor.ResC.Cadena("in use. You cannot delete it."));
				}
				return false;
			}
			bd.ReleaseLock();
			if (ok) {
				foreach (var id in ids) {
					// The navigation data is detached from each cached dataset before it is
					// removed.
					dsf.Datasets[id].DatasetCategorias_FK = null; dsf.Datasets[id].Vehiculo_FK = null;
					dsf.Datasets.Borrar(id);
				}
				// Rebuilds the set of category ids used by the remaining cached datasets, so the
				// cache drops the same orphan categories the database did.
				var cats = new List<ushort>();
				foreach (var cat in dsf.Datasets.Select(x => x.Value.DatasetCategorias_FK))
					foreach (var x in cat)
						if (!cats.Contains(x.IdCategoria))
							cats.Add(x.IdCategoria);
				// ToList snapshots the keys so that Borrar does not change the collection being
				// enumerated.
				foreach (var cat in dsf.Categorias.Where(x => !cats.Contains(x.Key)).Select(x => x.Key).ToList())
					dsf.Categorias.Borrar(cat);
				Factores.BorrarCache(ids);
				Flujos.BorrarCache(ids);
			}
			return ok;
		}
		/// <summary>
		/// Builds a warning that names the dataset and the first dependent found, checked in this
		/// order: a UPR under another parent, a vehicle using it as fuel, then a flow link shown
		/// with its LCA environment and element. With no dependent found, only the dataset name and
		/// message appear. The lock is released before the message box opens; if the lookup throws,
		/// the original exception is reported instead.
		/// </summary>
		void BuscarErrorFK(uint id, Exception ex, string msjError) {
			try {
				DatasetUPR? upr;
				using (var c = bd.Sqlite.GetContext()) {
					string s = $"Dataset \"{c.Datasets.AsNoTracking().First(x => x.Id == id).Nombre}\" {msjError}\n\n";
					// IdPadre != id leaves out the dataset's own UPR rows.
					upr = c.DatasetsUPRs.AsNoTracking().FirstOrDefault(x => x.IdPadre != id && x.IdDataset == id);
					if (upr != null)
						s += "[UPR] " + c.Datasets.AsNoTracking().First(x => x.Id == upr.IdPadre).Nombre;
					else {
						var dsVeh = c.Datasets.AsNoTracking().FirstOrDefault(x => x.Vehiculo_FK != null && x.Vehiculo_FK.IdCombustible == id);
						if (dsVeh != null) {
							s += "[Dataset] " + dsVeh.Nombre;
						} else {
							var fds = c.FlujosDatasets.AsNoTracking().FirstOrDefault(x => x.IdDataset == id);
							if (fds != null) {
								s += $"[{Traductor.ResC.Cadena("LCA")}] {c.Entornos.AsNoTracking().First(x => x.Id == fds.IdEntorno).Nombre}\n - ";
								s += $"[{Traductor.ResC.CadenaV("sf271")}] {c.Elementos.AsNoTracking().First(x => x.Id == fds.IdElemento).Nombre}";
							}
						}
					}
					bd.ReleaseLock();
					GMsj.MsgBox.Ver(s, "Air.e", MessageBoxButton.OK, MessageBoxImage.Warning);
				}
			} catch {
				CSQLite.ExMsj(ex, bd);
				return;
			}
		}
		/// <summary>
		/// The incoming objects already carry their ids. Categories, datasets, compounds, UPRs and
		/// factors are inserted with one SaveChanges, then added to the cache.
		/// </summary>
		public bool Duplicar(DatasetsUsuario nuevos) {
			bool ok = false;
			bd.WaitLock();
			try {
				if (bd.EsOnline()) {
					if (bd.Online.Put("CFuentesDuplicar", nuevos))
						ok = true;
				} else
					using (var c = bd.Sqlite.GetContext()) {
						c.DatasetsCategorias.AddRange(nuevos.Categorias.Select(x => x.Value));
						c.Datasets.AddRange(nuevos.Datasets.Select(x => x.Value));
						c.DatasetsCompuestos.AddRange(nuevos.Flujos.Compuestos);
						c.DatasetsUPRs.AddRange(nuevos.Flujos.UPRs);
						CFactores.Duplicar(nuevos, c);
						c.SaveChanges();
						ok = true;
					}
			} catch (Exception ex) {
				CSQLite.ExMsj(ex, bd);
				return false;
			}
			bd.ReleaseLock();
			if (ok) {
				dsf.Flujos.Compuestos.AddRange(nuevos.Flujos.Compuestos); dsf.Flujos.UPRs.AddRange(nuevos.Flujos.UPRs);
				// CML2001_nobase, which shares the CML table, is skipped when copying method tables into the cache.
				for (Metodos m = 0; m < Metodos.MAXV; m++)
					if (m != Metodos.CML2001_nobase)
						foreach (var x in nuevos.GetMetodo(m))
							dsf.GetMetodo(m).Add(x.Key, x.Value);
				// Categories are cached before the datasets that link to them.
				foreach (var x in nuevos.Categorias.Select(x => x.Value))
					dsf.Categorias.Añadir(x.Id, x);
				foreach (var x in nuevos.Datasets.Select(x => x.Value))
					dsf.Datasets.Añadir(x.Id, x);
			}
			return ok;
		}
		/// <summary>
		/// Offline, flows and factors are written through the same context inside one transaction.
		/// The overloads without a context then update the caches.
		/// </summary>
		public bool GuardarComposicion(DatasetsUsuario datosNuevos) {
			bool ok = false; bd.WaitLock();
			try {
				if (bd.EsOnline()) {
					if (bd.Online.Put("CFuentesGuardarComposicion", datosNuevos))
						ok = true;
				} else
					using (var c = bd.Sqlite.GetContext()) {
						c.Database.BeginTransaction();
						Flujos.Guardar(datosNuevos, c);
						Factores.Guardar(datosNuevos, c);
						c.SaveChanges();
						c.Database.CommitTransaction();
						ok = true;
					}
			} catch (Exception ex) {
				CSQLite.ExMsj(ex, bd);
				return false;
			}
			bd.ReleaseLock();
			if (ok) {
				Flujos.Guardar(datosNuevos);
				Factores.Guardar(datosNuevos);
			}
			return ok;
		}
		/// <summary>
		/// Updates a dataset's fields and its category list, which is given as names. Names with no
		/// match become new categories, and categories left without datasets are deleted.
		/// catsNuevas and catsBorradas are collected during the write and applied to the cache
		/// afterwards.
		/// </summary>
		public bool Guardar(Dataset datosNuevos, List<string> categorias) {
			bool ok = false;
			var catsNuevas = new List<Categoria>();
			var catsBorradas = new List<ushort>();
			bd.WaitLock();
			try {
				if (bd.EsOnline()) {
					if (bd.Online.Post("CFuentesGuardar", out BasesDatos.ModelosFuentes.Guardar retorno, datosNuevos, categorias)) {
						// In the server reply, entries with a null Nombre are deleted category ids
						// and the rest are new categories.
						foreach (var x in retorno.CatsNuevasYBorradas) {
							if (x.Nombre == null)
								catsBorradas.Add(x.Id);
							else {
								catsNuevas.Add(x);
								datosNuevos.DatasetCategorias_FK ??= [];
								datosNuevos.DatasetCategorias_FK.Add(new DatasetCategoria() { IdDataset = datosNuevos.Id, IdCategoria = x.Id });
							}
						}
						foreach (var scat in categorias) {
							var cat = dsf.Categorias.Select(x => x.Value).FirstOrDefault(x => x.Nombre.EsIgual(scat))?.Id;
							if (cat != null
								) {
								datosNuevos.DatasetCategorias_FK ??= [];
								datosNuevos.DatasetCategorias_FK.Add(new DatasetCategoria() { IdDataset = datosNuevos.Id, IdCategoria = cat.Value });
							}
						}
						datosNuevos = retorno.DatosNuevos;
						ok = true;
					}
				} else
					using (var c = bd.Sqlite.GetContext()) {
						c.Database.BeginTransaction();
						var antiguo = c.Datasets.Include(c => c.DatasetCategorias_FK).Include(v => v.Vehiculo_FK).First(x => x.Id == datosNuevos.Id);
						bool cambiaTipoUnidad = false; bool enUso = false;
						// A missing IdUnidadPara2 becomes -5 on both sides, so two missing second
						// units compare equal.
						if (Globales.Unidades.GCUnidades.GetTipoUnidad(antiguo.IdUnidadPara) != Globales.Unidades.GCUnidades.GetTipoUnidad(datosNuevos.IdUnidadPara) || Globales.Unidades.GCUnidades.GetTipoUnidad(datosNuevos.IdUnidadPara2 ?? (short)-5) != Globales.Unidades.GCUnidades.GetTipoUnidad(antiguo.IdUnidadPara2 ?? (short)-5)) {
							cambiaTipoUnidad = true;
						}
						if (cambiaTipoUnidad) {
							// These are the same three dependents BuscarErrorFK looks for, so its
							// warning names the dependent that blocks the unit-type change.
							enUso = c.DatasetsUPRs.AsNoTracking().Any(x => x.IdPadre != datosNuevos.Id && x.IdDataset == datosNuevos.Id);
							if (!enUso)
								enUso = c.Datasets.AsNoTracking().Any(x => x.Vehiculo_FK != null && x.Vehiculo_FK.IdCombustible == datosNuevos.Id);
							if (!enUso)
								enUso = c.FlujosDatasets.AsNoTracking().Any(x => x.IdDataset == datosNuevos.Id);
						}
						if (enUso) {
							c.Database.RollbackTransaction();
							BuscarErrorFK(datosNuevos.Id, new SqliteException(Traductor.ResC.Cadena("Dataset in use. You cannot change unit type."), 787), Traductor.ResC.Cadena("in use. You cannot change unit type."));
							return false;
						}
						//Compruebo si todavía existen los combustibles
						if (datosNuevos.Vehiculo_FK != null && datosNuevos.Vehiculo_FK.IdCombustible != null) {
							// The chosen fuel must still be a cached dataset; otherwise the
							// transaction is rolled back, the lock released and a warning shown.
							if (!dsf.Datasets.ExisteId(datosNuevos.Vehiculo_FK!.IdCombustible!.Value)) {
								c.Database.RollbackTransaction();
								bd.ReleaseLock();
								GMsj.MsgBox.Ver(Traductor.ResC.Cadena("Fuel has been deleted. Please select a different fuel."), "Air.e", MessageBoxButton.OK, MessageBoxImage.Warning);
								return false;
							}
						}
						// Values are copied onto the tracked entity, so SaveChanges issues an
						// update and keeps its existing links.
						antiguo.Nombre = datosNuevos.Nombre; antiguo.Descripcion = datosNuevos.Descripcion; antiguo.Fuente = datosNuevos.Fuente; antiguo.Ubicacion = datosNuevos.Ubicacion;
						antiguo.FechaInicio = datosNuevos.FechaInicio; antiguo.FechaFin = datosNuevos.FechaFin; antiguo.IdUnidadPara = datosNuevos.IdUnidadPara; antiguo.IdUnidadPara2 = datosNuevos.IdUnidadPara2;
						if (datosNuevos.Vehiculo_FK != null) {
							antiguo.Vehiculo_FK!.Aereo = datosNuevos.Vehiculo_FK.Aereo; antiguo.Vehiculo_FK.PorPasajero = datosNuevos.Vehiculo_FK.PorPasajero; antiguo.Vehiculo_FK.IdCombustible = datosNuevos.Vehiculo_FK.IdCombustible;
							antiguo.Vehiculo_FK.IdCombustibleSF = datosNuevos.Vehiculo_FK.IdCombustibleSF;
							antiguo.Vehiculo_FK.Consumo = datosNuevos.Vehiculo_FK.Consumo; antiguo.Vehiculo_FK.IduConsumo = datosNuevos.Vehiculo_FK.IduConsumo;
						}
						var cats = new List<ushort>();
						foreach (var cat in categorias) {
							// Unlike the online path, which uses EsIgual, this match uses exact ==
							// equality.
							var dsCat = dsf.Categorias.Select(x => x.Value).FirstOrDefault(x => x.Nombre == cat);
							if (dsCat != null) {
								if (!antiguo.DatasetCategorias_FK!.Any(x => x.IdCategoria == dsCat.Id))
									antiguo.DatasetCategorias_FK!.Add(new DatasetCategoria() { IdDataset = antiguo.Id, IdCategoria = dsCat.Id });
								cats.Add(dsCat.Id);
							} else {
								// The new id is the smallest free id among cached and newly
								// created categories. With keys 1, 2, 5: x=1 gives id 2, x=2 gives
								// id 3, then x=5 > 3 stops the loop, so id is 3.
								ushort id = 1;
								foreach (var x in dsf.Categorias.Select(x => x.Key).Union(catsNuevas.Select(x => x.Id)).Order()) {
									if (x > id && !catsNuevas.Any(x => x.Id == id)) { break; } else { id++; }
								}
								dsCat = new Categoria() { Id = id, Nombre = cat };
								c.DatasetsCategorias.Add(dsCat);
								antiguo.DatasetCategorias_FK!.Add(new DatasetCategoria() { IdDataset = antiguo.Id, IdCategoria = id });
								catsNuevas.Add(dsCat);
								cats.Add(dsCat.Id);
							}
						}
						// The query is repeated after each removal, so the list is never changed
						// while it is being enumerated.
						while (antiguo.DatasetCategorias_FK?.FirstOrDefault(x => !cats.Contains(x.IdCategoria)) is DatasetCategoria ds)
							_ = antiguo.DatasetCategorias_FK.Remove(ds);
						c.SaveChanges();
						// The used set is the categories linked by other datasets in the database
						// plus this dataset's current links. Cached categories outside this set
						// are deleted; new ones are not cached yet, so they are never candidates.
						cats = c.DatasetsDSsCategorias.AsNoTracking().Where(x => x.IdDataset != antiguo.Id).GroupBy(x => x.IdCategoria).Select(x => x.Key).ToList();
						foreach (var dsCat in antiguo.DatasetCategorias_FK) {
							if (!cats.Any(x => x == dsCat.IdCategoria)) {
								cats.Add(dsCat.IdCategoria);
							}
						}
						catsBorradas = dsf.Categorias.Where(x => !cats.Contains(x.Key)).Select(x => x.Key).ToList();
						if (catsBorradas.Count > 0)
							_ = c.DatasetsCategorias.Where(x => catsBorradas.Contains(x.Id)).ExecuteDelete();
						c.Database.CommitTransaction();
						// The cache receives the tracked entity with its updated links.
						datosNuevos = antiguo;
						ok = true;
					}
			} catch (Exception ex) {
				CSQLite.ExMsj(ex, bd);
				return false;
			}
			bd.ReleaseLock();
			if (ok) {
				// Child notifications are paused while categories are removed and added, then the
				// dataset entry is replaced.
				dsf.Datasets.PausaNotificacionesHijo = true;
				foreach (var x in catsBorradas)
					dsf.Categorias.Borrar(x);
				foreach (var x in catsNuevas)
					dsf.Categorias.Añadir(x.Id, x);
				dsf.Datasets.PausaNotificacionesHijo = false;
				dsf.Datasets[datosNuevos.Id] = datosNuevos;
			}
			return ok;
		}
	}
}
