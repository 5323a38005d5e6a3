/*
 * Tests for ConversionesDatosV2.CDeteccion. Each test builds a study in an old typed schema and
 * writes it to XML in memory. It then runs ConvertirEntorno and reads the result with the 2.3
 * schema to check the version and the converted values; one test runs ConvertirFuentes on a plain
 * DataSet instead. The constructor moves the working directory to the output folder and Dispose
 * moves it back. The xUnit collection keeps these tests from running at the same time as others
 * that change the directory.
 */
using System.Data;
using ConversionesDatosV2;
using DS2 = ConversionesDatosV2.AireV2.DataSetAire;
using DS2300 = ConversionesDatosV2.AireV2300.DataSetAire;

namespace Aire.Tests.ConversionesDatosV4Tests;

/// <summary>
/// The V2 chains (ConversionesDatosV2.CDeteccion): the study steps read the V2
/// units (unidades.en.dat) from the working directory, so these tests run in the output folder.
/// </summary>
[Collection("DirectorioDeTrabajo")]
public class CDeteccionV2Tests : IDisposable
{
    /// <summary>
    /// Unit ids written into the idu_ columns; the expected values in the assertions are built from
    /// the same constants.
    /// </summary>
    private const short KG = 1, ANO = 11, T = 22;
    /// <summary>
    /// Field initializers run before the constructor body, so this captures the directory before
    /// the constructor changes it.
    /// </summary>
    private readonly string anterior = Directory.GetCurrentDirectory();

    public CDeteccionV2Tests() => Directory.SetCurrentDirectory(AppContext.BaseDirectory);

    public void Dispose()
    {
        Directory.SetCurrentDirectory(anterior);
        // Dispose-pattern call; the class declares no finalizer.
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Adds the one ENTORNO row; its name "estudio" is checked after conversion to show the row
    /// survives.
    /// </summary>
    private static void Entorno(DS2 ds)
    {
        var e = ds.ENTORNO.NewENTORNORow();
        e.id = 1;
        e.nombre = "estudio";
        e.fecha = new DateTime(2010, 5, 1);
        ds.ENTORNO.AddENTORNORow(e);
    }

    /// <summary>
    /// Casts the table to the 2.3 typed table, so every dataset passed in must hold that table
    /// type, or the cast throws InvalidCastException.
    /// </summary>
    private static void Transportador(DataSet ds, int id, short idu_capacidad, double capacidad, short idu_util, double util, double elemento, short idu_coste)
    {
        var tabla = (DS2300.TRANSPORTADORDataTable)ds.Tables["TRANSPORTADOR"];
        var r = tabla.NewTRANSPORTADORRow();
        (r.id, r.idu_capacidad, r.capacidad, r.idu_capacidad_util, r.capacidad_util, r.capacidad_elemento, r.idu_coste_capacidad) = (id, idu_capacidad, capacidad, idu_util, util, elemento, idu_coste);
        tabla.AddTRANSPORTADORRow(r);
    }

    /// <summary>
    /// Serializes the whole dataset and runs the converter on it. The stream goes by ref, so the
    /// returned stream is whichever one the converter left in the variable.
    /// </summary>
    private static (MemoryStream, bool) Convertir(DataSet ds)
    {
        var archivo = new MemoryStream();
        ds.WriteXml(archivo);
        // Without rewinding, the converter would start reading at the end of what WriteXml wrote.
        archivo.Seek(0, SeekOrigin.Begin);
        // Starts false; only the converter sets it, when it finds V3 data.
        bool esV3 = false;
        CDeteccion.ConvertirEntorno(ref archivo, ref esV3);
        return (archivo, esV3);
    }

    /// <summary>
    /// Reads from the stream's current position, so it relies on the position ConvertirEntorno
    /// leaves behind.
    /// </summary>
    private static DS2300 Leer(MemoryStream archivo)
    {
        var ds = new DS2300();
        ds.ReadXml(archivo);
        return ds;
    }

    [Fact]
    public void Un_estudio_sin_VERSION_sube_hasta_2_3_con_sus_datos()
    {
        // DS2 gets no VERSION row, which is the case this test covers.
        var ds = new DS2();
        Entorno(ds);
        // This process-service row is expected to come back as a SERVICIO row: id_proceso 7
        // becomes id_elemento 7, with tipo "proceso".
        var ps = ds.PROCESOSERVICIO.NewPROCESOSERVICIORow();
        (ps.id, ps.id_proceso, ps.id_servicio, ps.interno, ps.cantidad, ps.idu_cantidad, ps.descripcion) = (3, 7, 12, true, 2.5, KG, "limpieza");
        (ps.cantidad_ua, ps.idu_cantidad_ua, ps.coste, ps.idu_coste) = (1, 0, 4, 0);
        ds.PROCESOSERVICIO.AddPROCESOSERVICIORow(ps);
        // 500 kg usable out of 2 t: the usable capacity ends as 25 % of the capacity.
        Transportador(ds, 5, T, 2, KG, 500, 0, -2);

        var (archivo, esV3) = Convertir(ds);
        var v2 = Leer(archivo);

        // No VERSION row means V2 data, so the V3 flag stays false.
        Assert.False(esV3);
        Assert.Equal("2.3.1.0", v2.VERSION[0].id);
        Assert.Equal("estudio", v2.ENTORNO[0].nombre);
        var s = Assert.Single(v2.SERVICIO);
        Assert.Equal((3, 7, "proceso", 12, 2.5, "limpieza", 4d), (s.id, s.id_elemento, s.tipo, s.id_servicio, s.cantidad, s.descripcion, s.coste));
        var t = Assert.Single(v2.TRANSPORTADOR);
        // The cost unit -2 also ends up as T, the capacity unit.
        Assert.Equal((T, 25d, T), (t.idu_capacidad_util, t.capacidad_util, t.idu_coste_capacidad));
    }

    [Fact]
    public void Un_estudio_en_2_2_2_0_sube_hasta_2_3_con_sus_datos()
    {
        var ds = new ConversionesDatosV2.AireV2220.DataSetAire();
        Entorno(ds);
        ds.VERSION.AddVERSIONRow("2.2.2.0");
        // -2: usable capacity relative to the element, 40 of 50 over 200 t is 160 t, that is 80 %.
        Transportador(ds, 1, T, 200, -2, 40, 50, T);
        // -3 (per unit) stays out of the rescaling and becomes -2.
        Transportador(ds, 2, -3, 10, -3, 4, 0, -3);
        // One sink is priced in a time unit (ANO) and one in a mass unit (T).
        var sumidero = (DS2300.SUMIDERODataTable)ds.Tables["SUMIDERO"];
        foreach (var (id, idu) in new[] { (1, ANO), (2, T) })
        {
            var f = sumidero.NewSUMIDERORow();
            (f.id, f.idu_coste_co2) = (id, idu);
            sumidero.AddSUMIDERORow(f);
        }

        var (archivo, _) = Convertir(ds);
        var v2 = Leer(archivo);

        Assert.Equal("2.3.1.0", v2.VERSION[0].id);
        Assert.Equal((T, 80d, T), (v2.TRANSPORTADOR.FindByid(1).idu_capacidad_util, v2.TRANSPORTADOR.FindByid(1).capacidad_util, v2.TRANSPORTADOR.FindByid(1).idu_coste_capacidad));
        var r = v2.TRANSPORTADOR.FindByid(2);
        // Row 2 is outside the rescaling, so its capacidad_util stays 4 while all three -3 units
        // become -2.
        Assert.Equal((-2, -2, -2, 4d), (r.idu_capacidad, r.idu_capacidad_util, r.idu_coste_capacidad, r.capacidad_util));
        // The CO2 cost of a sink is kept only in a mass unit; any other unit falls back to 1 (kg).
        Assert.Equal(new short[] { KG, T }, v2.SUMIDERO.Select(f => f.idu_coste_co2).ToArray());
    }

    [Fact]
    public void Un_estudio_de_la_V3_se_senala_y_no_se_toca()
    {
        var ds = new ConversionesDatosV2.AireV2220.DataSetAire();
        Entorno(ds);
        ds.VERSION.AddVERSIONRow("3.0.0.0");
        // Serializing the same dataset a second time gives the bytes the converter should hand
        // back unchanged.
        var original = new MemoryStream();
        ds.WriteXml(original);

        var (archivo, esV3) = Convertir(ds);

        Assert.True(esV3);
        // Byte equality shows that V3 data is only flagged and never rewritten.
        Assert.Equal(original.ToArray(), archivo.ToArray());
    }

    [Fact]
    public void Las_fuentes_anteriores_a_2_3_1_0_pasan_a_unidades_por_viaje_y_categorias_por_nombre()
    {
        using var datos = new DataSet();
        datos.Tables.Add("XmlVersion").Columns.Add("version");
        datos.Tables["XmlVersion"].Rows.Add("2.3.0.0");
        var tipos = datos.Tables.Add("TIPOTRANSPORTE");
        foreach (var c in new[] { "id_unidad_capacidad", "id_unidad_coste_capacidad", "id_categoria" })
            tipos.Columns.Add(c, typeof(int));
        // Row 0 uses the per-unit id -3 in both unit columns and category 2, which exists below.
        tipos.Rows.Add(-3, -3, 2);
        // Row 1 points at category 0, for which no CATEGORIATRANSPORTE row exists.
        tipos.Rows.Add(22, 9, 0);
        var categorias = datos.Tables.Add("CATEGORIATRANSPORTE");
        categorias.Columns.Add("id_categoria", typeof(int));
        categorias.Columns.Add("nombre");
        categorias.Rows.Add(2, "carretera");

        CDeteccion.ConvertirFuentes(datos);

        // The id_categoria column is removed, and the category name takes its place as the last
        // value of each row.
        Assert.Equal(-1, tipos.Columns.IndexOf("id_categoria"));
        Assert.Equal(new object[] { -2, -2, "carretera" }, tipos.Rows[0].ItemArray);
        // Category 0 has no matching name, so it becomes an empty string; units 22 and 9 are not
        // per-unit and stay as they are.
        Assert.Equal(new object[] { 22, 9, "" }, tipos.Rows[1].ItemArray);
    }
}
