using System.Data;
using ConversionesDatosV3;
using DS3003 = ConversionesDatosV3.AireV3003.DataSetAire;
using DS3031 = ConversionesDatosV3.AireV3031.DataSetAire;
using DS3090 = ConversionesDatosV3.AireV3090.DataSetAire;
using DS3100 = ConversionesDatosV3.AireV3100.DataSetAire;
using DS3142 = ConversionesDatosV3.AireV3142.DataSetAire;

namespace Aire.Tests.ConversionesDatosV4Tests;

/// <summary>
/// The early steps of the V3 study chain (3.0.0.2 to 3.2.2.2). As in CDeteccion, each study is
/// written as XML and read into the typed data set of its version before the step runs.
/// </summary>
public class DS3PasosAntiguosTests
{
    /// <summary>
    /// Serialises the data set and reads it into a fresh T, so the rows are loaded against T's own
    /// schema; this moves a study from one version's typed data set to the next, as loading a saved
    /// file would.
    /// </summary>
    static T Releer<T>(DataSet ds, XmlWriteMode modo = XmlWriteMode.IgnoreSchema) where T : DataSet, new()
    {
        using var ms = new MemoryStream();
        ds.WriteXml(ms, modo);
        // Rewinds the stream after writing; without it ReadXml would start at the end and read no
        // rows.
        ms.Position = 0;
        var nuevo = new T();
        nuevo.ReadXml(ms);
        return nuevo;
    }

    static void Version(DataSet ds, string version)
    {
        // Only the first column is set; the steps are expected to update this row, since every
        // test reads the new version from VERSION[0].
        var v = ds.Tables["VERSION"]!.NewRow();
        v[0] = version;
        ds.Tables["VERSION"]!.Rows.Add(v);
    }

    static void Flujos(DataSet ds, params int[] ids)
    {
        foreach (int id in ids)
        {
            // Only id_compuesto is filled, which is all the renumbering steps look at.
            var f = ds.Tables["FLUJOELEMENTAL"]!.NewRow();
            f["id_compuesto"] = id;
            ds.Tables["FLUJOELEMENTAL"]!.Rows.Add(f);
        }
    }

    static int[] IdsFlujos(DataSet ds, string columna = "id_compuesto") =>
        ds.Tables["FLUJOELEMENTAL"]!.Rows.Cast<DataRow>().Select(r => (int)r[columna]).ToArray();

    [Fact]
    public void En_3_0_0_3_las_normativas_pasan_de_la_carpeta_aire_a_airelca()
    {
        var ds = new DS3003();
        Version(ds, "3.0.0.2");
        var n = ds.ENTORNO_NORMATIVA.NewENTORNO_NORMATIVARow();
        n.archivo = @"c:\aire\norma.pdf";
        ds.ENTORNO_NORMATIVA.AddENTORNO_NORMATIVARow(n);
        ds = Releer<DS3003>(ds);

        DS3_0_0_2DS3_0_0_3.ConvertirEntorno(ref ds);

        Assert.Equal(@"c:\airelca\norma.pdf", ds.ENTORNO_NORMATIVA[0].archivo);
        Assert.Equal("3.0.0.3", ds.VERSION[0].id);
    }

    [Fact]
    public void En_3_0_0_4_el_consumo_del_combustible_llega_a_3_0_3_1_como_cantidad()
    {
        var ds = new DS3003();
        Version(ds, "3.0.0.3");
        var c = ds.COMBUSTIBLE.NewCOMBUSTIBLERow();
        c.id = 1;
        c.consumo = 5;
        c.idu_consumo_divisor = 11;
        ds.COMBUSTIBLE.AddCOMBUSTIBLERow(c);

        DS3_0_0_3DS3_0_0_4.ConvertirEntorno(ref ds);
        var ds3031 = Releer<ConversionesDatosV3.AireV3031.DataSetAire>(ds);

        Assert.Equal(5, ds3031.COMBUSTIBLE[0].cantidad);
        Assert.Equal(11, ds3031.COMBUSTIBLE[0].idu_cantidad_divisor);
        Assert.Equal("3.0.0.4", ds3031.VERSION[0].id);
    }

    [Fact]
    public void En_3_0_9_0_el_coste_por_cantidad_se_suma_al_coste_en_unidades_SI()
    {
        var ds = new DS3031();
        Version(ds, "3.0.3.1");
        var a = ds.ALMACEN.NewALMACENRow();
        // 2 t at 0.5 per kg, no duration, the whole amount (100 %) for one functional unit.
        (a.id, a.cantidad, a.idu_cantidad, a.coste_cantidad, a.idu_coste_cantidad) = (1, 2, 22, 0.5, 33);
        (a.coste, a.asignacion, a.cantidad_ua, a.idu_cantidad_ua, a.descripcion) = (0, 100, 1, 0, "");
        ds.ALMACEN.AddALMACENRow(a);
        ds = Releer<DS3031>(ds);
        var nueva = new DS3090();

        // The first argument is not used by this case, so null is passed; true means the
        // conversion completed.
        Assert.True(DS3_0_3_1DS3_0_9_0.ConvertirEntorno(null!, ref ds, ref nueva));

        // 2 t is 2000 kg, and 2000 × 0.5 gives the 1000 asserted here.
        Assert.Equal(1000, nueva.ALMACEN[0].coste);
        // Read through the indexer and compared as short, so the test also fixes the column's type
        // in 3.0.9.0.
        Assert.Equal((short)9, nueva.ALMACEN[0]["idu_coste"]);
        // The step also removes the old column from the source set, not only from the new one.
        Assert.Equal(-1, ds.ALMACEN.Columns.IndexOf("coste_cantidad"));
        Assert.Equal("3.0.9.0", nueva.VERSION[0].id);
    }

    [Fact]
    public void En_3_0_9_0_el_coste_por_cantidad_de_un_residuo_se_divide_por_la_unidad_del_coste()
    {
        var ds = new DS3031();
        Version(ds, "3.0.3.1");
        var el = ds.ELEMENTO.NewELEMENTORow();
        el.id = 1;
        ds.ELEMENTO.AddELEMENTORow(el);
        var r = ds.RESIDUO.NewRESIDUORow();
        // 2 t at 500 per t (unit 22), no duration, the whole amount for one functional unit.
        (r.id_elemento, r.cantidad, r.idu_cantidad, r.coste_cantidad, r.idu_coste_cantidad) = (1, 2, 22, 500, 22);
        (r.coste, r.asignacion, r.cantidad_ua, r.idu_cantidad_ua, r.descripcion) = (0, 100, 1, 0, "");
        ds.RESIDUO.AddRESIDUORow(r);
        ds = Releer<DS3031>(ds);
        var nueva = new DS3090();

        Assert.True(DS3_0_3_1DS3_0_9_0.ConvertirEntorno(null!, ref ds, ref nueva));

        // 2 t × 500 per t = 1000; because the cost unit matches the amount's unit, the amount is
        // divided by it rather than converted to kg.
        Assert.Equal(1000, nueva.RESIDUO[0].coste);
    }

    [Fact]
    public void En_3_0_9_0_un_vehiculo_de_la_base_sin_pasajeros_conocidos_detiene_la_conversion()
    {
        var ds = new DS3031();
        Version(ds, "3.0.3.1");
        var v = ds.VEHICULO.NewVEHICULORow();
        (v.distancia, v.idu_distancia, v.distancia_vuelta, v.idu_distancia_vuelta, v.viajes) = (10, 40, 10, 40, 1);
        (v.coste_distancia, v.idu_coste_distancia, v.coste, v.asignacion, v.descripcion) = (1, 40, 0, 100, "");
        // A vehicle id of -1 is what makes this row fall in the failing case the test name
        // describes.
        v.id_vehiculo = -1;
        ds.VEHICULO.AddVEHICULORow(v);
        ds = Releer<DS3031>(ds);
        var nueva = new DS3090();

        Assert.False(DS3_0_3_1DS3_0_9_0.ConvertirEntorno(null!, ref ds, ref nueva));
        // On failure no vehicle row reaches the new data set.
        Assert.Empty(nueva.VEHICULO);
    }

    [Fact]
    public void En_3_0_9_0_un_vehiculo_sin_vehiculo_ni_combustible_toma_la_asignacion_como_porcentaje()
    {
        var ds = new DS3031();
        Version(ds, "3.0.3.1");
        var v = ds.VEHICULO.NewVEHICULORow();
        // 10 out and 10 back at 1 per unit of distance, 100 % for one functional unit.
        (v.distancia, v.idu_distancia, v.distancia_vuelta, v.idu_distancia_vuelta, v.viajes) = (10, 40, 10, 40, 1);
        (v.coste_distancia, v.idu_coste_distancia, v.coste, v.asignacion, v.descripcion) = (1, 40, 0, 100, "");
        (v.cantidad_ua, v.idu_cantidad_ua) = (1, 0);
        ds.VEHICULO.AddVEHICULORow(v);
        ds = Releer<DS3031>(ds);
        var nueva = new DS3090();

        Assert.True(DS3_0_3_1DS3_0_9_0.ConvertirEntorno(null!, ref ds, ref nueva));

        // (10 + 10) × 1 × 100 % for one functional unit = 20, checked to 9 decimal places.
        Assert.Equal(20, nueva.VEHICULO[0].coste, 9);
    }

    [Fact]
    public void Un_combustible_de_3_0_0_3_llega_a_3_1_4_2_con_su_coste_por_consumo()
    {
        var ds = new DS3003();
        Version(ds, "3.0.0.3");
        var c = ds.COMBUSTIBLE.NewCOMBUSTIBLERow();
        // 2 kg a year for 3 years at 1 per kg.
        (c.id, c.consumo, c.idu_consumo_dividendo, c.idu_consumo_divisor, c.duracion, c.idu_duracion) = (1, 2, 33, 11, 3, 11);
        (c.coste_consumo, c.idu_coste_consumo, c.coste_periodo, c.idu_coste_periodo, c.coste) = (1, 33, 0, 11, 0);
        (c.asignacion, c.repeticiones, c.cantidad_ua, c.idu_cantidad_ua, c.descripcion) = (100, 1, 1, 0, "");
        ds.COMBUSTIBLE.AddCOMBUSTIBLERow(c);

        DS3_0_0_3DS3_0_0_4.ConvertirEntorno(ref ds);
        var ds3031 = Releer<DS3031>(ds);
        var ds3090 = new DS3090();
        Assert.True(DS3_0_3_1DS3_0_9_0.ConvertirEntorno(null!, ref ds3031, ref ds3090));
        ds3090 = Releer<DS3090>(ds3090);
        DS3_0_9_0DS3_0_10_0.ConvertirEntorno(ref ds3090);
        DS3_0_10_0DS3_1_0_0.ConvertirEntorno(ref ds3090);
        var ds3100 = Releer<DS3100>(ds3090);
        var ds3142 = new DS3142();
        DS3_1_0_0DS3_1_4_2.ConvertirEntorno(ref ds3100, ref ds3142);

        // 2 kg a year for 3 years at 1 per kg gives a cost of 6, and duration and amount come
        // through unchanged.
        Assert.Equal((6.0, 3.0, 2.0), (ds3142.COMBUSTIBLE[0].coste, ds3142.COMBUSTIBLE[0].duracion, ds3142.COMBUSTIBLE[0].cantidad));
        Assert.Equal("3.1.4.2", ds3142.VERSION[0].id);
    }

    [Fact]
    public void En_3_0_10_0_se_borran_los_flujos_retirados_antes_de_renumerar()
    {
        var ds = new DS3090();
        Version(ds, "3.0.9.0");
        // Both retired and renumbered ids are mixed in, so the result checks deletion and
        // renumbering together, in row order.
        Flujos(ds, 40320, 131082, 40319, 131481);
        ds = Releer<DS3090>(ds);

        DS3_0_9_0DS3_0_10_0.ConvertirEntorno(ref ds);
        // Rereading after the step keeps only live rows, since deleted rows are not written to XML
        // and reading a deleted row's value would throw.
        ds = Releer<DS3090>(ds);

        // The list checks which ids were dropped, which were renumbered and that the order of the
        // survivors is kept.
        Assert.Equal([30450, 40319, 40326], IdsFlujos(ds));
        Assert.Equal("3.0.10.0", ds.VERSION[0].id);
    }

    [Fact]
    public void En_3_1_0_0_sin_la_base_de_ecoinvent_los_agregados_quedan_como_estaban()
    {
        var ds = new DS3090();
        Version(ds, "3.0.10.0");
        var e = ds.ECOINVENT.NewECOINVENTRow();
        e.id = 1;
        e.id_agregado = 7;
        e.idu_cantidad = 42;
        e.cantidad2 = 3;
        ds.ECOINVENT.AddECOINVENTRow(e);
        ds = Releer<DS3090>(ds);

        // No ecoinvent database is open here, so the step must still succeed and leave the
        // aggregated amounts and units as they were.
        Assert.True(DS3_0_10_0DS3_1_0_0.ConvertirEntorno(ref ds));

        Assert.Equal(42, ds.ECOINVENT[0].idu_cantidad);
        Assert.Equal(3, ds.ECOINVENT[0].cantidad2);
        Assert.Equal("3.1.0.0", ds.VERSION[0].id);
    }

    [Fact]
    public void En_3_1_4_2_el_almacen_pierde_el_coste_por_duracion_y_pasa_al_esquema_nuevo()
    {
        var ds = new DS3100();
        Version(ds, "3.1.0.0");
        var el = ds.ELEMENTO.NewELEMENTORow();
        el.id = 2;
        ds.ELEMENTO.AddELEMENTORow(el);
        // COMBUSTIBLE comes before ELEMENTO in the tables' order.
        var c = ds.COMBUSTIBLE.NewCOMBUSTIBLERow();
        c.id = 9;
        c.id_elemento = 2;
        ds.COMBUSTIBLE.AddCOMBUSTIBLERow(c);
        var a = ds.ALMACEN.NewALMACENRow();
        a.id = 4;
        a.id_elemento = 2;
        a.id_almacen = 6;
        a.cantidad = 8;
        a.idu_cantidad = 33;
        a.idu_coste = 9;
        (a.nombre, a.descripcion, a.interno, a.cantidad_ua, a.idu_cantidad_ua, a.asignacion, a.coste) = ("silo", "", true, 1, 0, 100, 0);
        a.coste_duracion = 3;
        ds.ALMACEN.AddALMACENRow(a);
        ds = Releer<DS3100>(ds);
        var nueva = new DS3142();

        DS3_1_0_0DS3_1_4_2.ConvertirEntorno(ref ds, ref nueva);

        Assert.Equal(-1, nueva.ALMACEN.Columns.IndexOf("coste_duracion"));
        // Looked up by key, so the row's id also survives the move.
        var r = nueva.ALMACEN.FindByid(4)!;
        Assert.Equal((2, 6, 8.0), (r.id_elemento, r.id_almacen, r.cantidad));
        Assert.Equal(2, nueva.COMBUSTIBLE[0].id_elemento);
        Assert.Equal("3.1.4.2", nueva.VERSION[0].id);
    }

    [Fact]
    public void En_3_1_6_0_los_compuestos_dados_de_baja_se_borran_y_los_demas_se_renumeran()
    {
        var ds = new DS3142();
        Version(ds, "3.1.4.2");
        Flujos(ds, 823, 131453, 5);
        ds = Releer<DS3142>(ds);

        DS3_1_4_2DS3_1_6_0.ConvertirEntorno(ref ds);
        ds = Releer<DS3142>(ds);

        Assert.Equal([3891, 5], IdsFlujos(ds));
        Assert.Equal("3.1.6.0", ds.VERSION[0].id);
    }

    [Fact]
    public void En_3_1_6_1_se_borran_los_flujos_del_rango_196608_a_262143()
    {
        var ds = new DS3142();
        Version(ds, "3.1.6.0");
        // Values on each side of both limits show that 196608 and 262143 are themselves deleted,
        // while 196607 and 262144 are kept.
        Flujos(ds, 196607, 196608, 262143, 262144);
        ds = Releer<DS3142>(ds);

        DS3_1_6_0DS3_1_6_1.ConvertirEntorno(ref ds);
        ds = Releer<DS3142>(ds);

        Assert.Equal([196607, 262144], IdsFlujos(ds));
        Assert.Equal("3.1.6.1", ds.VERSION[0].id);
    }

    [Fact]
    public void En_3_2_2_2_el_compuesto_del_flujo_se_escribe_como_id_flujoelemental()
    {
        var ds = new DS3142();
        Version(ds, "3.1.6.1");
        Flujos(ds, 17);

        DS3_1_6_1DS3_2_2_2.ConvertirEntorno(ref ds);
        var leido = Releer<ConversionesDatosV3.AireV3222.DataSetAire>(ds);

        Assert.Equal([17], IdsFlujos(leido, "id_flujoelemental"));
        Assert.Equal("3.2.2.2", leido.VERSION[0].id);
    }
}
