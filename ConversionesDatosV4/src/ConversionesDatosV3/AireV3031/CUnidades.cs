/*
 * Loads a unit catalogue from an embedded XML resource picked by UI language, then converts values
 * to the reference unit of their magnitude and computes functional-unit factors for air-dataset
 * rows. Iniciar must run first, because every other method looks rows up in the loaded dataset.
 * ConvertirSI relies on GetIdSI to find the reference unit, and FactorUAaUF combines ConvertirSI
 * with the row's EQUIVALENCIAUNIDADES table.
 */
namespace ConversionesDatosV3.AireV3031;

using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Threading;

using UNIDADES3031;

internal class CUnidades {
	private DataSetUnidades dsUnidades = new DataSetUnidades();
	/// <summary>
	/// Ids from 1 to 99 are predefined catalogue units; ConvertirSI returns any other id's value
	/// unchanged.
	/// </summary>
	private const short UNIDADNORMALPRIMERA = 1;
	private const short UNIDADESPREDEFINIDAS = 99;

	public bool Iniciar() {
		String recurso;
		string idioma = System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();
		// These four languages load the Spanish catalogue; every other culture loads the English
		// one.
		if (idioma == "es" || idioma == "ca" || idioma == "eu" || idioma == "gl") {
			recurso = "Unidades.Resources.unidades_es.dat";
		} else {
			recurso = "Unidades.Resources.unidades_en.dat";
		}

		try {
			dsUnidades.ReadXml(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(recurso)!);
		} catch {
			return false;
		}
		return true;
	}

	~CUnidades() {
		dsUnidades.Dispose();
		dsUnidades = null!;
	}

	public double ConvertirSI(short id_unidad, double valor) {
		if (id_unidad < UNIDADNORMALPRIMERA || id_unidad > UNIDADESPREDEFINIDAS) {
			return valor;
		}
		// The conversion row is keyed by (reference unit, this unit); with equivalencia 1000,
		// valor 2 becomes 2000, and with no row the value is returned as is.
		DataSetUnidades.CONVERSIONUNIDADESRow row = dsUnidades.CONVERSIONUNIDADES.FindByid_unidad2id_unidad1(GetIdSI(id_unidad), id_unidad);
		if (row != null) { valor *= row.equivalencia; }
		return valor;
	}

	/// <summary>
	/// Returns the first unit that has a referencia and shares a non-null magnitude column with the
	/// given unit, or the given id when none matches.
	/// </summary>
	private short GetIdSI(short id_unidad) {
		DataSetUnidades.UNIDADRow rowAux = (DataSetUnidades.UNIDADRow)dsUnidades.UNIDAD.Rows.Find(id_unidad);
		short idSI = id_unidad;
		foreach (DataSetUnidades.UNIDADRow row in dsUnidades.UNIDAD.Rows) {
			if (!row.IsreferenciaNull() &&
			   (!rowAux.IsmasaNull() && !row.IsmasaNull() ||
				!rowAux.IsvolumenNull() && !row.IsvolumenNull() ||
				!rowAux.IssuperficieNull() && !row.IssuperficieNull() ||
				!rowAux.IsdistanciaNull() && !row.IsdistanciaNull() ||
				!rowAux.IsenergiaNull() && !row.IsenergiaNull() ||
				!rowAux.IstiempoNull() && !row.IstiempoNull() ||
				!rowAux.IspotenciaNull() && !row.IspotenciaNull() ||
				!rowAux.IsradiactividadNull() && !row.IsradiactividadNull() ||
				!rowAux.IscosteNull() && !row.IscosteNull())) {
				idSI = row.id;
				break;
			}
		}
		return idSI;
	}

	public bool GetTipoTiempo(short idUnidad) {
		DataSetUnidades.UNIDADRow rowAux = dsUnidades.UNIDAD.FindByid(idUnidad);
		// True only when the unit exists and its tiempo column is set.
		if (rowAux == null) { return false; }
		if (!rowAux.IstiempoNull()) { return true; }
		return false;
	}

	public double FactorUAaUF(DataRow fila) {
		double valor = 1;
		DataSetAire dsAire = (DataSetAire)fila.Table.DataSet!;
		short idu_cantidad_ua = (short)fila["idu_cantidad_ua"];
		double cantidad_ua = DS3_0_3_1DS3_0_9_0.GetValor(fila, fila.Table.Columns["cantidad_ua"]);
		// Id 0 means no unit, so the factor is simply 1/cantidad_ua; 4 gives 0.25.
		if (idu_cantidad_ua == 0) { return valor / cantidad_ua; }
		// Ids -1 and above 99 match an equivalence row by exact id with no conversion; cantidad_ua
		// 2, unidades_funcionales 10, cantidad 5 gives 1/(2*10/5) = 0.25, and no match leaves 1.
		if (idu_cantidad_ua == -1 || idu_cantidad_ua > UNIDADESPREDEFINIDAS) {
			// busco la unidad adecuada
			foreach (DataSetAire.EQUIVALENCIAUNIDADESRow rowEqui in dsAire.EQUIVALENCIAUNIDADES.Rows) {
				if (rowEqui.idu_cantidad == idu_cantidad_ua) {
					valor /= cantidad_ua * rowEqui.unidades_funcionales / rowEqui.cantidad;
					break;
				}
			}
			return valor;
		}

		DataSetUnidades.UNIDADRow rowAux = (DataSetUnidades.UNIDADRow)dsUnidades.UNIDAD.Rows.Find(idu_cantidad_ua);
		// Units sharing a magnitude with idu_cantidad_ua, so an equivalence row in another unit of
		// that magnitude still matches.
		List<short> lwUnidadesCompatibles = new List<short>();
		foreach (DataSetUnidades.UNIDADRow row in dsUnidades.UNIDAD.Rows) {
			if (!rowAux.IsmasaNull() && !row.IsmasaNull() ||
				!rowAux.IsvolumenNull() && !row.IsvolumenNull() ||
				!rowAux.IssuperficieNull() && !row.IssuperficieNull() ||
				!rowAux.IsdistanciaNull() && !row.IsdistanciaNull() ||
				!rowAux.IsenergiaNull() && !row.IsenergiaNull() ||
				!rowAux.IstiempoNull() && !row.IstiempoNull() ||
				!rowAux.IspotenciaNull() && !row.IspotenciaNull() ||
				!rowAux.IsradiactividadNull() && !row.IsradiactividadNull() ||
				!rowAux.IscosteNull() && !row.IscosteNull()) {
				lwUnidadesCompatibles.Add(row.id);
			}
		}
		foreach (DataSetAire.EQUIVALENCIAUNIDADESRow rowEqui in dsAire.EQUIVALENCIAUNIDADES.Rows) {
			bool bTerminado = false;
			foreach (short idUnidad in lwUnidadesCompatibles) {
				if (idUnidad == rowEqui.idu_cantidad) {
					// Both quantities go through ConvertirSI so they are compared in the same
					// reference unit; only the first matching equivalence row is used.
					valor /= ConvertirSI(idu_cantidad_ua, cantidad_ua) * rowEqui.unidades_funcionales / ConvertirSI(rowEqui.idu_cantidad, rowEqui.cantidad);
					bTerminado = true;
					break;
				}
			}
			if (bTerminado) { break; }
		}
		return valor;
	}
}
