/*
 * Tests for the V3 converters and the V3-to-V4 migration. Estudio fills a typed dataset of a given
 * V3 schema with the generic Fila helper and returns its XML bytes. The tests feed those bytes, or
 * hand-built source tables, to ConversionesDatosV3.CDeteccion and V3aV4. They check the 3.18
 * model, the aggregate table, the source chain, and the refusal of data newer than the target
 * version.
 */
using System.Data;
using ConversionesDatosV3;
using V318 = ConversionesDatosV4.AireV3_18_0_0.DataSetsBase;
using DS3161 = ConversionesDatosV3.AireV3_16_1_2.DataSetAire;

namespace Aire.Tests.ConversionesDatosV4Tests;

/// <summary>
/// The V3 import below its windows: a study saved by Aire 3.14 climbs the V3 chain to 3.16.3.3
/// and migrates to the 3.18 model; the sources climb their own chain; data newer than the program
/// is refused.
/// </summary>
public class CDeteccionV3Tests
{
    /// <summary>
    /// A study of the given version in the schema that reads it: the study element and one part
    /// holding 2.5 kg of the user material -17; with conAgregado the part also holds 3 units of the
    /// aggregated element 2; a black note as the 3.2.11.0 step leaves it (a signed ARGB colour). Before 3.16.0.0 the two labels are named ubicacion and productoservicio.
    /// </summary>
    static byte[] Estudio(DataSet ds, string version, bool conAgregado = false)
    {
        // Only the AireV31300 schema takes the older label column names; every other schema passed
        // in gets etiqueta1 and etiqueta2.
        bool v314 = ds is ConversionesDatosV3.AireV31300.DataSetAire;
        Fila(ds, "ENTORNO", ("id", 4), ("fecha", new DateTime(2020, 1, 2)), ("unidad_funcional", "1 kg"), ("version", 1), ("id_hcarbono", 0),
            ("id_hagua", 0), ("id_hambiental", 0), (v314 ? "ubicacion" : "etiqueta1", ""), (v314 ? "productoservicio" : "etiqueta2", ""), ("autor", ""));
        Fila(ds, "VERSION", ("id", version), ("hcarbono", false));
        // Element 0 is the study and 1 the part; element 2 exists only when the ECOINVENT row
        // below points at it as id_agregado.
        foreach (int id in conAgregado ? new[] { 0, 1, 2 } : new[] { 0, 1 })
            Fila(ds, "ELEMENTO", ("id", id), ("tipo", 1), ("x", 0), ("y", 0), ("color", 0), ("nombre", id == 0 ? "Estudio" : "Pieza"),
                ("descripcion", ""), ("notas", ""), ("asignacion", 1), ("repeticiones", 1));
        Fila(ds, "DIBUJOS", ("id", 0), ("x", 0), ("y", 0), ("ancho", 10), ("alto", 10), ("color", -16777216), ("texto", "Nota"));
        Fila(ds, "EQUIVALENCIAUNIDADES", ("unidades_funcionales", 1), ("cantidad", 1), ("idu_cantidad", 33), ("descripcion", ""));
        Fila(ds, "MATERIAPRIMA", ("id_elemento", 1), ("id_materiaprima", -17), ("nombre", "Acero"), ("descripcion", ""), ("interno", false),
            ("cantidad", 2.5), ("idu_cantidad", 33), ("cantidad_ua", 0), ("idu_cantidad_ua", 33), ("asignacion", 1), ("coste", 0),
            ("idu_coste", 9), ("calidad", 0));
        if (conAgregado)
            Fila(ds, "ECOINVENT", ("id", 0), ("id_elemento", 1), ("id_agregado", 2), ("id_tipo_agregado", 1), ("nombre", ""), ("descripcion", ""),
                ("interno", false), ("electricidad", true), ("cantidad", 3), ("idu_cantidad", 33), ("cantidad_ua", 0), ("idu_cantidad_ua", 33),
                ("asignacion", 1), ("coste", 0), ("idu_coste", 9), ("calidad", 0));
        // ToArray copies the bytes before the using declaration disposes the stream at return.
        using var ms = new MemoryStream();
        ds.WriteXml(ms);
        return ms.ToArray();
    }

    /// <summary>
    /// Fills an untyped row by column name. Unlisted columns keep their defaults, an unknown column
    /// name throws, and a missing table throws at the null-forgiving access.
    /// </summary>
    static void Fila(DataSet ds, string tabla, params (string columna, object valor)[] valores)
    {
        DataRow r = ds.Tables[tabla]!.NewRow();
        foreach (var (columna, valor) in valores)
            r[columna] = valor;
        ds.Tables[tabla]!.Rows.Add(r);
    }

    [Fact]
    public void Un_estudio_3_14_0_0_sube_a_3_16_3_3_y_pasa_al_modelo_318_con_su_material()
    {
        var fuentes = new V3aV4.DataSetFuentes();
        // Called before the tables are looked up by name.
        fuentes.CompletarEsquema();
        var mpf = (V3aV4.DataSetFuentes.FUENTE_NORMALDataTable)fuentes.Tables["MATERIAPRIMA"]!;
        var f = mpf.NewFUENTE_NORMALRow();
        // Id -17 matches id_materiaprima in Estudio; this link is what turns the part's raw
        // material into a flow to this dataset.
        f.id = -17; f.tipo = 3; f.nombre = "Acero"; f.descripcion = ""; f.fuente = "Usuario"; f.categoria = "Metales";
        f.idu_para = 33; f.dqr = 1;
        mpf.AddFUENTE_NORMALRow(f);
        DataSet datos = fuentes;
        // The study reaches PrecargarEntornos as serialized bytes in a byte[] column of an ENTORNO
        // table added to the sources dataset.
        datos.Tables.Add("ENTORNO").Columns.Add("datos", typeof(byte[]));
        datos.Tables["ENTORNO"]!.Rows.Add(new object[] { Estudio(new ConversionesDatosV3.AireV31300.DataSetAire(), "3.14.0.0") });
        List<V3aV4.DataSetAire> entornos = [];

        // The studies are preloaded before the sources are converted, because ConvertirFuentes may
        // replace datos through its ref parameter; CModificarBD then gets whatever datos holds.
        V3aV4.CImportar.PrecargarEntornos(datos, ref entornos);
        CDeteccion.ConvertirFuentes(ref datos, "3.14.0.0", "3.16.3.3");
        var v4 = new DataSetsBase.ModeloExportar();
        new V3aV4.CModificarBD(entornos, datos, v4).Procesar();

        var dataset = Assert.Single(((V318.DatasetsUsuario)v4.Datasets!).Datasets.Select(x => x.Value));
        // Only one element remains: the part survives as an element, while study element 0 does
        // not.
        var pieza = Assert.Single(((V318.DatasetACV)Assert.Single(v4.ACVs)).Elementos);
        var flujo = Assert.Single(pieza.FlujoDatasetFK);
        Assert.Equal(dataset.Id, flujo.IdDataset);
        Assert.Equal(2.5, flujo.Cantidad);
        // As a 32-bit signed value, -16777216 has the bit pattern 0xFF000000, which is the
        // unsigned colour expected in the 3.18 model.
        Assert.Equal(0xFF000000u, Assert.Single(((V318.DatasetACV)v4.ACVs[0]).Dibujos).Color);
    }

    [Fact]
    public void Un_ecoinvent_agregado_de_3_16_0_0_pasa_a_la_tabla_de_agregados_con_su_unidad()
    {
        var archivo = new MemoryStream();
        // The bytes are written and then rewound, so the converter reads from the start.
        archivo.Write(Estudio(new DS3161(), "3.16.0.0", conAgregado: true));
        archivo.Seek(0, SeekOrigin.Begin);

        CDeteccion.ConvertirEntorno(archivo, "3.16.3.3");

        var ds = new V3aV4.DataSetAire();
        ds.ReadXml(archivo);
        // The aggregated ECOINVENT row is moved out of ECOINVENT, not copied.
        Assert.Empty(ds.ECOINVENT);
        var agregado = Assert.Single(ds.ECOINVENT_AGREGADO);
        Assert.Equal(1, agregado.id_elemento);
        Assert.Equal(2, agregado.id_elemento_agregado);
        Assert.True(agregado.electricidad);
        Assert.Equal(3.0, agregado.cantidad);
        // The aggregate's unit comes from the row's idu_cantidad, 33.
        Assert.Equal((short)33, agregado.idu_elemento_agregado);
        Assert.True(agregado.Isid_ecoinvent_baseNull());
    }

    [Fact]
    public void Una_tabla_de_fuentes_3_2_4_1_sube_la_cadena_y_pierde_el_flujo_retirado_en_3_3_0_0()
    {
        var datos = new DataSet();
        var upr = datos.Tables.Add("MATERIAPRIMA_UPR");
        foreach (var (c, t) in new[] { ("id", typeof(int)), ("id_tipo", typeof(short)), ("id_dataset", typeof(int)), ("id_elemento", typeof(int)),
                                       ("cantidad", typeof(double)), ("idu_cantidad", typeof(short)), ("calidad", typeof(int)) })
            upr.Columns.Add(c, t);
        upr.Rows.Add(1, (short)1, 7, 5, 2.0, (short)33, 0);   // dataset 7 uses the store 5
        upr.Rows.Add(2, (short)0, 7, 823, 1.0, (short)33, 0); // and the flow 823, withdrawn in 3.3.0.0
        var comp = datos.Tables.Add("MATERIAPRIMA_COMPUESTO");
        foreach (var (c, t) in new[] { ("id", typeof(int)), ("id_dataset", typeof(int)), ("id_compuesto", typeof(int)), ("cantidad", typeof(double)) })
            comp.Columns.Add(c, t);
        comp.Rows.Add(1, 7, 823, 1.0);

        // The assertions hold the original table objects, so they check changes the chain makes to
        // those tables in place.
        CDeteccion.ConvertirFuentes(ref datos, "3.2.4.1", "3.16.3.3");

        var fila = Assert.Single(upr.Rows.Cast<DataRow>());
        // Besides dropping row 2, the chain changes id_tipo to byte and id to ulong.
        Assert.Equal((byte)1, fila["id_tipo"]);
        Assert.Equal(5, fila["id_almacen"]);
        Assert.Equal(1UL, fila["id"]);
        // The compound row refers to the withdrawn flow 823, so it is removed too.
        Assert.Empty(comp.Rows);
        Assert.Equal(typeof(ulong), comp.Columns["id"]!.DataType);
    }

    [Fact]
    public void Un_estudio_de_una_version_posterior_al_programa_se_rechaza()
    {
        var archivo = new MemoryStream(Estudio(new DS3161(), "3.17.0.0"));

        // Assert.Throws needs exactly System.Exception; a derived exception type would fail this
        // test.
        Assert.Throws<Exception>(() => CDeteccion.ConvertirEntorno(archivo, "3.16.3.3"));
    }
}
