using System.Data;
using ConversionesDatosV3;
using V318 = ConversionesDatosV4.AireV3_18_0_0.DataSetsBase;

namespace Aire.Tests.ConversionesDatosV4Tests;

/// <summary>
/// The whole V3 study chain: a study saved by Aire 3.0.0.0 climbs every step to 3.16.3.3 and
/// migrates to the 3.18 model with its element and its quantities.
/// </summary>
public class CadenaV3Tests
{
    static void Fila(DataSet ds, string tabla, params (string columna, object valor)[] valores)
    {
        DataRow r = ds.Tables[tabla]!.NewRow();
        foreach (var (columna, valor) in valores)
            r[columna] = valor;
        ds.Tables[tabla]!.Rows.Add(r);
    }

    [Fact]
    public void Un_estudio_3_0_0_0_sube_a_3_16_3_3_y_pasa_al_modelo_actual_con_su_elemento_y_cantidad()
    {
        // The study element and one part holding 2.5 kg (unit 33) of the user material -17.
        var ds = new ConversionesDatosV3.AireV3001.DataSetAire();
        Fila(ds, "ENTORNO", ("id", 4), ("fecha", new DateTime(2010, 1, 2)), ("unidad_funcional", "1 kg"), ("version", 1), ("id_hcarbono", (byte)0),
            ("id_hagua", (byte)0), ("id_hambiental", (byte)0), ("ubicacion", ""), ("productoservicio", ""), ("autor", ""));
        Fila(ds, "VERSION", ("id", "3.0.0.0"), ("hcarbono", false));
        foreach (int id in new[] { 0, 1 })
            Fila(ds, "ELEMENTO", ("id", id), ("tipo", (byte)1), ("x", 0.0), ("y", 0.0), ("color", 0u), ("nombre", id == 0 ? "Estudio" : "Pieza"),
                ("descripcion", ""), ("notas", ""), ("asignacion", 1.0), ("repeticiones", 1.0));
        Fila(ds, "EQUIVALENCIAUNIDADES", ("unidades_funcionales", 1.0), ("cantidad", 1.0), ("idu_cantidad", (short)33), ("descripcion", ""));
        Fila(ds, "MATERIAPRIMA", ("id_elemento", 1), ("id_materiaprima", -17), ("nombre", "Acero"), ("descripcion", "bobina"), ("interno", false),
            ("cantidad", 2.5), ("idu_cantidad", (short)33), ("cantidad_ua", 0.0), ("idu_cantidad_ua", (short)33), ("asignacion", 1.0), ("coste", 0.0),
            ("calidad", 0));
        using var estudio = new MemoryStream();
        ds.WriteXml(estudio);

        // The sources are given in their 3.16.3.3 form: only the study climbs here.
        var fuentes = new V3aV4.DataSetFuentes();
        fuentes.CompletarEsquema();
        var mpf = (V3aV4.DataSetFuentes.FUENTE_NORMALDataTable)fuentes.Tables["MATERIAPRIMA"]!;
        var f = mpf.NewFUENTE_NORMALRow();
        (f.id, f.tipo, f.nombre, f.descripcion, f.fuente, f.categoria, f.idu_para, f.dqr) = (-17, 3, "Acero", "", "Usuario", "Metales", 33, 1);
        mpf.AddFUENTE_NORMALRow(f);
        DataSet datos = fuentes;
        datos.Tables.Add("ENTORNO").Columns.Add("datos", typeof(byte[]));
        datos.Tables["ENTORNO"]!.Rows.Add(new object[] { estudio.ToArray() });
        List<V3aV4.DataSetAire> entornos = [];

        V3aV4.CImportar.PrecargarEntornos(datos, ref entornos);
        var v4 = new DataSetsBase.ModeloExportar();
        new V3aV4.CModificarBD(entornos, datos, v4).Procesar();

        var pieza = Assert.Single(((V318.DatasetACV)Assert.Single(v4.ACVs)).Elementos);
        Assert.Equal("Pieza", pieza.Nombre);
        var flujo = Assert.Single(pieza.FlujoDatasetFK);
        Assert.Equal(((V318.DatasetsUsuario)v4.Datasets!).Datasets.Single().Value.Id, flujo.IdDataset);
        // The 3.0.3.1 step renames every flow to the default name of the UI language.
        Assert.Equal(("bobina", 2.5, (short)33), (flujo.Descripcion, flujo.Cantidad, flujo.IduCantidad));
    }
}
