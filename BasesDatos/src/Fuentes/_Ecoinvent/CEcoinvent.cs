/*
 * Serves Ecoinvent datasets for several versions, each read either online through bd.Online or
 * from that version's local context in bd.Ecoinvent.CtxC. Precargar must run first: it keeps the
 * shared cache, passes it to Flujos and Factores, and fills cache.Datasets with id, source and
 * name for every ready version, plus categories and locations. Cargar then overwrites chosen
 * entries with full records, Eco_FiltrarYOrdenar returns ordered id lists from filter and sort
 * expressions, and ComprobarEnUsoEN15804 reports whether ids point to EN15804 datasets.
 */
namespace BasesDatos.Fuentes._Ecoinvent {
	internal partial class CEcoinvent(CBaseDatos bd) {
		#region Var
		public CFlujos Flujos { get; private set; } = new CFlujos(bd);
		public CFactores Factores { get; private set; } = new CFactores(bd);
		private readonly CBaseDatos bd = bd;
		private DataSetsBase.Ecoinvent.Cache cache;
		#endregion

		#region Comprobar
		public bool TieneEcoinvent() {
			return bd.Ecoinvent.Ctx.Count > 0;
		}
		public bool TieneEcoinvent(uint version, out bool online) {
			return bd.Ecoinvent.EstaListo(version, out online);
		}
		#endregion
		#region Cache
		public void Precargar(DataSetsBase.Ecoinvent.Cache cache) {
			this.cache = cache;
			Flujos.SetDatasetCache(cache);
			Factores.SetDatasetCache(cache);
			// Precargar Ecoinvent
			foreach (uint v in GEnums.VersionEcoinvent.GetLista()) {
				if (bd.Ecoinvent.EstaListo(v, out bool online)) {
					// A version is taken as already loaded when its entry with id 1 exists; for
					// versions other than _30800 that key carries the version in the upper 32
					// bits, e.g. v = 5 gives 5·2^32 + 1 = 21474836481.
					if ((v == GEnums.VersionEcoinvent._30800 && !cache.Datasets.ContainsKey(1)) || (v != GEnums.VersionEcoinvent._30800 && !cache.Datasets.ContainsKey(((ulong)v << 32) + 1))) {
						if (online) {
							try {
								// The endpoint is the version as six hex digits followed by class
								// and method name; a failure shows a warning and preloading goes
								// on with the next version.
								if (bd.Online.Get($"{v:x6}/{"CEcoinvent"}{"Precargar"}", out List<API_3_21_0_0.BasesDatos.ModelosEcoinvent.Precargar> l)) {
									foreach (var x in l) {
										cache.Datasets.Add(x.Id, new DataSetsBase.Ecoinvent.Ecoinvent() {
											Id = x.Id,
											Fuente = x.Fuente,
											Nombre = x.Nombre
										});
									}
									CargarCategorias(v, true);
									CargarUbicaciones(v, true);
								}
							} catch (Exception ex) {
								GMsj.MsgBox.Ver(ex.Message + (ex.InnerException != null ? "\n" + ex.InnerException.Message : ""), "Air.e", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
							}
						} else {
							// Sin Tiempo de espera
							int? time = bd.Ecoinvent.CtxC[v].Database.GetCommandTimeout();
							bd.Ecoinvent.CtxC[v].Database.SetCommandTimeout(180);
							// Leer de DB
							var q = bd.Ecoinvent.CtxC[v].Ecoinvent.Select(x => new { x.Id, x.Fuente, x.Nombre }).AsEnumerable();
							foreach (var x in q) {
								cache.Datasets.Add(x.Id, new DataSetsBase.Ecoinvent.Ecoinvent() {
									Id = x.Id,
									Fuente = x.Fuente,
									Nombre = "⌛ " + x.Nombre
								});
							}
							bd.Ecoinvent.CtxC[v].Database.SetCommandTimeout(time);
							CargarCategorias(v, false);
							CargarUbicaciones(v, false);
						}
					}
				}
			}
		}
		public void Cargar(List<ulong> ids) {
			// Agrupar por versiones
			Dictionary<uint, List<ulong>> valores = [];
			foreach (var v in ids) {
				if (!valores.ContainsKey(GEnums.VersionEcoinvent.GetVersion(v))) {
					valores[GEnums.VersionEcoinvent.GetVersion(v)] = [v];
				} else {
					valores[GEnums.VersionEcoinvent.GetVersion(v)].Add(v);
				}
			}
			// Obtener
			foreach (var v in valores) {
				if (bd.Ecoinvent.EstaListo(v.Key, out bool online)) {
					if (online) {
						try {
							// Online errors are swallowed, leaving those cache entries unchanged.
							if (bd.Online.Post($"{v.Key:x6}/{"CEcoinvent"}{"Cargar"}", out List<DataSetsBase.Ecoinvent.Ecoinvent> q, new object[] { v.Value })) {
								foreach (var x in q) {
									cache.Datasets[x.Id] = x;
								}
							}
						} catch { }
					} else {
						// Loads records with category and location navigation data, replacing the
						// summary entries Precargar created.
						var q = bd.Ecoinvent.CtxC[v.Key].Ecoinvent
							.Where(x => ids.Contains(x.Id))
							.Include(cat => cat.CategoriaNav)
							.Include(ubi => ubi.UbicacionNav);
						foreach (var x in q) {
							cache.Datasets[x.Id] = x;
						}
					}
				}
			}
		}
		#endregion
		#region Filtrar y Ordenador
		// Se genera el where y el order from cliente como string Serializado y se convierte de nuevo a Expressions
		public List<ulong> Eco_FiltrarYOrdenar<TOrder>(uint version, System.Linq.Expressions.Expression<Func<DataSetsBase.Ecoinvent.Ecoinvent, bool>> fwhere, System.Linq.Expressions.Expression<Func<DataSetsBase.Ecoinvent.Ecoinvent, TOrder>> forder, bool desc) {
			if (bd.Ecoinvent.EstaListo(version, out bool online)) {
				if (online) {
					try {
						var serializer = new Serialize.Linq.Serializers.ExpressionSerializer(new Serialize.Linq.Serializers.JsonSerializer(), new Serialize.Linq.Factories.FactorySettings() {
							UseRelaxedTypeNames = false,
						});
						string swhere = serializer.SerializeText(fwhere);
						string sorder = forder == null ? null : serializer.SerializeText(forder);
						if (bd.Online.Post($"{version:x6}/{"CEcoinvent"}{"Eco_FiltrarYOrdenar"}", out List<ulong> q, typeof(TOrder).FullName, swhere, sorder, desc)) {
							return q ?? [];
						}
					} catch (Exception ex) {
						GMsj.MsgBox.Ver(ex.Message + (ex.InnerException != null ? "\n" + ex.InnerException.Message : ""), "Air.e", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
					}
				} else {
					// Ordenar
					if (forder == null) {
						return [.. bd.Ecoinvent.CtxC[version].Ecoinvent.Where(fwhere.Compile() ?? (x => true)).OrderBy(x => x.Nombre).Select(x => x.Id)];
					}
					if (desc) {
						var q = bd.Ecoinvent.CtxC[version].Ecoinvent.Include(cat => cat.CategoriaNav).Include(ubi => ubi.UbicacionNav).Where(fwhere.Compile() ?? (x => true)).OrderByDescending(forder.Compile());
						return [.. q.Select(x => x.Id)];
					} else {
						var q = bd.Ecoinvent.CtxC[version].Ecoinvent.Include(cat => cat.CategoriaNav).Include(ubi => ubi.UbicacionNav).Where(fwhere.Compile() ?? (x => true)).OrderBy(forder.Compile());
						return [.. q.Select(x => x.Id)];
					}
				}
			}
			return [];
		}
		#endregion
		#region En Uso
		/// <summary>
		/// Empties the caller's list as it works: each pass takes the version of the first
		/// remaining id and moves every id of that version into ids, scanning backwards so RemoveAt
		/// keeps the indices valid. For versions A, B, A the first pass takes both A ids and the
		/// second takes B.
		/// </summary>
		public bool ComprobarEnUsoEN15804(List<ulong> idsEcoinvent) {
			while (idsEcoinvent.Count > 0) {
				// Versión
				List<ulong> ids = [];
				uint version = GEnums.VersionEcoinvent.GetVersion(idsEcoinvent[0]);
				for (int i = idsEcoinvent.Count - 1; i >= 0; i--) {
					if (GEnums.VersionEcoinvent.GetVersion(idsEcoinvent[i]) == version) {
						ids.Add(idsEcoinvent[i]);
						idsEcoinvent.RemoveAt(i);
					}
				}
				// Generar
				if (bd.Ecoinvent.EstaListo(version, out bool online)) {
					// An online answer of in use is returned right away; otherwise the versions still
					// left in the list are checked.
					if (online) {
						if (bd.Online.Post($"{version:x6}/{"CEcoinvent"}{"ComprobarEnUsoEN15804"}", out bool q, new object[] { ids })) {
							if (q) {
								return true;
							}
						} else {
							// A failed online call counts as in use, as does a version that is not
							// ready.
							return true;
						}
					} else {
						if (bd.Ecoinvent.CtxC[version].Ecoinvent.Any(x => x.Fuente == DataSetsBase.Ecoinvent.TipoModelo.EN15804 && ids.Contains(x.Id))) {
							return true;
						}
					}
				} else {
					return true;
				}
			}
			// False only once every version group has been checked and none was found in use.
			return false;
		}
		#endregion
	}
}
