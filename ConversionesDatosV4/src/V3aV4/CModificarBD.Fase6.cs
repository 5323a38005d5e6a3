/*
 * Builds the V4 content of each DatasetACV in ctxV4.ACVs from the V3 DataSetAire in entornos whose
 * first ENTORNO row carries the same id. Before that loop, it folds the Tipo 255 records at the
 * head of conv into the records they point at. Every dataset flow later resolves its V3 id through
 * conv first and convFijos second, so this must happen first. For each environment it fills the
 * header, units, equivalences, drawings, stages, calculation sheets, normalisation, weighting,
 * elements and their relations, then each element's flows. Dataset flows get per-element ids from
 * a shared counter and are dropped when no new id is found. The method changes the class's conv
 * list and writes defaults back into the source drawing rows.
 */
using System.Diagnostics.CodeAnalysis;
using System.Reflection.Metadata.Ecma335;
using Globales;
using static Globales.Unidades;
using ConversionesDatosV4.AireV3_18_0_0;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using System.Globalization;
using System.Data;
using static V3aV4.CModificarBD;

namespace V3aV4
{
    using GEnums = ConversionesDatosV4.AireV3_18_0_0.GEnums;
	internal partial class CModificarBD
	{

		// Mueve toda la información de los elementos a la tabla V4 correspondiente
		// Apuntar cualquier cambio a la V3
		//		ALMACEN
		//		COMBUSTIBLE
		//		ENERGIA
		//		MATERIAPRIMA
		//		RESIDUO
		//		SERVICIO
		//		USOTERRENO
		private void Fase6()
		{
			// Arreglar el apuntar a la id correspondiente de los elementos en el mismo entorno si su dataset no existe en el momento.
			if (conv.Count > 0)
			{
				// Only the Tipo 255 records at the head of conv are processed, and the loop stops
				// at the first record of another type. Each one rewrites its matching records and
				// is then removed. Example: a 255 record {Tabla ALMACEN, Id 7, IdNuevo 12} turns
				// the record {ALMACEN, Id 12, IdNuevo 40} into {Id 7, IdNuevo 40}, so a V3 flow
				// that references almacen 7 later resolves to 40.
				while (conv.Count > 0 && conv[0].Tipo == 255)
				{
					// Only records of the same table that are not redirects themselves are
					// changed. The filter runs lazily, but the body only sets Id on matched
					// records and does not change the list, so enumerating while assigning is
					// allowed.
					foreach (ModeloConv c in conv.Where(x => x.Tipo != 255 && x.Tabla == conv[0].Tabla && x.Id == conv[0].IdNuevo))
					{
						c.Id = conv[0].Id;
					}
					// Removing the head exposes the next record to the while condition, so
					// consecutive redirects are handled one after another.
					conv.RemoveAt(0);
				}
			}

			// Each ACV already has its Entorno with an id, and this loop fills the rest of its
			// graph in place. Later sections look up elements added by the element loop, so the
			// element loop has to come before them.
			foreach (ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.DatasetACV acv in ctxV4.ACVs)
			{
				// 1 - CABECERA DEL ENTORNO
				ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.ACV.Entorno entorno = acv.Entorno;
				// Requires a DataSetAire in entornos whose first ENTORNO row has this id. Find
				// returns null otherwise, and the lines below dereference it.
				DataSetAire etn = entornos.Find(x => x.ENTORNO[0].id == entorno.Id);
				// ENTORNO
				entorno.Descripcion = etn.ELEMENTO[0].descripcion;
				// FechaModificacion and Autor come from the first ENTORNO row, the same row used
				// to match this environment.
				entorno.FechaModificacion = etn.ENTORNO[0].fecha;
				entorno.Autor = etn.ENTORNO[0].autor;
				// The first ELEMENTO row holds the environment's own description and notes, which
				// is why the element loop below skips it.
				entorno.Notas = etn.ELEMENTO[0].notas;
				// Each list is replaced by a new empty one before filling, so any entries it held
				// before are discarded rather than appended to.
				entorno.EntornoDocumentoAdjuntoFK = [];
				// Attached documents with id_elemento 0 belong to the environment itself. Those
				// with another id_elemento are attached to their element inside the element loop.
				foreach (DataSetAire.DOCUMENTOSADJUNTOSRow dr in etn.DOCUMENTOSADJUNTOS.Where(x => x.id_elemento == 0))
				{
					entorno.EntornoDocumentoAdjuntoFK.Add(new()
					{
						IdEntorno = entorno.Id,
						Id = (ushort)dr.id,
						Direccion = dr.direccion,
					});
				}

				// UNIDADES
				entorno.UnidadUsuarioFK = [];
				// User unit ids are cast to byte. A description that is empty or only whitespace
				// becomes null; any other is stored trimmed.
				foreach (DataSetAire.UNIDADUSUARIORow dr in etn.UNIDADUSUARIO)
				{
					entorno.UnidadUsuarioFK.Add(new()
					{
						IdEntorno = entorno.Id,
						Id = (byte)dr.id,
						Nombre = dr.nombre,
						Descripcion = string.IsNullOrEmpty(dr.descripcion.Trim()) ? null : dr.descripcion.Trim()
					});
				}

				// EQUIVALENCIAS
				entorno.EquivalenciaUnidadFK = [];
				// The first equivalence row is always written as the base entry. Only its
				// unidades_funcionales is copied, with Cantidad 1, IduCantidad -1 and no
				// description, so EQUIVALENCIAUNIDADES must hold at least one row.
				entorno.EquivalenciaUnidadFK.Add(new()
				{
					IdEntorno = entorno.Id,
					UnidadesFuncionales = etn.EQUIVALENCIAUNIDADES[0].unidades_funcionales,
					Cantidad = 1,
					IduCantidad = -1,
					Descripcion = null,
				});

				// mec collects the unit ids already written, with predefined units mapped to their
				// SI unit, so that only one equivalence per unit is kept.
				List<short> mec = [];
				foreach (DataSetAire.EQUIVALENCIAUNIDADESRow dr in etn.EQUIVALENCIAUNIDADES)
				{
					// Skips the base row written above. The check compares row references, not
					// values.
					if (dr == etn.EQUIVALENCIAUNIDADES[0]) continue;
					short vi = dr.idu_cantidad;
					// Unit ids up to UNIDADESPREDEFINIDAS are mapped to their SI unit only for the
					// duplicate check; the equivalence still stores the row's raw idu_cantidad.
					// Example: two rows whose predefined units map to the same SI id keep only the
					// first row.
					if (vi <= GCUnidades.UNIDADESPREDEFINIDAS) vi = GCUnidades.GetIdUnidadSI(dr.idu_cantidad);
					if (mec.Contains(vi)) continue;
					mec.Add(vi);
					entorno.EquivalenciaUnidadFK.Add(new()
					{
						IdEntorno = entorno.Id,
						UnidadesFuncionales = dr.unidades_funcionales,
						Cantidad = dr.cantidad,
						IduCantidad = dr.idu_cantidad,
						Descripcion = string.IsNullOrEmpty(dr.descripcion.Trim()) ? null : dr.descripcion.Trim()
					});
				}

				// DIBUJOS
				foreach (DataSetAire.DIBUJOSRow dr in etn.DIBUJOS)
				{
					// NaN sizes are replaced in the source row itself. Width and height become 100
					// when fondo is set and -1 when fondo is null; NaN positions become 0.
					if (double.IsNaN(dr.ancho)) dr.ancho = (dr.IsfondoNull() ? -1 : 100);
					if (double.IsNaN(dr.alto)) dr.alto = (dr.IsfondoNull() ? -1 : 100);
					if (double.IsNaN(dr.x)) dr.x = 0;
					if (double.IsNaN(dr.y)) dr.y = 0;
					// Texto is null when it is empty or whitespace, but otherwise keeps the
					// untrimmed text, unlike units and equivalences. Fondo and Posicion stay null
					// when they are null in V3.
					acv.Dibujos.Add(new()
					{
						IdEntorno = entorno.Id,
						Id = (ushort)dr.id,
						X = dr.x,
						Y = dr.y,
						Ancho = dr.ancho,
						Alto = dr.alto,
						Fondo = dr.IsfondoNull() ? null : (uint)dr.fondo,
						Color = (uint)dr.color,
						Texto = string.IsNullOrEmpty(dr.texto.Trim()) ? null : dr.texto,
						Fuente = dr.fuente,
						Posicion = dr.IsposicionNull() ? null : dr.posicion
					});
				}

				// ETAPAS
				entorno.EtapaFK = [];
				foreach (DataSetAire.ENTORNO_ETAPASRow dr in etn.ENTORNO_ETAPAS)
				{
					// Stage ids are copied unchanged, so the IdEtapa values copied into elements
					// below still match these stages.
					entorno.EtapaFK.Add(new()
					{
						IdEntorno = entorno.Id,
						Id = dr.id,
						Nombre = dr.nombre,
					});
				}

				// FLUJOS CÁLCULOS
				foreach (DataSetAire.HOJACALCULOSRow dr in etn.HOJACALCULOS)
				{
					// Each sheet has up to 12 cells, read by (id_calculo, idx) from index 0.
					// cant[i] is the value of cell i and oper[i] is the operator that joins it to
					// cell i+1, so only 11 operators are kept.
					double[] cant = new double[12];
					byte[] oper = new byte[11];
					for (byte i = 0; i < 12; i++)
					{
						DataSetAire.HOJACALCULOS_CELDARow cdr = etn.HOJACALCULOS_CELDA.FindByid_calculoidx(dr.id, i);
						// Reading stops at the first missing index, and the unread slots keep 0 in
						// both arrays. If there are no cells at all, the formula is just 0.
						if (cdr == null) break;
						cant[i] = cdr.cantidad;
						// The operator of cell 11 has no following value to join, so it is not
						// stored.
						if (i < 11) oper[i] = cdr.operador;
					}
					// Values are written with the invariant culture, so the decimal separator is
					// always a dot whatever the current culture.
					string formula = cant[0].ToString(CultureInfo.InvariantCulture);
					for (byte i = 0; i < 11; i++)
					{
						bool fin = false;
						// Operators 1 to 4 are +, -, * and /. Each wraps the whole expression so
						// far in parentheses, so evaluation is strictly left to right with no
						// precedence. Example: cant {2, 3, 4} with oper {1, 3, 0} gives "2", then
						// "(2 + 3)", then "((2 + 3) * 4)", then stops at 0, for a total of 20.
						switch (oper[i])
						{
							case 1:
								formula = formula.Insert(0, "(");
								formula += " + " + cant[i + 1].ToString(CultureInfo.InvariantCulture) + ")";
								break;
							case 2:
								formula = formula.Insert(0, "(");
								formula += " - " + cant[i + 1].ToString(CultureInfo.InvariantCulture) + ")";
								break;
							case 3:
								formula = formula.Insert(0, "(");
								formula += " * " + cant[i + 1].ToString(CultureInfo.InvariantCulture) + ")";
								break;
							case 4:
								formula = formula.Insert(0, "(");
								formula += " / " + cant[i + 1].ToString(CultureInfo.InvariantCulture) + ")";
								break;
							// Any other code, including the 0 left in unread slots, ends the
							// formula and ignores the remaining values. If the last cell read
							// carries an operator 1 to 4, it is joined to the 0 left in the next
							// slot, so a single cell 5 with operator 3 gives "(5 * 0)".
							default:
								fin = true;
								break;
						}
						if (fin) break;
					}
					// The new DataTable is used only as an expression evaluator; Compute with a
					// null filter evaluates the formula string without reading any rows.
					DataTable dataTable = new();
					// DataTable.Compute may return decimal, int, long or double depending on the
					// literals, which is why the result is normalised to double below.
					var resultado = dataTable.Compute(formula, null);
					double total;
					if (resultado is Decimal) total = (double)(decimal)resultado;
					else if (resultado is int) total = (int)resultado;
					else total = Convert.ToDouble(resultado, CultureInfo.InvariantCulture);
					// The sheet is stored under its V3 id, with the formula text and its computed
					// total.
					acv.Calculos.Añadir((ushort)dr.id, new()
					{
						IdEntorno = entorno.Id,
						Id = (ushort)dr.id,
						Descripcion = dr.descripcion,
						Formula = formula,
						Total = total,
					});
				}

				// NORMALIZACIÓN/PONDERACIÓN
				entorno.NormalizacionFK = [];
				// Normalisation and weighting rows are copied one to one. metodo and impacto are
				// cast to the V4 enums, and a null idt_cantidad stays null.
				foreach (DataSetAire.ENTORNO_NORMALIZACIONRow edr in etn.ENTORNO_NORMALIZACION)
				{
					entorno.NormalizacionFK.Add(new()
					{
						IdEntorno = entorno.Id,
						Metodo = (GEnums.Metodos)edr.metodo,
						Impacto = (GEnums.TipoImpacto)edr.impacto,
						Cantidad = edr.cantidad,
						IdtCantidad = edr.Isidt_cantidadNull() ? null : (ushort)edr.idt_cantidad,
					});
				}
				// Weighting uses the same mapping as normalisation, only from the
				// ENTORNO_PONDERACION table.
				entorno.PonderacionFK = [];
				foreach (DataSetAire.ENTORNO_PONDERACIONRow edr in etn.ENTORNO_PONDERACION)
				{
					entorno.PonderacionFK.Add(new()
					{
						IdEntorno = entorno.Id,
						Metodo = (GEnums.Metodos)edr.metodo,
						Impacto = (GEnums.TipoImpacto)edr.impacto,
						Cantidad = edr.cantidad,
						IdtCantidad = edr.Isidt_cantidadNull() ? null : (ushort)edr.idt_cantidad,
					});
				}

				// ELEMENTOS
				Dictionary<ushort, ushort> dic = [];
				// dic maps each element id to the next free id for its dataset flows, starting at
				// 1. Every dataset flow section below reads the current value and increments it.
				foreach (DataSetAire.ELEMENTORow dr in etn.ELEMENTO)
				{
					// Row 0 is the environment itself, already used for the header, so it gets no
					// element and no entry in dic.
					if (dr == etn.ELEMENTO[0]) continue;
					// Element ids must be unique within the environment, because Dictionary.Add
					// throws on a repeated key.
					dic.Add((ushort)dr.id, 1);
					// Every flow list starts empty here, so the sections below can add to them
					// without null checks.
					acv.Elementos.Add(new()
					{
						IdEntorno = entorno.Id,
						Id = (ushort)dr.id,
						Tipo = (GEnums.TipoElemento)dr.tipo,
						X = dr.x,
						Y = dr.y,
						Color = dr.color,
						Nombre = dr.nombre,
						Descripcion = string.IsNullOrEmpty(dr.descripcion) ? null : dr.descripcion,
						IdEtapa = dr.Isid_etapaNull() ? null : dr.id_etapa,
						Notas = string.IsNullOrEmpty(dr.notas) ? null : dr.notas,
						Asignacion = dr.asignacion,
						IdtAsignacion = dr.Isidt_asignacionNull() ? null : (ushort)dr.idt_asignacion,
						Repeticiones = dr.repeticiones,
						IdtRepeticiones = dr.Isidt_repeticionesNull() ? null : (ushort)dr.idt_repeticiones,
						DocumentoAdjuntoFK = [],
						FlujoDatasetFK = [],
						FlujoEcoinventAgregadoFK = [],
						FlujoEcoinventFK = [],
						FlujoElementalFK = [],
					});
					// DOCUMENTOS ADJUNTOS
					foreach (DataSetAire.DOCUMENTOSADJUNTOSRow ddr in etn.DOCUMENTOSADJUNTOS.Where(x => x.id_elemento == dr.id))
					{
						List<ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.ACV.Elemento> ele = acv.Elementos;
						// The element just added is always the last in acv.Elementos, so its
						// documents are attached through ele[^1] without a search.
						ele[^1].DocumentoAdjuntoFK.Add(new()
						{
							IdEntorno = entorno.Id,
							IdElemento = (ushort)dr.id,
							Id = (ushort)ddr.id,
							Direccion = ddr.direccion,
						});
					}
				}

				// COPRODUCTO
				foreach (DataSetAire.COPRODUCTORow dr in etn.COPRODUCTO)
				{
					// Coproduct, subenvironment and flow rows find their element by id in
					// acv.Elementos. The element must exist, because Find returns null otherwise
					// and the assignment fails.
					acv.Elementos.Find(x => x.Id == (ushort)dr.id).CoproductoFK =
					new()
					{
						IdEntorno = entorno.Id,
						IdElemento = (ushort)dr.id,
						Calidad = dr.calidad,
					};
				}

				// SUBENTORNO
				foreach (DataSetAire.SUBENTORNORow dr in etn.SUBENTORNO)
				{
					ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.ACV.Elemento ele = acv.Elementos.Find(x => x.Id == (ushort)dr.id);
					// IdEntornoApuntado keeps the referenced environment only when it is one of
					// the ACVs in ctxV4.ACVs; otherwise it becomes null.
					ushort? idat = !ctxV4.ACVs.Cast<ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.DatasetACV>().Any(x => x.Entorno.Id == dr.id_entorno_apuntado) ? null : (ushort)dr.id_entorno_apuntado;
					// A subenvironment that points at its own environment also gets null. Example:
					// in environment 3, a pointer to 5 stays 5 if 5 is in ctxV4.ACVs, while a
					// pointer to 3, or to an id not in the list, becomes null.
					idat = idat == null ? null : (dr.id_entorno_apuntado == entorno.Id) ? null : idat;
					ele.SubentornoFK = new()
					{
						IdEntorno = entorno.Id,
						IdElemento = (ushort)dr.id,
						IdEntornoApuntado = idat,
						Interno = dr.interno,
						UFEntorno = dr.uf_entorno,
						IdtUFEntorno = dr.Isidt_uf_entornoNull() ? null : (ushort)dr.idt_uf_entorno,
						UFSubentorno = dr.uf_subentorno,
						IdtUFSubentorno = dr.Isidt_uf_subentornoNull() ? null : (ushort)dr.idt_uf_subentorno,
					};
				}

				// RELACION
				foreach (DataSetAire.RELACIONRow dr in etn.RELACION)
				{
					// Relations have no id of their own; they join two elements by their V3 ids,
					// cast to ushort.
					acv.Relaciones.Add(new()
					{
						IdEntorno = entorno.Id,
						Nombre = dr.nombre,
						Descripcion = dr.descripcion,
						IdOrigen = (ushort)dr.id_orig,
						IdDestino = (ushort)dr.id_dest,
					});
				}

				// ALMACEN
				foreach (DataSetAire.ALMACENRow dr in etn.ALMACEN)
				{
					// The dataset flow sections share one shape: find the element, resolve the V3
					// id of the referenced record to its new id, then add a FlujoDatasetFK with
					// the next id from dic.
					ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.ACV.Elemento ele = acv.Elementos.Find(x => x.Id == (ushort)dr.id_elemento);
					// The new id is looked up first in conv and then in convFijos. Only one of
					// IdDataset and IdSytaLia is ever set, and a flow found in neither list is
					// dropped without taking a flow id.
					uint? idn = conv.Find(x => x.Id == dr.id_almacen && x.Tabla == Tablas.ALMACEN)?.IdNuevo;
					uint? fn = idn == null ? convFijos.Find(x => x.Id == dr.id_almacen && x.Tabla == Tablas.ALMACEN)?.IdNuevo : null;
					if (fn != null || idn != null)
					{
						// The flow takes the element's current counter and advances it, so ids run
						// consecutively per element across all dataset sections in the order they
						// appear here, and dropped rows use up no id. Example: an element with two
						// resolved ALMACEN rows and one resolved ENERGIA row gets flow ids 1, 2
						// and 3. An id_elemento with no entry in dic throws KeyNotFoundException.
						ushort id = dic[(ushort)dr.id_elemento];
						dic[(ushort)dr.id_elemento]++;
						// AlmacenFK shares the flow id. Its EnProducto needs an ALMACEN_CLIMA row
						// with the same V3 id as this almacen row, and the second quantity comes
						// from duracion, null when null in V3.
						ele.FlujoDatasetFK.Add(new() // FLUJO DATASET
						{
							IdEntorno = entorno.Id,
							IdElemento = (ushort)dr.id_elemento,
							Id = id,
							Tipo = GEnums.TipoSeccion.Almacen,
							IdDataset = idn,
							IdSytaLia = fn,
							Nombre = dr.nombre,
							Descripcion = string.IsNullOrEmpty(dr.descripcion) ? null : dr.descripcion,
							Interno = dr.interno,
							Cantidad = dr.cantidad,
							IduCantidad = dr.idu_cantidad,
							IdtCantidad = dr.Isidt_cantidadNull() ? null : (ushort)dr.idt_cantidad,
							Cantidad2 = dr.IsduracionNull() ? null : dr.duracion,
							IduCantidad2 = dr.Isidu_duracionNull() ? null : dr.idu_duracion,
							IdtCantidad2 = dr.Isidt_duracionNull() ? null : (ushort)dr.idt_duracion,
							CantidadUA = dr.cantidad_ua,
							IduCantidadUA = dr.idu_cantidad_ua,
							IdtCantidadUA = dr.Isidt_cantidad_uaNull() ? null : (ushort)dr.idt_cantidad_ua,
							Asignacion = dr.asignacion,
							IdtAsignacion = dr.Isidt_asignacionNull() ? null : (ushort)dr.idt_asignacion,
							Coste = dr.coste,
							IduCoste = dr.idu_coste,
							IdtCoste = dr.Isidt_costeNull() ? null : (ushort)dr.idt_coste,
							Calidad = dr.calidad,
							AlmacenFK = new() // ALMACEN
							{
								IdEntorno = entorno.Id,
								IdElemento = (ushort)dr.id_elemento,
								Id = id,
								EnProducto = etn.ALMACEN_CLIMA.FindByid(dr.id).en_producto,
							}
						});
					}
				}

				// COMBUSTIBLE
				foreach (DataSetAire.COMBUSTIBLERow dr in etn.COMBUSTIBLE)
				{
					ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.ACV.Elemento ele = acv.Elementos.Find(x => x.Id == (ushort)dr.id_elemento);
					uint? idn = conv.Find(x => x.Id == dr.id_combustible && x.Tabla == Tablas.COMBUSTIBLE)?.IdNuevo;
					uint? fn = idn == null ? convFijos.Find(x => x.Id == dr.id_combustible && x.Tabla == Tablas.COMBUSTIBLE)?.IdNuevo : null;
					if (fn != null || idn != null)
					{
						ushort id = dic[(ushort)dr.id_elemento];
						dic[(ushort)dr.id_elemento]++;
						// Fuel flows also store idu_cantidad_divisor as Idu2Cantidad and copy
						// duracion with no null check. CombustionMetano needs a COMBUSTIBLE_CLIMA
						// row with the same V3 id.
						ele.FlujoDatasetFK.Add(new() // FLUJO DATASET
						{
							IdEntorno = entorno.Id,
							IdElemento = (ushort)dr.id_elemento,
							Id = id,
							Tipo = GEnums.TipoSeccion.Combustible,
							IdDataset = idn,
							IdSytaLia = fn,
							Nombre = dr.nombre,
							Descripcion = string.IsNullOrEmpty(dr.descripcion) ? null : dr.descripcion,
							Interno = dr.interno,
							Cantidad = dr.cantidad,
							IduCantidad = dr.idu_cantidad,
							Idu2Cantidad = dr.idu_cantidad_divisor,
							IdtCantidad = dr.Isidt_cantidadNull() ? null : (ushort)dr.idt_cantidad,
							Cantidad2 = dr.duracion,
							IduCantidad2 = dr.idu_duracion,
							IdtCantidad2 = dr.Isidt_duracionNull() ? null : (ushort)dr.idt_duracion,
							CantidadUA = dr.cantidad_ua,
							IduCantidadUA = dr.idu_cantidad_ua,
							IdtCantidadUA = dr.Isidt_cantidad_uaNull() ? null : (ushort)dr.idt_cantidad_ua,
							Asignacion = dr.asignacion,
							IdtAsignacion = dr.Isidt_asignacionNull() ? null : (ushort)dr.idt_asignacion,
							Coste = dr.coste,
							IduCoste = dr.idu_coste,
							IdtCoste = dr.Isidt_costeNull() ? null : (ushort)dr.idt_coste,
							Calidad = dr.calidad,
							CombustibleFK = new() // COMBUSTIBLE
							{
								IdEntorno = entorno.Id,
								IdElemento = (ushort)dr.id_elemento,
								Id = id,
								CombustionMetano = etn.COMBUSTIBLE_CLIMA.FindByid(dr.id).combustion_metano,
							}
						});
					}
				}

				// ENERGIA
				foreach (DataSetAire.ENERGIARow dr in etn.ENERGIA)
				{
					ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.ACV.Elemento ele = acv.Elementos.Find(x => x.Id == (ushort)dr.id_elemento);
					uint? idn = conv.Find(x => x.Id == dr.id_energia && x.Tabla == Tablas.ENERGIA)?.IdNuevo;
					uint? fn = idn == null ? convFijos.Find(x => x.Id == dr.id_energia && x.Tabla == Tablas.ENERGIA)?.IdNuevo : null;
					if (fn != null || idn != null)
					{
						ushort id = dic[(ushort)dr.id_elemento];
						dic[(ushort)dr.id_elemento]++;
						// For ENERGIA, Idu2Cantidad is null when por_acv is set and takes
						// idu_cantidad_divisor otherwise. Externo goes to EnergiaFK, which shares
						// the flow id.
						ele.FlujoDatasetFK.Add(new() // FLUJO DATASET
						{
							IdEntorno = entorno.Id,
							IdElemento = (ushort)dr.id_elemento,
							Id = id,
							Tipo = GEnums.TipoSeccion.Energia,
							IdDataset = idn,
							IdSytaLia = fn,
							Nombre = dr.nombre,
							Descripcion = string.IsNullOrEmpty(dr.descripcion) ? null : dr.descripcion,
							Interno = dr.interno,
							Cantidad = dr.cantidad,
							IduCantidad = dr.idu_cantidad,
							Idu2Cantidad = dr.por_acv ? null : dr.idu_cantidad_divisor,
							IdtCantidad = dr.Isidt_cantidadNull() ? null : (ushort)dr.idt_cantidad,
							Cantidad2 = dr.duracion,
							IduCantidad2 = dr.idu_duracion,
							IdtCantidad2 = dr.Isidt_duracionNull() ? null : (ushort)dr.idt_duracion,
							CantidadUA = dr.cantidad_ua,
							IduCantidadUA = dr.idu_cantidad_ua,
							IdtCantidadUA = dr.Isidt_cantidad_uaNull() ? null : (ushort)dr.idt_cantidad_ua,
							Asignacion = dr.asignacion,
							IdtAsignacion = dr.Isidt_asignacionNull() ? null : (ushort)dr.idt_asignacion,
							Coste = dr.coste,
							IduCoste = dr.idu_coste,
							IdtCoste = dr.Isidt_costeNull() ? null : (ushort)dr.idt_coste,
							Calidad = dr.calidad,
							EnergiaFK = new() // ENERGÍA
							{
								IdEntorno = entorno.Id,
								IdElemento = (ushort)dr.id_elemento,
								Id = id,
								Externo = dr.externo,
							}
						});
					}
				}

				// MATERIAPRIMA
				foreach (DataSetAire.MATERIAPRIMARow dr in etn.MATERIAPRIMA)
				{
					ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.ACV.Elemento ele = acv.Elementos.Find(x => x.Id == (ushort)dr.id_elemento);
					uint? idn = conv.Find(x => x.Id == dr.id_materiaprima && x.Tabla == Tablas.MATERIAPRIMA)?.IdNuevo;
					uint? fn = idn == null ? convFijos.Find(x => x.Id == dr.id_materiaprima && x.Tabla == Tablas.MATERIAPRIMA)?.IdNuevo : null;
					if (fn != null || idn != null)
					{
						ushort id = dic[(ushort)dr.id_elemento];
						dic[(ushort)dr.id_elemento]++;
						// MATERIAPRIMA flows have no second quantity and no section-specific child
						// record.
						ele.FlujoDatasetFK.Add(new() // FLUJO DATASET
						{
							IdEntorno = entorno.Id,
							IdElemento = (ushort)dr.id_elemento,
							Id = id,
							Tipo = GEnums.TipoSeccion.MateriaPrima,
							IdDataset = idn,
							IdSytaLia = fn,
							Nombre = dr.nombre,
							Descripcion = string.IsNullOrEmpty(dr.descripcion) ? null : dr.descripcion,
							Interno = dr.interno,
							Cantidad = dr.cantidad,
							IduCantidad = dr.idu_cantidad,
							IdtCantidad = dr.Isidt_cantidadNull() ? null : (ushort)dr.idt_cantidad,
							CantidadUA = dr.cantidad_ua,
							IduCantidadUA = dr.idu_cantidad_ua,
							IdtCantidadUA = dr.Isidt_cantidad_uaNull() ? null : (ushort)dr.idt_cantidad_ua,
							Asignacion = dr.asignacion,
							IdtAsignacion = dr.Isidt_asignacionNull() ? null : (ushort)dr.idt_asignacion,
							Coste = dr.coste,
							IduCoste = dr.idu_coste,
							IdtCoste = dr.Isidt_costeNull() ? null : (ushort)dr.idt_coste,
							Calidad = dr.calidad,
						});
					}
				}

				// RESIDUO
				foreach (DataSetAire.RESIDUORow dr in etn.RESIDUO)
				{
					ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.ACV.Elemento ele = acv.Elementos.Find(x => x.Id == (ushort)dr.id_elemento);
					uint? idn = conv.Find(x => x.Id == dr.id_residuo && x.Tabla == Tablas.RESIDUO)?.IdNuevo;
					uint? fn = idn == null ? convFijos.Find(x => x.Id == dr.id_residuo && x.Tabla == Tablas.RESIDUO)?.IdNuevo : null;
					if (fn != null || idn != null)
					{
						ushort id = dic[(ushort)dr.id_elemento];
						dic[(ushort)dr.id_elemento]++;
						// RESIDUO, SERVICIO and USOTERRENO flows share the same fields: a second
						// quantity from duracion that is null when null in V3, and no child
						// record.
						ele.FlujoDatasetFK.Add(new() // FLUJO DATASET
						{
							IdEntorno = entorno.Id,
							IdElemento = (ushort)dr.id_elemento,
							Id = id,
							Tipo = GEnums.TipoSeccion.Residuo,
							IdDataset = idn,
							IdSytaLia = fn,
							Nombre = dr.nombre,
							Descripcion = string.IsNullOrEmpty(dr.descripcion) ? null : dr.descripcion,
							Interno = dr.interno,
							Cantidad = dr.cantidad,
							IduCantidad = dr.idu_cantidad,
							IdtCantidad = dr.Isidt_cantidadNull() ? null : (ushort)dr.idt_cantidad,
							Cantidad2 = dr.IsduracionNull() ? null : dr.duracion,
							IduCantidad2 = dr.Isidu_duracionNull() ? null : dr.idu_duracion,
							IdtCantidad2 = dr.Isidt_duracionNull() ? null : (ushort)dr.idt_duracion,
							CantidadUA = dr.cantidad_ua,
							IduCantidadUA = dr.idu_cantidad_ua,
							IdtCantidadUA = dr.Isidt_cantidad_uaNull() ? null : (ushort)dr.idt_cantidad_ua,
							Asignacion = dr.asignacion,
							IdtAsignacion = dr.Isidt_asignacionNull() ? null : (ushort)dr.idt_asignacion,
							Coste = dr.coste,
							IduCoste = dr.idu_coste,
							IdtCoste = dr.Isidt_costeNull() ? null : (ushort)dr.idt_coste,
							Calidad = dr.calidad,
						});
					}
				}

				// SERVICIO
				foreach (DataSetAire.SERVICIORow dr in etn.SERVICIO)
				{
					ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.ACV.Elemento ele = acv.Elementos.Find(x => x.Id == (ushort)dr.id_elemento);
					uint? idn = conv.Find(x => x.Id == dr.id_servicio && x.Tabla == Tablas.SERVICIO)?.IdNuevo;
					uint? fn = idn == null ? convFijos.Find(x => x.Id == dr.id_servicio && x.Tabla == Tablas.SERVICIO)?.IdNuevo : null;
					if (fn != null || idn != null)
					{
						ushort id = dic[(ushort)dr.id_elemento];
						dic[(ushort)dr.id_elemento]++;
						// Same mapping as RESIDUO, with ids resolved against the SERVICIO records.
						ele.FlujoDatasetFK.Add(new() // FLUJO DATASET
						{
							IdEntorno = entorno.Id,
							IdElemento = (ushort)dr.id_elemento,
							Id = id,
							Tipo = GEnums.TipoSeccion.Servicio,
							IdDataset = idn,
							IdSytaLia = fn,
							Nombre = dr.nombre,
							Descripcion = string.IsNullOrEmpty(dr.descripcion) ? null : dr.descripcion,
							Interno = dr.interno,
							Cantidad = dr.cantidad,
							IduCantidad = dr.idu_cantidad,
							IdtCantidad = dr.Isidt_cantidadNull() ? null : (ushort)dr.idt_cantidad,
							Cantidad2 = dr.IsduracionNull() ? null : dr.duracion,
							IduCantidad2 = dr.Isidu_duracionNull() ? null : dr.idu_duracion,
							IdtCantidad2 = dr.Isidt_duracionNull() ? null : (ushort)dr.idt_duracion,
							CantidadUA = dr.cantidad_ua,
							IduCantidadUA = dr.idu_cantidad_ua,
							IdtCantidadUA = dr.Isidt_cantidad_uaNull() ? null : (ushort)dr.idt_cantidad_ua,
							Asignacion = dr.asignacion,
							IdtAsignacion = dr.Isidt_asignacionNull() ? null : (ushort)dr.idt_asignacion,
							Coste = dr.coste,
							IduCoste = dr.idu_coste,
							IdtCoste = dr.Isidt_costeNull() ? null : (ushort)dr.idt_coste,
							Calidad = dr.calidad,
						});
					}
				}

				// USOTERRENO
				foreach (DataSetAire.USOTERRENORow dr in etn.USOTERRENO)
				{
					ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.ACV.Elemento ele = acv.Elementos.Find(x => x.Id == (ushort)dr.id_elemento);
					uint? idn = conv.Find(x => x.Id == dr.id_usoterreno && x.Tabla == Tablas.USOTERRENO)?.IdNuevo;
					uint? fn = idn == null ? convFijos.Find(x => x.Id == dr.id_usoterreno && x.Tabla == Tablas.USOTERRENO)?.IdNuevo : null;
					if (fn != null || idn != null)
					{
						ushort id = dic[(ushort)dr.id_elemento];
						dic[(ushort)dr.id_elemento]++;
						// Same mapping as RESIDUO, with ids resolved against the USOTERRENO
						// records.
						ele.FlujoDatasetFK.Add(new() // FLUJO DATASET
						{
							IdEntorno = entorno.Id,
							IdElemento = (ushort)dr.id_elemento,
							Id = id,
							Tipo = GEnums.TipoSeccion.UsoTerreno,
							IdDataset = idn,
							IdSytaLia = fn,
							Nombre = dr.nombre,
							Descripcion = string.IsNullOrEmpty(dr.descripcion) ? null : dr.descripcion,
							Interno = dr.interno,
							Cantidad = dr.cantidad,
							IduCantidad = dr.idu_cantidad,
							IdtCantidad = dr.Isidt_cantidadNull() ? null : (ushort)dr.idt_cantidad,
							Cantidad2 = dr.IsduracionNull() ? null : dr.duracion,
							IduCantidad2 = dr.Isidu_duracionNull() ? null : dr.idu_duracion,
							IdtCantidad2 = dr.Isidt_duracionNull() ? null : (ushort)dr.idt_duracion,
							CantidadUA = dr.cantidad_ua,
							IduCantidadUA = dr.idu_cantidad_ua,
							IdtCantidadUA = dr.Isidt_cantidad_uaNull() ? null : (ushort)dr.idt_cantidad_ua,
							Asignacion = dr.asignacion,
							IdtAsignacion = dr.Isidt_asignacionNull() ? null : (ushort)dr.idt_asignacion,
							Coste = dr.coste,
							IduCoste = dr.idu_coste,
							IdtCoste = dr.Isidt_costeNull() ? null : (ushort)dr.idt_coste,
							Calidad = dr.calidad,
						});
					}
				}

				// VEHICULO
				foreach (DataSetAire.VEHICULORow dr in etn.VEHICULO)
				{
					ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.ACV.Elemento ele = acv.Elementos.Find(x => x.Id == (ushort)dr.id_elemento);
					uint? idn;
					uint? fn;
					// A vehicle row resolves through its vehicle id when present, otherwise
					// through its fuel id; with neither, both stay null and the row is dropped.
					if (!dr.Isid_vehiculoNull())
					{
						idn = conv.Find(x => x.Id == dr.id_vehiculo && x.Tabla == Tablas.VEHICULO)?.IdNuevo;
						fn = idn == null ? convFijos.Find(x => x.Id == dr.id_vehiculo && x.Tabla == Tablas.VEHICULO)?.IdNuevo : null;
					}
					else if (!dr.Isid_combustibleNull())
					{
						// Here the fuel id is matched against COMBUSTIBLE records, so the flow's
						// IdDataset or IdSytaLia then refers to a fuel record.
						idn = conv.Find(x => x.Id == dr.id_combustible && x.Tabla == Tablas.COMBUSTIBLE)?.IdNuevo;
						fn = idn == null ? convFijos.Find(x => x.Id == dr.id_combustible && x.Tabla == Tablas.COMBUSTIBLE)?.IdNuevo : null;
					}
					else fn = idn = null;
					if (fn != null || idn != null)
					{
						ushort id = dic[(ushort)dr.id_elemento];
						dic[(ushort)dr.id_elemento]++;
						// Distances fill the general quantity slots: distancia goes into Cantidad
						// and distancia_vuelta into Cantidad2. The fuel quantity and its units,
						// passengers and trips go to VehiculoFK, which shares the flow id.
						ele.FlujoDatasetFK.Add(new() // FLUJO DATASET
						{
							IdEntorno = entorno.Id,
							IdElemento = (ushort)dr.id_elemento,
							Id = id,
							Tipo = GEnums.TipoSeccion.Vehiculo,
							IdDataset = idn,
							IdSytaLia = fn,
							Nombre = dr.nombre,
							Descripcion = string.IsNullOrEmpty(dr.descripcion) ? null : dr.descripcion,
							Interno = dr.interno,
							Cantidad = dr.distancia,
							IduCantidad = dr.idu_distancia,
							Idu2Cantidad = dr.Isidu_cantidad_divisorNull() ? null : dr.idu_cantidad_divisor,
							IdtCantidad = dr.Isidt_distanciaNull() ? null : (ushort)dr.idt_distancia,
							Cantidad2 = dr.distancia_vuelta,
							IduCantidad2 = dr.idu_distancia_vuelta,
							IdtCantidad2 = dr.Isidt_distancia_vueltaNull() ? null : (ushort)dr.idt_distancia_vuelta,
							CantidadUA = dr.cantidad_ua,
							IduCantidadUA = dr.idu_cantidad_ua,
							IdtCantidadUA = dr.Isidt_cantidad_uaNull() ? null : (ushort)dr.idt_cantidad_ua,
							Asignacion = dr.asignacion,
							IdtAsignacion = dr.Isidt_asignacionNull() ? null : (ushort)dr.idt_asignacion,
							Coste = dr.coste,
							IduCoste = dr.idu_coste,
							IdtCoste = dr.Isidt_costeNull() ? null : (ushort)dr.idt_coste,
							Calidad = dr.calidad,
							VehiculoFK = new() // VEHICULO
							{
								IdEntorno = entorno.Id,
								IdElemento = (ushort)dr.id_elemento,
								Id = id,
								CantidadCombustible = dr.IscantidadNull() ? null : dr.cantidad, // Variable no reducible
								IdtCantidadCombustible = dr.Isidt_cantidadNull() ? null : (ushort)dr.idt_cantidad, // Variable no reducible
								IduCombustible = dr.Isidu_cantidadNull() ? null : dr.idu_cantidad, // Variable no reducible
								PorPasajero = dr.Ispor_pasajeroNull() ? null : dr.por_pasajero,
								Viajes = dr.viajes,
								IdtViajes = dr.Isidt_viajesNull() ? null : (ushort)dr.idt_viajes, // Variable no reducible
							}
						});
					}
				}

				// FLUJOELEMENTAL
				foreach (DataSetAire.FLUJOELEMENTALRow dr in etn.FLUJOELEMENTAL)
				{
					// Elemental flows are not resolved through conv or convFijos and keep their V3
					// row id instead of a dic counter. They go to their own list, so their ids
					// never mix with dataset flow ids.
					acv.Elementos.Find(x => x.Id == (ushort)dr.id_elemento).FlujoElementalFK.Add(new()
					{
						IdEntorno = entorno.Id,
						IdElemento = (ushort)dr.id_elemento,
						Id = (ushort)dr.id,
						IdFlujoElemental = dr.id_flujoelemental,
						Nombre = dr.nombre,
						Descripcion = string.IsNullOrEmpty(dr.descripcion) ? null : dr.descripcion,
						Interno = dr.interno,
						Cantidad = dr.cantidad,
						IduCantidad = dr.idu_cantidad,
						IdtCantidad = dr.Isidt_cantidadNull() ? null : (ushort)dr.idt_cantidad,
						CantidadUA = dr.cantidad_ua,
						IduCantidadUA = dr.idu_cantidad_ua,
						IdtCantidadUA = dr.Isidt_cantidad_uaNull() ? null : (ushort)dr.idt_cantidad_ua,
						Asignacion = dr.asignacion,
						IdtAsignacion = dr.Isidt_asignacionNull() ? null : (ushort)dr.idt_asignacion,
						Coste = dr.coste,
						IduCoste = dr.idu_coste,
						IdtCoste = dr.Isidt_costeNull() ? null : (ushort)dr.idt_coste,
						Calidad = dr.calidad,
					});
				}

				// ECOINVENT
				foreach (DataSetAire.ECOINVENTRow dr in etn.ECOINVENT)
				{
					// Ecoinvent flows are copied the same way and keep their V3 ids. The second
					// quantity and its units and tag stay null when null in V3.
					acv.Elementos.Find(x => x.Id == (ushort)dr.id_elemento).FlujoEcoinventFK.Add(new()
					{
						IdEntorno = entorno.Id,
						IdElemento = (ushort)dr.id_elemento,
						Id = (ushort)dr.id,
						IdEcoinvent = dr.id_ecoinvent,
						Electricidad = dr.electricidad,
						Nombre = dr.nombre,
						Descripcion = string.IsNullOrEmpty(dr.descripcion) ? null : dr.descripcion,
						Interno = dr.interno,
						Cantidad = dr.cantidad,
						IduCantidad = dr.idu_cantidad,
						IdtCantidad = dr.Isidt_cantidadNull() ? null : (ushort)dr.idt_cantidad,
						Cantidad2 = dr.Iscantidad2Null() ? null : dr.cantidad2,
						IduCantidad2 = dr.Isidu_cantidad2Null() ? null : dr.idu_cantidad2,
						IdtCantidad2 = dr.Isidt_cantidad2Null() ? null : (ushort)dr.idt_cantidad2,
						CantidadUA = dr.cantidad_ua,
						IduCantidadUA = dr.idu_cantidad_ua,
						IdtCantidadUA = dr.Isidt_cantidad_uaNull() ? null : (ushort)dr.idt_cantidad_ua,
						Asignacion = dr.asignacion,
						IdtAsignacion = dr.Isidt_asignacionNull() ? null : (ushort)dr.idt_asignacion,
						Coste = dr.coste,
						IduCoste = dr.idu_coste,
						IdtCoste = dr.Isidt_costeNull() ? null : (ushort)dr.idt_coste,
						Calidad = dr.calidad,
					});
				}

				// ECOINVENT_AGREGADO
				foreach (DataSetAire.ECOINVENT_AGREGADORow dr in etn.ECOINVENT_AGREGADO)
				{
					// Aggregated ecoinvent flows keep their V3 id plus the id and unit of the
					// aggregated element. The optional second unit and base ecoinvent id are null
					// when null in V3, and these flows carry no cost fields.
					acv.Elementos.Find(x => x.Id == (ushort)dr.id_elemento).FlujoEcoinventAgregadoFK.Add(new()
					{
						IdEntorno = entorno.Id,
						IdElemento = (ushort)dr.id_elemento,
						Id = (ushort)dr.id,
						IdElementoAgregado = (ushort)dr.id_elemento_agregado,
						IduElementoAgregado = dr.idu_elemento_agregado,
						IduElementoAgregado2 = dr.Isidu_elemento_agregado_unidad2Null() ? null : dr.idu_elemento_agregado_unidad2,
						IdEcoinventBase = dr.Isid_ecoinvent_baseNull() ? null : dr.id_ecoinvent_base,
						Electricidad = dr.electricidad,
						Interno = dr.interno,
						Cantidad = dr.cantidad,
						IduCantidad = dr.idu_cantidad,
						IdtCantidad = dr.Isidt_cantidadNull() ? null : (ushort)dr.idt_cantidad,
						Cantidad2 = dr.Iscantidad2Null() ? null : dr.cantidad2,
						IduCantidad2 = dr.Isidu_cantidad2Null() ? null : dr.idu_cantidad2,
						IdtCantidad2 = dr.Isidt_cantidad2Null() ? null : (ushort)dr.idt_cantidad2,
						CantidadUA = dr.cantidad_ua,
						IduCantidadUA = dr.idu_cantidad_ua,
						IdtCantidadUA = dr.Isidt_cantidad_uaNull() ? null : (ushort)dr.idt_cantidad_ua,
						Asignacion = dr.asignacion,
						IdtAsignacion = dr.Isidt_asignacionNull() ? null : (ushort)dr.idt_asignacion,
						Calidad = dr.calidad,
					});
				}
			}
		}
	}
}
