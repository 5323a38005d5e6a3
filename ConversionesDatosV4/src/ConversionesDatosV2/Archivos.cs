/*
 * Upgrades saved datasets one version at a time: each step rewrites the rows that changed meaning
 * and then records the version it produces in the VERSION table. Environment steps take a typed
 * dataset by reference, while the source-data steps work on a plain DataSet through table and
 * column names. Unit conversions read a unit catalogue from a culture-dependent file through a
 * small Unidades helper, and each step creates and disposes its own copy. The steps that overwrite
 * VERSION.Rows[0][0] need a VERSION row to exist already.
 */
using UNIDADES3031;
using System;
using System.Data;
using System.IO;
using System.Runtime.CompilerServices;

namespace ConversionesDatosV2;
static class DS2_2_2_0DS2_2_3_0
	{
	public static void ConvertirEntorno(ref ConversionesDatosV2.AireV2230.DataSetAire dsnuevo)
		{
		dsnuevo.VERSION.Rows[0][0] = "2.2.3.0";
		}
	}
class DS2_2_3_0DS2_2_6_1
	{
	public static void ConvertirEntorno(ref ConversionesDatosV2.AireV2230.DataSetAire dsnuevo)
		{
		// The catalogue is loaded before any row is read, because ConvertirSI searches the loaded
		// tables and would find nothing in an empty set.
		using var unidades = new Unidades();
		unidades.CargarDataset();

		dsnuevo.VERSION.Rows[0][0] = "2.2.6.1";
		if (dsnuevo.Tables.IndexOf("TRANSPORTADOR") != -1)
			{
			foreach (ConversionesDatosV2.AireV2230.DataSetAire.TRANSPORTADORRow fila in dsnuevo.TRANSPORTADOR.Rows)
				{
				// A coste unit of -2 takes the row's own capacity unit.
				if (fila.idu_coste_capacidad == -2)
					fila.idu_coste_capacidad = fila.idu_capacidad;

				if (fila.idu_capacidad_util == -2)
					{
					// The old value is a ratio against capacidad_elemento. It is rescaled onto
					// capacidad and then takes capacidad's unit.
					double ratio = fila.capacidad_util / fila.capacidad_elemento;
					fila.idu_capacidad_util = fila.idu_capacidad;
					fila.capacidad_util = fila.capacidad * ratio;
					}
				// After the block above the two units are equal, so the conversion factors cancel
				// and capacidad_util keeps its value. Otherwise both values go through SI.
				// Example: capacidad 10 with factor 1 and capacidad_util 5000 with factor 0.001
				// gives a ratio of 5/10 = 0.5, so capacidad_util becomes 5 in capacidad's unit.
				if (fila.idu_capacidad_util != -3)
					{
					double ratio = unidades.ConvertirSI(fila.idu_capacidad_util, fila.capacidad_util) / unidades.ConvertirSI(fila.idu_capacidad, fila.capacidad);
					fila.idu_capacidad_util = fila.idu_capacidad;
					fila.capacidad_util = fila.capacidad * ratio;
					}
				}
			}
		}
	class Unidades : IDisposable
		{
		private readonly DataSetUnidades dsUnidades = new DataSetUnidades();
		public void CargarDataset()
			{
			string cadena = $@".\{System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName}\unidades.{System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName}.dat";
			if (!File.Exists(cadena)) cadena = @"unidades.en.dat";
			dsUnidades.ReadXml(cadena);
			}

		public void Dispose() => dsUnidades.Dispose();

		/// <summary>
		/// Finds the first UNIDAD row with a non-null referencia whose pattern of null masa,
		/// volumen, superficie, distancia, energia, tiempo and potencia fields matches the given
		/// unit's pattern. It then multiplies by the first equivalencia from the given unit to that
		/// row. With no matching row idsi stays 0. With no conversion row the value comes back
		/// unchanged.
		/// </summary>
		public double ConvertirSI(int id_unidad, double valor)
			{
			DataSetUnidades.UNIDADRow referencia = (DataSetUnidades.UNIDADRow)dsUnidades.UNIDAD.Rows.Find(id_unidad);
			int idsi = 0;
			foreach (DataSetUnidades.UNIDADRow fila in dsUnidades.UNIDAD.Rows)
				{
				if (!fila.IsreferenciaNull() && referencia.IsmasaNull() == fila.IsmasaNull() && referencia.IsvolumenNull() == fila.IsvolumenNull() && referencia.IssuperficieNull() == fila.IssuperficieNull() && referencia.IsdistanciaNull() == fila.IsdistanciaNull() && referencia.IsenergiaNull() == fila.IsenergiaNull() && referencia.IstiempoNull() == fila.IstiempoNull() && referencia.IspotenciaNull() == fila.IspotenciaNull())
					{
					idsi = fila.id;
					break;
					}
				}
			foreach (DataSetUnidades.CONVERSIONUNIDADESRow fila in dsUnidades.CONVERSIONUNIDADES.Rows)
				{
				if (fila.id_unidad1 == id_unidad && fila.id_unidad2 == idsi)
					{
					valor *= fila.equivalencia;
					break;
					}
				}
			return valor;
			}
		}
	}
class DS2_2_6_1DS2_2_8_0
	{
	public static void ConvertirEntorno(ref ConversionesDatosV2.AireV2230.DataSetAire dsnuevo)
		{
		using var unidades = new Unidades();
		unidades.CargarDataset();

		dsnuevo.VERSION.Rows[0][0] = "2.2.8.0";
		if (dsnuevo.Tables.IndexOf("SUMIDERO") != -1)
			{
			foreach (ConversionesDatosV2.AireV2230.DataSetAire.SUMIDERORow fila in dsnuevo.SUMIDERO.Rows)
				{
				// A CO2 cost unit whose catalogue row has no masa value is replaced by unit id 1.
				if (unidades.GetTablaUnidades().Rows.Find(fila.idu_coste_co2).IsNull("masa"))
					{
					fila.idu_coste_co2 = 1;
					}
				}
			}
		}
	class Unidades : IDisposable
		{
		private readonly DataSetUnidades dsUnidades = new DataSetUnidades();
		public void CargarDataset()
			{
			string cadena = $@".\{System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName}\unidades.{System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName}.dat";
			if (!File.Exists(cadena)) cadena = @"unidades.en.dat";
			dsUnidades.ReadXml(cadena);
			}

		public void Dispose() => dsUnidades.Dispose();
		public DataSetUnidades.UNIDADDataTable GetTablaUnidades() => dsUnidades.UNIDAD;
		}
	}
static class DS2_2_8_0DS2_3_0_0
	{
	public static void ConvertirEntorno(ref ConversionesDatosV2.AireV2300.DataSetAire dsnuevo)
		{
		if (dsnuevo.Tables.IndexOf("TRANSPORTADOR") != -1)
			{
			// capacidad_util becomes a percentage of capacidad. For example, 5 with a capacidad of
			// 20 becomes 25. Rows marked -3 are left as they are.
			foreach (ConversionesDatosV2.AireV2300.DataSetAire.TRANSPORTADORRow fila in dsnuevo.TRANSPORTADOR.Rows)
				{if (fila.idu_capacidad_util != -3) fila.capacidad_util = fila.capacidad_util * 100 / fila.capacidad;}
			}
		dsnuevo.VERSION.Rows[0][0] = "2.3.0.0";
		}
	}
static class DS2_3_0_0DS2_3_1_0
	{
	public static void ConvertirEntorno(ref ConversionesDatosV2.AireV2300.DataSetAire dsnuevo)
		{
		if (dsnuevo.Tables.IndexOf("TRANSPORTADOR") != -1)
			{
			foreach (ConversionesDatosV2.AireV2300.DataSetAire.TRANSPORTADORRow fila in dsnuevo.TRANSPORTADOR.Rows)
				{
				// Each -3 unit marker becomes -2, in all three unit columns.
				if (fila.idu_capacidad == -3) fila.idu_capacidad =-2;
				if (fila.idu_capacidad_util == -3) fila.idu_capacidad_util = -2;
				if (fila.idu_coste_capacidad == -3) fila.idu_coste_capacidad = -2;
				}
			}
		// Clearing and adding works whether or not VERSION already has a row, unlike the
		// Rows[0][0] assignments in the earlier steps.
		dsnuevo.VERSION.Clear();
		dsnuevo.VERSION.AddVERSIONRow("2.3.1.0");
		}
	}
#region DS->DS
static class DS2_DS2_2_2_0
	{
	/// <summary>
	/// Rows are copied by position through ItemArray. Every other old table therefore needs a table
	/// with the same name in the new set, with its columns in the same order.
	/// </summary>
	public static void ConvertirEntorno(ref ConversionesDatosV2.AireV2.DataSetAire dsantiguo, ref ConversionesDatosV2.AireV2220.DataSetAire dsnuevo)
		{
		foreach (DataTable tabla in dsantiguo.Tables)
			{
			if (tabla.TableName != "PROCESOSERVICIO")
				{
				foreach (DataRow fila in tabla.Rows)
					dsnuevo.Tables[tabla.TableName].Rows.Add(fila.ItemArray);
				}
			else
				{
				// Each PROCESOSERVICIO row becomes a SERVICIO row with the literal "proceso"
				// inserted as the third value.
				foreach (ConversionesDatosV2.AireV2.DataSetAire.PROCESOSERVICIORow fila in tabla.Rows)
					dsnuevo.SERVICIO.AddSERVICIORow(fila.id, fila.id_proceso, "proceso", fila.id_servicio, fila.interno, fila.cantidad, fila.idu_cantidad, fila.descripcion, fila.cantidad_ua, fila.idu_cantidad_ua, fila.coste, fila.idu_coste);
				}
			}
		dsnuevo.VERSION.AddVERSIONRow("2.2.2.0");
		}
	}
#endregion
#region para FUENTES
static class F0_0_0_0F2_3_1_0
	{
	/// <summary>
	/// The (int) casts need the unit columns to hold boxed int values.
	/// </summary>
	public static void ConvertirFuentes(ref System.Data.DataSet datos)
		{
		if (datos.Tables.IndexOf("TIPOTRANSPORTE") != -1)
			{
			foreach (DataRow fila in datos.Tables["TIPOTRANSPORTE"].Rows)
				{
				if ((int)fila["id_unidad_capacidad"] == -3) fila["id_unidad_capacidad"] = -2;
				if ((int)fila["id_unidad_coste_capacidad"] == -3) fila["id_unidad_coste_capacidad"] = -2;
				}
			}
		}
	}

static class F2_3_1_0F2_3_4_0
	{
	public static void ConvertirFuentes(ref System.Data.DataSet datos)
		{
		// The numeric id_categoria is replaced by a text column holding the category's nombre. The
		// same pattern is repeated below for SERVICIO and TIPOTRANSPORTE.
		if (datos.Tables.IndexOf("MATERIAPRIMA") != -1 && datos.Tables.IndexOf("CATEGORIAMATERIAPRIMA") != -1)
			{
			datos.Tables["MATERIAPRIMA"].Columns.Add("categoria");
			foreach (DataRow fila in datos.Tables["MATERIAPRIMA"].Rows)
				{
				// An id of 0 gives an empty string. An id with no matching category leaves
				// categoria null. When several rows match, the first one wins.
				if ((int)fila["id_categoria"] == 0)
					fila["categoria"] = "";
				else
					{
					foreach (DataRow fila2 in datos.Tables["CATEGORIAMATERIAPRIMA"].Rows)
						{
						if ((int)fila2["id_categoria"] == (int)fila["id_categoria"])
							{
							fila["categoria"] = (string)fila2["nombre"];
							break;
							}
						}
					}
				}
			// The id column is removed only after every row has been filled, because the loop
			// above reads it.
			datos.Tables["MATERIAPRIMA"].Columns.Remove("id_categoria");
			}
		if (datos.Tables.IndexOf("SERVICIO") != -1 && datos.Tables.IndexOf("categoriaservicio") != -1)
			{
			datos.Tables["SERVICIO"].Columns.Add("categoria");
			foreach (DataRow fila in datos.Tables["SERVICIO"].Rows)
				{
				if ((int)fila["id_categoria"] == 0)
					fila["categoria"] = "";
				else
					{
					foreach (DataRow fila2 in datos.Tables["categoriaservicio"].Rows)
						{
						if ((int)fila2["id_categoria"] == (int)fila["id_categoria"])
							{
							fila["categoria"] = (string)fila2["nombre"];
							break;
							}
						}
					}
				}
			datos.Tables["SERVICIO"].Columns.Remove("id_categoria");
			}
		if (datos.Tables.IndexOf("TIPOTRANSPORTE") != -1 && datos.Tables.IndexOf("CATEGORIATRANSPORTE") != -1)
			{
			datos.Tables["TIPOTRANSPORTE"].Columns.Add("categoria");
			foreach (DataRow fila in datos.Tables["TIPOTRANSPORTE"].Rows)
				{
				if ((int)fila["id_categoria"] == 0)
					fila["categoria"] = "";
				else
					{
					foreach (DataRow fila2 in datos.Tables["CATEGORIATRANSPORTE"].Rows)
						{
						if ((int)fila2["id_categoria"] == (int)fila["id_categoria"])
							{
							fila["categoria"] = (string)fila2["nombre"];
							break;
							}
						}
					}
				}
			datos.Tables["TIPOTRANSPORTE"].Columns.Remove("id_categoria");
			}
		}
	}
#endregion
