/*
 * Builds the new model's unit-process flow rows from the flow tables of the source DataSet
 * dsFuentes, one block at a time, for storage, fuel, energy, raw material, waste, service, land
 * use and vehicle datasets. Each block walks the non-negative parents in id order and picks their
 * flow rows. It resolves the one referenced dataset through convFijos or conv, and collects
 * DatasetUPR rows in a shared list that is appended to ds.Flujos.UPRs when the block ends. Fuel
 * flows are scaled by a per-fuel factor, and a vehicle with a fuel gets that fuel's flows scaled
 * by its consumption in place of its own rows. conv, convFijos, dsFuentes and ctxV4 are shared
 * state that must be filled before the call, and dsFuentes changes along the way because id_tipo
 * is written back onto every remapped flow row.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows;
using Microsoft.EntityFrameworkCore;
using ConversionesDatosV4.AireV3_18_0_0.DataSetsBase;
using ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Fuentes;
using ConversionesDatosV4.AireV3_18_0_0.DataSetsBase.Fuentes_Comunes;
using ConversionesDatosV4.AireV3_18_0_0.GEnums;
using Globales;
using static Globales.Unidades;
using V3aV4.BDFuentes.BDEnMemoria.SytaLia;
using InternalUnidades = Globales.Unidades;
using ModeloDatasetUPR = V3aV4.BDFuentes.BDEnMemoria.SytaLia.Modelo.DatasetUPR;

namespace V3aV4
{
    internal partial class CModificarBD
    {

        /// <summary>
        /// Copies the unit-process flows of every source dataset into ds.Flujos.UPRs, one block per
        /// source table, remapping each referenced id through conv or convFijos. The fuel block
        /// must run before the vehicle block, because vehicles with a fuel copy that fuel's flows
        /// from ds.Flujos.UPRs.
        /// </summary>
        private void Fase4()
        {
			// The cast throws InvalidCastException if ctxV4.Datasets is of another type. Every
			// block writes through ds.Flujos.UPRs, and the vehicle block also reads ds.Datasets,
			// so all of them depend on this one object.
			DatasetsUsuario ds = (DatasetsUsuario)ctxV4.Datasets;
			// This list is reused by every block. Each block adds its rows to ds.Flujos.UPRs and
			// then clears the list, so nothing is added twice.
			List<DatasetUPR> upr = [];

			#region Fuentes no controladas en DS V3
			// Parents are visited in ascending id order. Within this block, the rows appended to
			// ds.Flujos.UPRs are therefore ordered by parent id first and flow id second.
			DataView dvFuentes = new(dsFuentes.Tables["ALMACEN"]) { Sort = "id" };
			foreach (DataRowView vistaFuente in dvFuentes)
			{
				// Storage parents are read as FUENTE_DURACIONRow, and the cast throws
				// InvalidCastException for a row of another type. Only id is read from the parent,
				// so the parent row only decides which flows are copied.
				DataSetFuentes.FUENTE_DURACIONRow fuente = (DataSetFuentes.FUENTE_DURACIONRow)vistaFuente.Row;
				// Rows with a negative id are skipped, and so are their flows.
				if(fuente.id >= 0)
				{
					// Flow ids restart at 1 for each parent dataset, so an Id is only unique
					// within one IdPadre. It is a ushort, so a parent with more than 65535 flows
					// would wrap back to 0.
					ushort index = 1;
					// Every row of the UPR table is scanned once for each parent, and only rows
					// whose id_dataset matches are kept. The sort by id fixes the order in which
					// the Ids are numbered.
					DataView dvFuentesUPR = new(dsFuentes.Tables["ALMACEN_UPR"]) { Sort = "id" };
					// Matching is driven from the parent loop. A UPR row whose id_dataset names a
					// parent with a negative id, or no parent at all, is never copied.
					foreach(DataRowView vistaFuenteUPR in dvFuentesUPR)
					{
						DataSetFuentes.UPRRow fuenteUPR = (DataSetFuentes.UPRRow)vistaFuenteUPR.Row;
						if(fuenteUPR.id_dataset == fuente.id)
						{
							// idDato first holds the referenced row's source id. After remapping
							// it holds the new id from conv, or null when the reference went
							// through convFijos. idDatoSF is set only in the convFijos case, so at
							// most one of IdDataset and IdSytaLia ends up non-null.
							uint? idDato = null;
							uint? idDatoSF = null;
							// This default never reaches a lookup when no reference is set,
							// because idDato then stays null and the remapping is skipped.
							Tablas miTabla = Tablas.ALMACEN;
							// Only the first non-null reference in this order is used (almacen,
							// combustible, energia, materiaprima, residuo, servicio, usoterreno,
							// vehiculo). Any later reference set on the same row is ignored.
							if (!fuenteUPR.Isid_almacenNull())
							{
								// The branch records the source table together with the id because
								// conv and convFijos are searched on that pair. The same number in
								// two tables can therefore map to two different new ids.
								idDato = (uint)fuenteUPR.id_almacen;
								miTabla = Tablas.ALMACEN;
							}
							else if (!fuenteUPR.Isid_combustibleNull())
							{
								idDato = (uint)fuenteUPR.id_combustible;
								miTabla = Tablas.COMBUSTIBLE;
							}
							else if (!fuenteUPR.Isid_energiaNull())
							{
								idDato = (uint)fuenteUPR.id_energia;
								miTabla = Tablas.ENERGIA;
							}
							else if (!fuenteUPR.Isid_materiaprimaNull())
							{
								idDato = (uint)fuenteUPR.id_materiaprima;
								miTabla = Tablas.MATERIAPRIMA;
							}
							else if (!fuenteUPR.Isid_residuoNull())
							{
								idDato = (uint)fuenteUPR.id_residuo;
								miTabla = Tablas.RESIDUO;
							}
							else if (!fuenteUPR.Isid_servicioNull())
							{
								idDato = (uint)fuenteUPR.id_servicio;
								miTabla = Tablas.SERVICIO;
							}
							else if (!fuenteUPR.Isid_usoterrenoNull())
							{
								idDato = (uint)fuenteUPR.id_usoterreno;
								miTabla = Tablas.USOTERRENO;
							}
							else if (!fuenteUPR.Isid_vehiculoNull())
							{
								idDato = (uint)fuenteUPR.id_vehiculo;
								miTabla = Tablas.VEHICULO;
							}

							// If no reference is set, both ids stay null and id_tipo keeps its
							// value from the source row.
							if(idDato is not null)
							{
								// A match in convFijos wins over conv. The flow then points only
								// at IdSytaLia, and IdDataset is cleared. id_tipo is written
								// back onto the source row, so dsFuentes itself is changed, and
								// Tipo below reads this new value.
								if(convFijos.Any(x => x.Id == (long)idDato && x.Tabla == miTabla))
								{
									// Any has just confirmed a match with the same predicate, so
									// this First cannot throw. The list is scanned twice for the
									// same entry.
									idDatoSF = convFijos.First(x => x.Id == (long)idDato && x.Tabla == miTabla).IdNuevo;
									idDato = null;
									fuenteUPR.id_tipo = 2;
								}
								else
								{
									// First throws InvalidOperationException when conv has no
									// entry for this id and table. The same holds for the IdPadre
									// lookup below, so every referenced dataset must already be
									// mapped.
									idDato = conv.First(x => x.Id == (long)idDato && x.Tabla == miTabla).IdNuevo;
									// id_tipo 1 marks a flow remapped through conv and 2 one
									// remapped through convFijos. The cast to TipoFlujo below
									// turns this number into the flow type.
									fuenteUPR.id_tipo = 1;
								}
							}

							// Id is read before the increment, so the first flow of a parent gets
							// 1 and the next gets 2. IdPadre is looked up once per flow, not once
							// per parent. A parent with no flows is therefore never looked up and
							// cannot make conv.First throw.
							upr.Add(new DatasetUPR()
							{
								Id = index++,
								IdPadre = conv.First(x => x.Id == fuenteUPR.id_dataset && x.Tabla == Tablas.ALMACEN).IdNuevo,
								Tipo = (TipoFlujo)fuenteUPR.id_tipo,
								IdCompuesto = fuenteUPR.Isid_compuestoNull() ? null : fuenteUPR.id_compuesto,
								IdFantasma = fuenteUPR.Isid_fantasmaNull() ? null : fuenteUPR.id_fantasma,
								IdDataset = idDato,
								IdEcoinvent = fuenteUPR.Isid_ecoinventNull() ? null : fuenteUPR.id_ecoinvent,
								IdSytaLia = idDatoSF,
								Cantidad = fuenteUPR.cantidad,
								IduCantidad = fuenteUPR.idu_cantidad,
								IduCantidad2 = fuenteUPR.Isidu_cantidad2Null() ? null : fuenteUPR.idu_cantidad2,
								Calidad = (ushort)fuenteUPR.calidad,
							});
						}
					}
				}
			}
			// The storage flows are appended in one step after every parent is done. If a lookup
			// throws partway through the block, none of this block's rows reach ds.Flujos.UPRs.
			ds.Flujos.UPRs.AddRange(upr);
			upr.Clear();

			// The fuel block keeps the storage block's reference chain and remapping unchanged. It
			// differs in the COMBUSTIBLERow type, in looking up IdPadre under Tablas.COMBUSTIBLE,
			// and in applying a per-fuel factor to Cantidad.
			DataView vistaCombust = new(dsFuentes.Tables["COMBUSTIBLE"]) { Sort = "id" };
			foreach (DataRowView vistaFuente in vistaCombust)
			{
				DataSetFuentes.COMBUSTIBLERow fuente = (DataSetFuentes.COMBUSTIBLERow)vistaFuente.Row;
				if (fuente.id >= 0)
				{
					ushort index = 1;
					// When there is no calorific value, the factor stays 1 and the flows are
					// copied unscaled.
					double factor = 1;
					// With a density, the calorific value is first divided by the SI size of one
					// idu_poder_calorifico_divisor unit and then multiplied by the density in SI.
					// For example, take one idu_para unit at 2 in SI, a calorific value of 40 in
					// SI, one divisor unit at 4 in SI and a density of 0.5 in SI: 1/2 × (40 / 4) ×
					// 0.5 = 2.5. The branch without a density does not read
					// idu_poder_calorifico_divisor. A zero SI size for idu_para gives an infinite
					// factor, since double division does not throw.
					if (!fuente.Ispoder_calorificoNull())
					{
						// Without a density, factor = calorific value in SI / SI size of one
						// reference unit. For example, if one idu_para unit is 2 in SI and the
						// calorific value is 40 in SI, the factor is 20.
						if(fuente.IsdensidadNull())
							factor = 1 / GCUnidades.ConvertirSI(fuente.idu_para, 1) * GCUnidades.ConvertirSI(fuente.idu_poder_calorifico_dividendo, fuente.poder_calorifico);
						else
							factor = 1 / GCUnidades.ConvertirSI(fuente.idu_para, 1) * (GCUnidades.ConvertirSI(fuente.idu_poder_calorifico_dividendo, fuente.poder_calorifico) / GCUnidades.ConvertirSI(fuente.idu_poder_calorifico_divisor, 1)) * GCUnidades.ConvertirSI(fuente.idu_densidad_dividendo, fuente.densidad);
					}
					// Every fuel flow quantity is multiplied by this fuel's factor. This is the
					// only block that rescales Cantidad while copying from the source rows.
					DataView dvFuentesUPR = new(dsFuentes.Tables["COMBUSTIBLE_UPR"]) { Sort = "id" };
					// The factor is computed once per fuel, before this loop, so every flow of
					// that fuel shares the same multiplier.
					foreach (DataRowView vistaFuenteUPR in dvFuentesUPR)
					{
						DataSetFuentes.UPRRow fuenteUPR = (DataSetFuentes.UPRRow)vistaFuenteUPR.Row;
						if (fuenteUPR.id_dataset == fuente.id)
						{
							uint? idDato = null;
							uint? idDatoSF = null;
							Tablas miTabla = Tablas.ALMACEN;
							if (!fuenteUPR.Isid_almacenNull())
							{
								idDato = (uint)fuenteUPR.id_almacen;
								miTabla = Tablas.ALMACEN;
							}
							else if (!fuenteUPR.Isid_combustibleNull())
							{
								idDato = (uint)fuenteUPR.id_combustible;
								miTabla = Tablas.COMBUSTIBLE;
							}
							else if (!fuenteUPR.Isid_energiaNull())
							{
								idDato = (uint)fuenteUPR.id_energia;
								miTabla = Tablas.ENERGIA;
							}
							else if (!fuenteUPR.Isid_materiaprimaNull())
							{
								idDato = (uint)fuenteUPR.id_materiaprima;
								miTabla = Tablas.MATERIAPRIMA;
							}
							else if (!fuenteUPR.Isid_residuoNull())
							{
								idDato = (uint)fuenteUPR.id_residuo;
								miTabla = Tablas.RESIDUO;
							}
							else if (!fuenteUPR.Isid_servicioNull())
							{
								idDato = (uint)fuenteUPR.id_servicio;
								miTabla = Tablas.SERVICIO;
							}
							else if (!fuenteUPR.Isid_usoterrenoNull())
							{
								idDato = (uint)fuenteUPR.id_usoterreno;
								miTabla = Tablas.USOTERRENO;
							}
							else if (!fuenteUPR.Isid_vehiculoNull())
							{
								idDato = (uint)fuenteUPR.id_vehiculo;
								miTabla = Tablas.VEHICULO;
							}

							if (idDato is not null)
							{
								if (convFijos.Any(x => x.Id == (long)idDato && x.Tabla == miTabla))
								{
									idDatoSF = convFijos.First(x => x.Id == (long)idDato && x.Tabla == miTabla).IdNuevo;
									idDato = null;
									fuenteUPR.id_tipo = 2;
								}
								else
								{
									// An unmapped reference makes First throw here. The fuel rows
									// gathered so far are then never added, because this block's
									// AddRange has not run yet.
									idDato = conv.First(x => x.Id == (long)idDato && x.Tabla == miTabla).IdNuevo;
									fuenteUPR.id_tipo = 1;
								}
							}


							// For example, a flow with cantidad 3 on a fuel whose factor is 20 is
							// stored with Cantidad 60. The unit fields are copied unchanged, so
							// the scaled number is stored against the source idu_cantidad.
							upr.Add(new DatasetUPR()
							{
								Id = index++,
								IdPadre = conv.First(x => x.Id == fuenteUPR.id_dataset && x.Tabla == Tablas.COMBUSTIBLE).IdNuevo,
								Tipo = (TipoFlujo)fuenteUPR.id_tipo,
								IdCompuesto = fuenteUPR.Isid_compuestoNull() ? null : fuenteUPR.id_compuesto,
								IdFantasma = fuenteUPR.Isid_fantasmaNull() ? null : fuenteUPR.id_fantasma,
								IdDataset = idDato,
								IdEcoinvent = fuenteUPR.Isid_ecoinventNull() ? null : fuenteUPR.id_ecoinvent,
								IdSytaLia = idDatoSF,
								Cantidad = fuenteUPR.cantidad * factor,
								IduCantidad = fuenteUPR.idu_cantidad,
								IduCantidad2 = fuenteUPR.Isidu_cantidad2Null() ? null : fuenteUPR.idu_cantidad2,
								Calidad = (ushort)fuenteUPR.calidad,
							});
						}
					}
				}
			}
			// From here on, the scaled fuel flows are part of ds.Flujos.UPRs. A vehicle that uses
			// one of these fuels therefore ends up with cantidad × factor × factorDatos, so
			// cantidad 3, factor 20 and factorDatos 0.5 give 30.
			ds.Flujos.UPRs.AddRange(upr);
			upr.Clear();

			// The energy, raw material, waste, service and land-use blocks differ from the storage
			// block only in three ways: the table names, the Tablas value used for the IdPadre
			// lookup, and, for energy and raw material, the parent row type. Cantidad is copied
			// without scaling in all of them.
			DataView dvEnergia = new(dsFuentes.Tables["ENERGIA"]) { Sort = "id" };
			foreach (DataRowView vistaFuente in dvEnergia)
			{
				// Energy parents are read as FUENTE_NORMALRow, unlike the storage parents. The
				// cast throws InvalidCastException if the ENERGIA table holds rows of another
				// type.
				DataSetFuentes.FUENTE_NORMALRow fuente = (DataSetFuentes.FUENTE_NORMALRow)vistaFuente.Row;
				if (fuente.id >= 0)
				{
					ushort index = 1;
					DataView dvFuentesUPR = new(dsFuentes.Tables["ENERGIA_UPR"]) { Sort = "id" };
					foreach (DataRowView vistaFuenteUPR in dvFuentesUPR)
					{
						DataSetFuentes.UPRRow fuenteUPR = (DataSetFuentes.UPRRow)vistaFuenteUPR.Row;
						// id_dataset is compared with the energy row's source id. The new id is
						// used only for IdPadre.
						if (fuenteUPR.id_dataset == fuente.id)
						{
							uint? idDato = null;
							uint? idDatoSF = null;
							Tablas miTabla = Tablas.ALMACEN;
							if (!fuenteUPR.Isid_almacenNull())
							{
								idDato = (uint)fuenteUPR.id_almacen;
								miTabla = Tablas.ALMACEN;
							}
							else if (!fuenteUPR.Isid_combustibleNull())
							{
								idDato = (uint)fuenteUPR.id_combustible;
								miTabla = Tablas.COMBUSTIBLE;
							}
							else if (!fuenteUPR.Isid_energiaNull())
							{
								idDato = (uint)fuenteUPR.id_energia;
								miTabla = Tablas.ENERGIA;
							}
							else if (!fuenteUPR.Isid_materiaprimaNull())
							{
								idDato = (uint)fuenteUPR.id_materiaprima;
								miTabla = Tablas.MATERIAPRIMA;
							}
							else if (!fuenteUPR.Isid_residuoNull())
							{
								idDato = (uint)fuenteUPR.id_residuo;
								miTabla = Tablas.RESIDUO;
							}
							else if (!fuenteUPR.Isid_servicioNull())
							{
								idDato = (uint)fuenteUPR.id_servicio;
								miTabla = Tablas.SERVICIO;
							}
							else if (!fuenteUPR.Isid_usoterrenoNull())
							{
								idDato = (uint)fuenteUPR.id_usoterreno;
								miTabla = Tablas.USOTERRENO;
							}
							else if (!fuenteUPR.Isid_vehiculoNull())
							{
								idDato = (uint)fuenteUPR.id_vehiculo;
								miTabla = Tablas.VEHICULO;
							}

							// A flow that references another energy dataset goes through the same
							// lookups, keyed on Tablas.ENERGIA. References from a dataset to its
							// own table get no special handling.
							if (idDato is not null)
							{
								if (convFijos.Any(x => x.Id == (long)idDato && x.Tabla == miTabla))
								{
									idDatoSF = convFijos.First(x => x.Id == (long)idDato && x.Tabla == miTabla).IdNuevo;
									idDato = null;
									fuenteUPR.id_tipo = 2;
								}
								else
								{
									idDato = conv.First(x => x.Id == (long)idDato && x.Tabla == miTabla).IdNuevo;
									fuenteUPR.id_tipo = 1;
								}
							}

							// IdPadre is looked up under Tablas.ENERGIA. Energy parent ids must
							// therefore be mapped in conv under that table, even when the same
							// number is already mapped under another table.
							upr.Add(new DatasetUPR()
							{
								Id = index++,
								IdPadre = conv.First(x => x.Id == fuenteUPR.id_dataset && x.Tabla == Tablas.ENERGIA).IdNuevo,
								Tipo = (TipoFlujo)fuenteUPR.id_tipo,
								IdCompuesto = fuenteUPR.Isid_compuestoNull() ? null : fuenteUPR.id_compuesto,
								IdFantasma = fuenteUPR.Isid_fantasmaNull() ? null : fuenteUPR.id_fantasma,
								IdDataset = idDato,
								IdEcoinvent = fuenteUPR.Isid_ecoinventNull() ? null : fuenteUPR.id_ecoinvent,
								IdSytaLia = idDatoSF,
								Cantidad = fuenteUPR.cantidad,
								IduCantidad = fuenteUPR.idu_cantidad,
								IduCantidad2 = fuenteUPR.Isidu_cantidad2Null() ? null : fuenteUPR.idu_cantidad2,
								Calidad = (ushort)fuenteUPR.calidad,
							});
						}
					}
				}
			}
			// Energy flows are appended after the fuel flows and before the raw-material flows,
			// which keeps the block order in ds.Flujos.UPRs.
			ds.Flujos.UPRs.AddRange(upr);
			upr.Clear();

			// Raw-material parents are read through the same FUENTE_NORMALRow type as the energy
			// parents.
			DataView dvMateria = new(dsFuentes.Tables["MATERIAPRIMA"]) { Sort = "id" };
			foreach (DataRowView vistaFuente in dvMateria)
			{
				// The cast throws InvalidCastException if MATERIAPRIMA holds rows of another type.
				DataSetFuentes.FUENTE_NORMALRow fuente = (DataSetFuentes.FUENTE_NORMALRow)vistaFuente.Row;
				if (fuente.id >= 0)
				{
					ushort index = 1;
					DataView dvFuentesUPR = new(dsFuentes.Tables["MATERIAPRIMA_UPR"]) { Sort = "id" };
					foreach (DataRowView vistaFuenteUPR in dvFuentesUPR)
					{
						DataSetFuentes.UPRRow fuenteUPR = (DataSetFuentes.UPRRow)vistaFuenteUPR.Row;
						// Only MATERIAPRIMA_UPR rows whose id_dataset equals this raw material's
						// source id are collected for it.
						if (fuenteUPR.id_dataset == fuente.id)
						{
							uint? idDato = null;
							uint? idDatoSF = null;
							Tablas miTabla = Tablas.ALMACEN;
							if (!fuenteUPR.Isid_almacenNull())
							{
								idDato = (uint)fuenteUPR.id_almacen;
								miTabla = Tablas.ALMACEN;
							}
							else if (!fuenteUPR.Isid_combustibleNull())
							{
								idDato = (uint)fuenteUPR.id_combustible;
								miTabla = Tablas.COMBUSTIBLE;
							}
							else if (!fuenteUPR.Isid_energiaNull())
							{
								idDato = (uint)fuenteUPR.id_energia;
								miTabla = Tablas.ENERGIA;
							}
							else if (!fuenteUPR.Isid_materiaprimaNull())
							{
								idDato = (uint)fuenteUPR.id_materiaprima;
								miTabla = Tablas.MATERIAPRIMA;
							}
							else if (!fuenteUPR.Isid_residuoNull())
							{
								idDato = (uint)fuenteUPR.id_residuo;
								miTabla = Tablas.RESIDUO;
							}
							else if (!fuenteUPR.Isid_servicioNull())
							{
								idDato = (uint)fuenteUPR.id_servicio;
								miTabla = Tablas.SERVICIO;
							}
							else if (!fuenteUPR.Isid_usoterrenoNull())
							{
								idDato = (uint)fuenteUPR.id_usoterreno;
								miTabla = Tablas.USOTERRENO;
							}
							else if (!fuenteUPR.Isid_vehiculoNull())
							{
								idDato = (uint)fuenteUPR.id_vehiculo;
								miTabla = Tablas.VEHICULO;
							}

							if (idDato is not null)
							{
								if (convFijos.Any(x => x.Id == (long)idDato && x.Tabla == miTabla))
								{
									idDatoSF = convFijos.First(x => x.Id == (long)idDato && x.Tabla == miTabla).IdNuevo;
									idDato = null;
									fuenteUPR.id_tipo = 2;
								}
								else
								{
									idDato = conv.First(x => x.Id == (long)idDato && x.Tabla == miTabla).IdNuevo;
									fuenteUPR.id_tipo = 1;
								}
							}

							// IdPadre is looked up under Tablas.MATERIAPRIMA. conv must hold an
							// entry for every raw-material parent that has at least one flow, or
							// First throws.
							upr.Add(new DatasetUPR()
							{
								Id = index++,
								IdPadre = conv.First(x => x.Id == fuenteUPR.id_dataset && x.Tabla == Tablas.MATERIAPRIMA).IdNuevo,
								Tipo = (TipoFlujo)fuenteUPR.id_tipo,
								IdCompuesto = fuenteUPR.Isid_compuestoNull() ? null : fuenteUPR.id_compuesto,
								IdFantasma = fuenteUPR.Isid_fantasmaNull() ? null : fuenteUPR.id_fantasma,
								IdDataset = idDato,
								IdEcoinvent = fuenteUPR.Isid_ecoinventNull() ? null : fuenteUPR.id_ecoinvent,
								IdSytaLia = idDatoSF,
								Cantidad = fuenteUPR.cantidad,
								IduCantidad = fuenteUPR.idu_cantidad,
								IduCantidad2 = fuenteUPR.Isidu_cantidad2Null() ? null : fuenteUPR.idu_cantidad2,
								Calidad = (ushort)fuenteUPR.calidad,
							});
						}
					}
				}
			}
			// Raw-material flows are now in ds.Flujos.UPRs, and the list is emptied for the waste
			// block.
			ds.Flujos.UPRs.AddRange(upr);
			upr.Clear();

			// Waste parents share the FUENTE_DURACIONRow type with the storage parents.
			DataView dvResiduo = new(dsFuentes.Tables["RESIDUO"]) { Sort = "id" };
			foreach (DataRowView vistaFuente in dvResiduo)
			{
				DataSetFuentes.FUENTE_DURACIONRow fuente = (DataSetFuentes.FUENTE_DURACIONRow)vistaFuente.Row;
				if (fuente.id >= 0)
				{
					ushort index = 1;
					DataView dvFuentesUPR = new(dsFuentes.Tables["RESIDUO_UPR"]) { Sort = "id" };
					foreach (DataRowView vistaFuenteUPR in dvFuentesUPR)
					{
						DataSetFuentes.UPRRow fuenteUPR = (DataSetFuentes.UPRRow)vistaFuenteUPR.Row;
						// Waste flows are matched on the waste row's source id, the same way as in
						// the earlier blocks.
						if (fuenteUPR.id_dataset == fuente.id)
						{
							uint? idDato = null;
							uint? idDatoSF = null;
							Tablas miTabla = Tablas.ALMACEN;
							if (!fuenteUPR.Isid_almacenNull())
							{
								idDato = (uint)fuenteUPR.id_almacen;
								miTabla = Tablas.ALMACEN;
							}
							else if (!fuenteUPR.Isid_combustibleNull())
							{
								idDato = (uint)fuenteUPR.id_combustible;
								miTabla = Tablas.COMBUSTIBLE;
							}
							else if (!fuenteUPR.Isid_energiaNull())
							{
								idDato = (uint)fuenteUPR.id_energia;
								miTabla = Tablas.ENERGIA;
							}
							else if (!fuenteUPR.Isid_materiaprimaNull())
							{
								idDato = (uint)fuenteUPR.id_materiaprima;
								miTabla = Tablas.MATERIAPRIMA;
							}
							else if (!fuenteUPR.Isid_residuoNull())
							{
								idDato = (uint)fuenteUPR.id_residuo;
								miTabla = Tablas.RESIDUO;
							}
							else if (!fuenteUPR.Isid_servicioNull())
							{
								idDato = (uint)fuenteUPR.id_servicio;
								miTabla = Tablas.SERVICIO;
							}
							else if (!fuenteUPR.Isid_usoterrenoNull())
							{
								idDato = (uint)fuenteUPR.id_usoterreno;
								miTabla = Tablas.USOTERRENO;
							}
							else if (!fuenteUPR.Isid_vehiculoNull())
							{
								idDato = (uint)fuenteUPR.id_vehiculo;
								miTabla = Tablas.VEHICULO;
							}

							if (idDato is not null)
							{
								if (convFijos.Any(x => x.Id == (long)idDato && x.Tabla == miTabla))
								{
									idDatoSF = convFijos.First(x => x.Id == (long)idDato && x.Tabla == miTabla).IdNuevo;
									idDato = null;
									fuenteUPR.id_tipo = 2;
								}
								else
								{
									idDato = conv.First(x => x.Id == (long)idDato && x.Tabla == miTabla).IdNuevo;
									fuenteUPR.id_tipo = 1;
								}
							}

							// IdPadre is looked up under Tablas.RESIDUO, so each waste parent with
							// flows needs a conv entry under that table.
							upr.Add(new DatasetUPR()
                            {
                                Id = index++,
                                IdPadre = conv.First(x => x.Id == fuenteUPR.id_dataset && x.Tabla == Tablas.RESIDUO).IdNuevo,
                                Tipo = (TipoFlujo)fuenteUPR.id_tipo,
                                IdCompuesto = fuenteUPR.Isid_compuestoNull() ? null : fuenteUPR.id_compuesto,
                                IdFantasma = fuenteUPR.Isid_fantasmaNull() ? null : fuenteUPR.id_fantasma,
                                IdDataset = idDato,
                                IdEcoinvent = fuenteUPR.Isid_ecoinventNull() ? null : fuenteUPR.id_ecoinvent,
                                IdSytaLia = idDatoSF,
                                Cantidad = fuenteUPR.cantidad,
                                IduCantidad = fuenteUPR.idu_cantidad,
                                IduCantidad2 = fuenteUPR.Isidu_cantidad2Null() ? null : fuenteUPR.idu_cantidad2,
                                Calidad = (ushort)fuenteUPR.calidad,
                            });
						}
					}
				}
			}
			// Waste flows are appended before the service flows.
			ds.Flujos.UPRs.AddRange(upr);
			upr.Clear();

			// Service parents also use FUENTE_DURACIONRow and follow the same steps as the waste
			// block.
			DataView dvServicio = new(dsFuentes.Tables["SERVICIO"]) { Sort = "id" };
			foreach (DataRowView vistaFuente in dvServicio)
			{
				DataSetFuentes.FUENTE_DURACIONRow fuente = (DataSetFuentes.FUENTE_DURACIONRow)vistaFuente.Row;
				if (fuente.id >= 0)
				{
					ushort index = 1;
					DataView dvFuentesUPR = new(dsFuentes.Tables["SERVICIO_UPR"]) { Sort = "id" };
					foreach (DataRowView vistaFuenteUPR in dvFuentesUPR)
					{
						DataSetFuentes.UPRRow fuenteUPR = (DataSetFuentes.UPRRow)vistaFuenteUPR.Row;
						// Only SERVICIO_UPR rows whose id_dataset equals this service's source id
						// are collected.
						if (fuenteUPR.id_dataset == fuente.id)
						{
							uint? idDato = null;
							uint? idDatoSF = null;
							Tablas miTabla = Tablas.ALMACEN;
							if (!fuenteUPR.Isid_almacenNull())
							{
								idDato = (uint)fuenteUPR.id_almacen;
								miTabla = Tablas.ALMACEN;
							}
							else if (!fuenteUPR.Isid_combustibleNull())
							{
								idDato = (uint)fuenteUPR.id_combustible;
								miTabla = Tablas.COMBUSTIBLE;
							}
							else if (!fuenteUPR.Isid_energiaNull())
							{
								idDato = (uint)fuenteUPR.id_energia;
								miTabla = Tablas.ENERGIA;
							}
							else if (!fuenteUPR.Isid_materiaprimaNull())
							{
								idDato = (uint)fuenteUPR.id_materiaprima;
								miTabla = Tablas.MATERIAPRIMA;
							}
							else if (!fuenteUPR.Isid_residuoNull())
							{
								idDato = (uint)fuenteUPR.id_residuo;
								miTabla = Tablas.RESIDUO;
							}
							else if (!fuenteUPR.Isid_servicioNull())
							{
								idDato = (uint)fuenteUPR.id_servicio;
								miTabla = Tablas.SERVICIO;
							}
							else if (!fuenteUPR.Isid_usoterrenoNull())
							{
								idDato = (uint)fuenteUPR.id_usoterreno;
								miTabla = Tablas.USOTERRENO;
							}
							else if (!fuenteUPR.Isid_vehiculoNull())
							{
								idDato = (uint)fuenteUPR.id_vehiculo;
								miTabla = Tablas.VEHICULO;
							}

							if (idDato is not null)
							{
								if (convFijos.Any(x => x.Id == (long)idDato && x.Tabla == miTabla))
								{
									idDatoSF = convFijos.First(x => x.Id == (long)idDato && x.Tabla == miTabla).IdNuevo;
									idDato = null;
									fuenteUPR.id_tipo = 2;
								}
								else
								{
									idDato = conv.First(x => x.Id == (long)idDato && x.Tabla == miTabla).IdNuevo;
									fuenteUPR.id_tipo = 1;
								}
							}

							// IdPadre is looked up under Tablas.SERVICIO, so each service parent
							// with flows needs a conv entry under that table.
							upr.Add(new DatasetUPR()
							{
								Id = index++,
								IdPadre = conv.First(x => x.Id == fuenteUPR.id_dataset && x.Tabla == Tablas.SERVICIO).IdNuevo,
								Tipo = (TipoFlujo)fuenteUPR.id_tipo,
								IdCompuesto = fuenteUPR.Isid_compuestoNull() ? null : fuenteUPR.id_compuesto,
								IdFantasma = fuenteUPR.Isid_fantasmaNull() ? null : fuenteUPR.id_fantasma,
								IdDataset = idDato,
								IdEcoinvent = fuenteUPR.Isid_ecoinventNull() ? null : fuenteUPR.id_ecoinvent,
								IdSytaLia = idDatoSF,
								Cantidad = fuenteUPR.cantidad,
								IduCantidad = fuenteUPR.idu_cantidad,
								IduCantidad2 = fuenteUPR.Isidu_cantidad2Null() ? null : fuenteUPR.idu_cantidad2,
								Calidad = (ushort)fuenteUPR.calidad,
							});
						}
					}
				}
			}
			// Service flows are appended before the land-use flows.
			ds.Flujos.UPRs.AddRange(upr);
			upr.Clear();

			// Land-use parents use FUENTE_DURACIONRow and follow the same steps as the other
			// non-fuel blocks.
			DataView dvUsoterreno = new(dsFuentes.Tables["USOTERRENO"]) { Sort = "id" };
			foreach (DataRowView vistaFuente in dvUsoterreno)
			{
				DataSetFuentes.FUENTE_DURACIONRow fuente = (DataSetFuentes.FUENTE_DURACIONRow)vistaFuente.Row;
				if (fuente.id >= 0)
				{
					ushort index = 1;
					DataView dvFuentesUPR = new(dsFuentes.Tables["USOTERRENO_UPR"]) { Sort = "id" };
					foreach (DataRowView vistaFuenteUPR in dvFuentesUPR)
					{
						DataSetFuentes.UPRRow fuenteUPR = (DataSetFuentes.UPRRow)vistaFuenteUPR.Row;
						// Only USOTERRENO_UPR rows whose id_dataset equals this land-use row's
						// source id are collected.
						if (fuenteUPR.id_dataset == fuente.id)
						{
							uint? idDato = null;
							uint? idDatoSF = null;
							Tablas miTabla = Tablas.ALMACEN;
							if (!fuenteUPR.Isid_almacenNull())
							{
								idDato = (uint)fuenteUPR.id_almacen;
								miTabla = Tablas.ALMACEN;
							}
							else if (!fuenteUPR.Isid_combustibleNull())
							{
								idDato = (uint)fuenteUPR.id_combustible;
								miTabla = Tablas.COMBUSTIBLE;
							}
							else if (!fuenteUPR.Isid_energiaNull())
							{
								idDato = (uint)fuenteUPR.id_energia;
								miTabla = Tablas.ENERGIA;
							}
							else if (!fuenteUPR.Isid_materiaprimaNull())
							{
								idDato = (uint)fuenteUPR.id_materiaprima;
								miTabla = Tablas.MATERIAPRIMA;
							}
							else if (!fuenteUPR.Isid_residuoNull())
							{
								idDato = (uint)fuenteUPR.id_residuo;
								miTabla = Tablas.RESIDUO;
							}
							else if (!fuenteUPR.Isid_servicioNull())
							{
								idDato = (uint)fuenteUPR.id_servicio;
								miTabla = Tablas.SERVICIO;
							}
							else if (!fuenteUPR.Isid_usoterrenoNull())
							{
								idDato = (uint)fuenteUPR.id_usoterreno;
								miTabla = Tablas.USOTERRENO;
							}
							else if (!fuenteUPR.Isid_vehiculoNull())
							{
								idDato = (uint)fuenteUPR.id_vehiculo;
								miTabla = Tablas.VEHICULO;
							}

							if (idDato is not null)
							{
								if (convFijos.Any(x => x.Id == (long)idDato && x.Tabla == miTabla))
								{
									idDatoSF = convFijos.First(x => x.Id == (long)idDato && x.Tabla == miTabla).IdNuevo;
									idDato = null;
									fuenteUPR.id_tipo = 2;
								}
								else
								{
									idDato = conv.First(x => x.Id == (long)idDato && x.Tabla == miTabla).IdNuevo;
									fuenteUPR.id_tipo = 1;
								}
							}

							// IdPadre is looked up under Tablas.USOTERRENO, so each land-use
							// parent with flows needs a conv entry under that table.
							upr.Add(new DatasetUPR()
							{
								Id = index++,
								IdPadre = conv.First(x => x.Id == fuenteUPR.id_dataset && x.Tabla == Tablas.USOTERRENO).IdNuevo,
								Tipo = (TipoFlujo)fuenteUPR.id_tipo,
								IdCompuesto = fuenteUPR.Isid_compuestoNull() ? null : fuenteUPR.id_compuesto,
								IdFantasma = fuenteUPR.Isid_fantasmaNull() ? null : fuenteUPR.id_fantasma,
								IdDataset = idDato,
								IdEcoinvent = fuenteUPR.Isid_ecoinventNull() ? null : fuenteUPR.id_ecoinvent,
								IdSytaLia = idDatoSF,
								Cantidad = fuenteUPR.cantidad,
								IduCantidad = fuenteUPR.idu_cantidad,
								IduCantidad2 = fuenteUPR.Isidu_cantidad2Null() ? null : fuenteUPR.idu_cantidad2,
								Calidad = (ushort)fuenteUPR.calidad,
							});
						}
					}
				}
			}
			// After this AddRange, every non-vehicle flow has been appended. The vehicle block
			// below is the only one that reads ds.Flujos.UPRs back.
			ds.Flujos.UPRs.AddRange(upr);
			upr.Clear();

			// baseMem is only read here, to get the reference unit of a fuel that exists only in
			// the SytaLia data. It is disposed when the vehicle block ends.
			using(DBContextCifrado baseMem = new())
			{
				// Vehicles are visited in ascending source id. baseMem is opened once for the
				// whole loop, even if no vehicle uses a SytaLia fuel.
				DataView dvVehiculo = new(dsFuentes.Tables["VEHICULO"]) { Sort = "id" };
				foreach (DataRowView vistaFuente in dvVehiculo)
				{
					// Vehicle parents are read as VEHICULORow. Only id is read from them here; the
					// fuel and consumption data come from the migrated DatasetVehiculo.
					DataSetFuentes.VEHICULORow fuente = (DataSetFuentes.VEHICULORow)vistaFuente.Row;
					// A negative id skips the vehicle before any conv or ds.Datasets lookup, so
					// such vehicles need no mapping.
					if (fuente.id >= 0)
					{
						// Vehicles take IdPadre straight from their own conv mapping, not from
						// each flow's id_dataset.
						uint idNuevo = conv.First(x => x.Id == fuente.id && x.Tabla == Tablas.VEHICULO).IdNuevo;
						// First throws if the migrated dataset is missing. The null-forgiving
						// operator assumes every vehicle dataset has a Vehiculo_FK.
						DatasetVehiculo dsV = ds.Datasets.Select(x => x.Value).First(x => x.Id == idNuevo).Vehiculo_FK!;
						// A vehicle with a fuel gets its flows derived from that fuel, and its own
						// VEHICULO_UPR rows are never read. Only vehicles without a fuel copy
						// their own rows.
						if (dsV.IdCombustible is not null || dsV.IdCombustibleSF is not null)
						{
							// Consumption is converted to SI and then expressed in the fuel's
							// reference unit. For example, if the consumption comes to 0.5
							// reference units, every fuel flow is halved. IduConsumo and Consumo
							// must both be set, or .Value throws.
							double factorDatos = GCUnidades.ConvertirSIaUnidad(dsV.IdCombustible is not null ? ds.Datasets.Select(x => x.Value).First(x => x.Id == dsV.IdCombustible).IdUnidadPara : baseMem.Datasets.AsNoTracking().First(x => x.Id == dsV.IdCombustibleSF).IdUnidadPara, GCUnidades.ConvertirSI(dsV.IduConsumo!.Value, dsV.Consumo!.Value));
							// When IdCombustible and IdCombustibleSF are both set, the fuel from
							// ds.Datasets wins, both for the unit used in factorDatos and for the
							// copied flows. IdCombustible is compared with IdPadre, which holds
							// conv IdNuevo values, so it must be an id in the migrated space.
							if (dsV.IdCombustible is not null)
							{
								// This reads the fuel flows added earlier in this method, already
								// scaled by the fuel factor. ToArray takes a snapshot before the
								// new rows are built. The copied flows keep the fuel's Ids, so
								// numbering stays 1-based and contiguous per vehicle.
								foreach (var fuenteUPR in ds.Flujos.UPRs.Where(x => x.IdPadre == dsV.IdCombustible).OrderBy(x => x.Id).ToArray())
									upr.Add(new()
									{
										Id = fuenteUPR.Id,
										IdPadre = idNuevo,
										Tipo = fuenteUPR.Tipo,
										IdCompuesto = fuenteUPR.IdCompuesto,
										IdFantasma = fuenteUPR.IdFantasma,
										IdDataset = fuenteUPR.IdDataset,
										IdEcoinvent = fuenteUPR.IdEcoinvent,
										IdSytaLia = fuenteUPR.IdSytaLia,
										Cantidad = fuenteUPR.Cantidad * factorDatos,
										IduCantidad = fuenteUPR.IduCantidad,
										IduCantidad2 = fuenteUPR.IduCantidad2,
										Calidad = fuenteUPR.Calidad,
									});
							}
							else
							{
                                using DBContext DBFuentesProcesados = new();
                                // SytaLia fuel flows come from a separate context. IdDataset,
                                // IdFantasma and IdEcoinvent are not copied, so they stay null on
                                // these rows.
                                foreach (ModeloDatasetUPR fuenteUPR in DBFuentesProcesados.DatasetsUPRs.AsNoTracking().Where(x => x.IdPadre == dsV.IdCombustibleSF).OrderBy(x => x.Id).ToArray())
									upr.Add(new()
									{
										Id = fuenteUPR.Id,
										IdPadre = idNuevo,
										Tipo = fuenteUPR.Tipo,
										IdCompuesto = fuenteUPR.IdCompuesto,
										IdSytaLia = fuenteUPR.IdSytaLia,
										Cantidad = fuenteUPR.Cantidad * factorDatos,
										IduCantidad = fuenteUPR.IduCantidad,
										IduCantidad2 = fuenteUPR.IduCantidad2,
										Calidad = fuenteUPR.Calidad,
									});
							}
						}
						else
						{
							// Own flows are numbered from 1 per vehicle, the same as in the other
							// blocks.
							DataView dvFuentesUPR = new(dsFuentes.Tables["VEHICULO_UPR"]) { Sort = "id" };
							// index exists only in this branch. Fuel-derived flows reuse the
							// fuel's Ids instead of counting.
							ushort index = 1;
							// The VEHICULO_UPR view is built per vehicle, and only for vehicles
							// without a fuel.
							foreach (DataRowView vistaFuenteUPR in dvFuentesUPR)
							{
								DataSetFuentes.UPRRow fuenteUPR = (DataSetFuentes.UPRRow)vistaFuenteUPR.Row;
								// Matching uses the vehicle's source id, while the flows get
								// idNuevo as IdPadre. No conv lookup for the parent is made per
								// flow in this block.
								if (fuenteUPR.id_dataset == fuente.id)
								{
									// The remapping below is the same as in the other blocks. It
									// writes id_tipo only onto the VEHICULO_UPR rows of vehicles
									// without a fuel, so the rows of vehicles with a fuel keep
									// their stored id_tipo.
									uint? idDato = null;
									uint? idDatoSF = null;
									Tablas miTabla = Tablas.ALMACEN;
									if (!fuenteUPR.Isid_almacenNull())
									{
										idDato = (uint)fuenteUPR.id_almacen;
										miTabla = Tablas.ALMACEN;
									}
									else if (!fuenteUPR.Isid_combustibleNull())
									{
										idDato = (uint)fuenteUPR.id_combustible;
										miTabla = Tablas.COMBUSTIBLE;
									}
									else if (!fuenteUPR.Isid_energiaNull())
									{
										idDato = (uint)fuenteUPR.id_energia;
										miTabla = Tablas.ENERGIA;
									}
									else if (!fuenteUPR.Isid_materiaprimaNull())
									{
										idDato = (uint)fuenteUPR.id_materiaprima;
										miTabla = Tablas.MATERIAPRIMA;
									}
									else if (!fuenteUPR.Isid_residuoNull())
									{
										idDato = (uint)fuenteUPR.id_residuo;
										miTabla = Tablas.RESIDUO;
									}
									else if (!fuenteUPR.Isid_servicioNull())
									{
										idDato = (uint)fuenteUPR.id_servicio;
										miTabla = Tablas.SERVICIO;
									}
									else if (!fuenteUPR.Isid_usoterrenoNull())
									{
										idDato = (uint)fuenteUPR.id_usoterreno;
										miTabla = Tablas.USOTERRENO;
									}
									else if (!fuenteUPR.Isid_vehiculoNull())
									{
										idDato = (uint)fuenteUPR.id_vehiculo;
										miTabla = Tablas.VEHICULO;
									}

									if (idDato is not null)
									{
										if (convFijos.Any(x => x.Id == (long)idDato && x.Tabla == miTabla))
										{
											idDatoSF = convFijos.First(x => x.Id == (long)idDato && x.Tabla == miTabla).IdNuevo;
											idDato = null;
											fuenteUPR.id_tipo = 2;
										}
										else
										{
											// An unmapped reference makes First throw here. The
											// vehicle rows gathered so far are then never added to
											// ds.Flujos.UPRs.
											idDato = conv.First(x => x.Id == (long)idDato && x.Tabla == miTabla).IdNuevo;
											fuenteUPR.id_tipo = 1;
										}
									}

									// Cantidad is copied unscaled here. The consumption factor
									// applies only to vehicles that have a fuel.
									upr.Add(new DatasetUPR()
									{
										Id = index++,
										IdPadre = idNuevo,
										Tipo = (TipoFlujo)fuenteUPR.id_tipo,
										IdCompuesto = fuenteUPR.Isid_compuestoNull() ? null : fuenteUPR.id_compuesto,
										IdFantasma = fuenteUPR.Isid_fantasmaNull() ? null : fuenteUPR.id_fantasma,
										IdDataset = idDato,
										IdEcoinvent = fuenteUPR.Isid_ecoinventNull() ? null : fuenteUPR.id_ecoinvent,
										IdSytaLia = idDatoSF,
										Cantidad = fuenteUPR.cantidad,
										IduCantidad = fuenteUPR.idu_cantidad,
										IduCantidad2 = fuenteUPR.Isidu_cantidad2Null() ? null : fuenteUPR.idu_cantidad2,
										Calidad = (ushort)fuenteUPR.calidad,
									});
								}
							}
						}
					}
				}
			}
			// Vehicle rows are added only after the whole loop has finished, so one vehicle never
			// sees another vehicle's derived flows.
			ds.Flujos.UPRs.AddRange(upr);
			// upr is local and is empty when Fase4 returns. A block added after this point would
			// start from an empty list, as every block here does.
			upr.Clear();
			#endregion
        }
    }
}
