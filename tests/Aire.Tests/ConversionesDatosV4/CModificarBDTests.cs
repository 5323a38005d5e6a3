/*
 * Builds small V3 typed datasets by hand and runs CModificarBD.Procesar over them into an empty
 * ModeloExportar. The sources set starts with one user material, and some tests add a fuel, its
 * flow, its composition or a vehicle before processing. The study is a fresh set in each test and
 * holds one part that uses that material. Each result is read back as 3.18 model types by casting
 * Datasets and each entry of ACVs, so the migration must fill the model with those types.
 */
using System.Data;
using V318 = ConversionesDatosV4.AireV3_18_0_0.DataSetsBase;

namespace Aire.Tests.ConversionesDatosV4Tests;

/// <summary>
/// The V3-to-V4 migration of a study and the sources it uses: a source made by the user (negative
/// id) is renumbered, becomes a V4 dataset, and the study's material flow points at that dataset
/// with its quantity.
/// </summary>
public class CModificarBDTests
{
    /// <summary>
    /// The material table is looked up by name and cast to the shared FUENTE_NORMAL row type only
    /// after CompletarEsquema has run on the set.
    /// </summary>
    static DataSet FuentesV3()
    {
        var ds = new V3aV4.DataSetFuentes();
        ds.CompletarEsquema();
        var mp = (V3aV4.DataSetFuentes.FUENTE_NORMALDataTable)ds.Tables["MATERIAPRIMA"]!;
        var r = mp.NewFUENTE_NORMALRow();
        // The same -17 is the id_materiaprima of the study's material row, which is what ties the
        // study to this source.
        r.id = -17;
        r.tipo = 3;
        r.nombre = "Acero";
        r.descripcion = "";
        r.fuente = "Usuario";
        r.categoria = "Metales";
        r.idu_para = 33;
        r.dqr = 1;
        mp.AddFUENTE_NORMALRow(r);
        return ds;
    }

    /// <summary>
    /// Every column of each row is set before it is added, including ones the tests never check.
    /// </summary>
    static V3aV4.DataSetAire Estudio()
    {
        var ds = new V3aV4.DataSetAire();
        var en = ds.ENTORNO.NewENTORNORow();
        en.id = 4; en.fecha = new DateTime(2020, 1, 2); en.unidad_funcional = "1 kg"; en.version = 1;
        en.id_hcarbono = 0; en.id_hagua = 0; en.id_hambiental = 0; en.etiqueta1 = ""; en.etiqueta2 = ""; en.autor = "";
        ds.ENTORNO.AddENTORNORow(en);
        var v = ds.VERSION.NewVERSIONRow(); v.hcarbono = false; ds.VERSION.AddVERSIONRow(v);
        // Element 0 is named "Estudio" and element 1 "Pieza"; the first test expects a single
        // element in the migrated study, and only element 1 carries a material row.
        foreach (int id in new[] { 0, 1 })
        {
            var el = ds.ELEMENTO.NewELEMENTORow();
            el.id = id; el.tipo = 1; el.x = 0; el.y = 0; el.color = 0; el.nombre = id == 0 ? "Estudio" : "Pieza";
            el.descripcion = ""; el.notas = ""; el.asignacion = 1; el.repeticiones = 1;
            ds.ELEMENTO.AddELEMENTORow(el);
        }
        var eq = ds.EQUIVALENCIAUNIDADES.NewEQUIVALENCIAUNIDADESRow();
        eq.unidades_funcionales = 1; eq.cantidad = 1; eq.idu_cantidad = 33; eq.descripcion = "";
        ds.EQUIVALENCIAUNIDADES.AddEQUIVALENCIAUNIDADESRow(eq);
        var mp = ds.MATERIAPRIMA.NewMATERIAPRIMARow();
        // The quantity 2.5 in unit 33 is what the first test expects to find on the migrated flow.
        mp.id_elemento = 1; mp.id_materiaprima = -17; mp.nombre = "Acero"; mp.descripcion = ""; mp.interno = false;
        mp.cantidad = 2.5; mp.idu_cantidad = 33; mp.cantidad_ua = 0; mp.idu_cantidad_ua = 33;
        mp.asignacion = 1; mp.coste = 0; mp.idu_coste = 9; mp.calidad = 0;
        ds.MATERIAPRIMA.AddMATERIAPRIMARow(mp);
        return ds;
    }

    [Fact]
    public void Un_estudio_V3_pasa_al_modelo_318_con_su_fuente_de_usuario()
    {
        var v4 = new DataSetsBase.ModeloExportar();

        // The study list holds one study, so v4.ACVs is expected to hold exactly one study
        // afterwards.
        new V3aV4.CModificarBD([Estudio()], FuentesV3(), v4).Procesar();

        var usu = (V318.DatasetsUsuario)v4.Datasets!;
        var dataset = Assert.Single(usu.Datasets.Select(x => x.Value));
        Assert.Equal("Acero", dataset.Nombre);
        var acv = (V318.DatasetACV)Assert.Single(v4.ACVs);
        Assert.Equal(4, acv.Entorno.Id);
        var pieza = Assert.Single(acv.Elementos);
        var flujo = Assert.Single(pieza.FlujoDatasetFK);
        // The flow must point at the dataset's new id, whatever number the renumbering gave it,
        // rather than at -17.
        Assert.Equal(dataset.Id, flujo.IdDataset);
        Assert.Equal(2.5, flujo.Cantidad);
    }

    [Fact]
    public void Un_combustible_de_usuario_renumerado_conserva_sus_flujos()
    {
        var fuentes = FuentesV3();
        var cb = (V3aV4.DataSetFuentes.COMBUSTIBLEDataTable)fuentes.Tables["COMBUSTIBLE"]!;
        var c = cb.NewCOMBUSTIBLERow();
        (c.id, c.tipo, c.nombre, c.descripcion, c.fuente, c.categoria, c.idu_para, c.dqr) = (-17, 3, "Gasoil", "", "Usuario", "Combustibles", 33, 1);
        cb.AddCOMBUSTIBLERow(c);
        var upr = (V3aV4.DataSetFuentes.UPRDataTable)fuentes.Tables["COMBUSTIBLE_UPR"]!;
        var u = upr.NewUPRRow();
        (u.id, u.nueva, u.id_tipo, u.id_dataset, u.id_compuesto, u.cantidad, u.idu_cantidad, u.calidad) = (1, false, 0, -17, 7725, 3, 33, 0);
        upr.AddUPRRow(u);
        var v4 = new DataSetsBase.ModeloExportar();

        new V3aV4.CModificarBD([Estudio()], fuentes, v4).Procesar();

        var usu = (V318.DatasetsUsuario)v4.Datasets!;
        var gasoil = usu.Datasets.Select(x => x.Value).Single(x => x.Nombre == "Gasoil");
        var flujo = Assert.Single(usu.Flujos.UPRs);
        Assert.Equal((gasoil.Id, 7725u, 3d), (flujo.IdPadre, flujo.IdCompuesto!.Value, flujo.Cantidad));
    }

    [Fact]
    public void Un_vehiculo_con_combustible_toma_los_compuestos_del_combustible_por_su_consumo()
    {
        // The global unit tables are created only when no earlier test has already created them.
        if (Globales.Unidades.GCUnidades == null)
            Assert.True(Globales.Unidades.Crear());
        var fuentes = FuentesV3();
        var cb = (V3aV4.DataSetFuentes.COMBUSTIBLEDataTable)fuentes.Tables["COMBUSTIBLE"]!;
        var c = cb.NewCOMBUSTIBLERow();
        (c.id, c.tipo, c.nombre, c.descripcion, c.fuente, c.categoria, c.idu_para, c.dqr) = (3, 0, "Gasoil", "", "Usuario", "", 33, 1);
        cb.AddCOMBUSTIBLERow(c);
        var cc = (V3aV4.DataSetFuentes.COMPUESTODataTable)fuentes.Tables["COMBUSTIBLE_COMPUESTO"]!;
        var k = cc.NewCOMPUESTORow();
        (k.id, k.id_dataset, k.id_compuesto, k.cantidad, k.idu_cantidad) = (1, 3, 7725, 4, 33);
        cc.AddCOMPUESTORow(k);
        var vh = (V3aV4.DataSetFuentes.VEHICULODataTable)fuentes.Tables["VEHICULO"]!;
        var v = vh.NewVEHICULORow();
        (v.id, v.tipo, v.nombre, v.descripcion, v.fuente, v.categoria, v.idu_para, v.dqr) = (9, 0, "Camión", "", "Usuario", "", 33, 1);
        (v.id_combustible, v.consumo, v.idu_consumo, v.por_pasajero, v.aereo) = (3, 0.5, 33, false, false);
        vh.AddVEHICULORow(v);
        var v4 = new DataSetsBase.ModeloExportar();

        new V3aV4.CModificarBD([Estudio()], fuentes, v4).Procesar();

        var usu = (V318.DatasetsUsuario)v4.Datasets!;
        var camion = usu.Datasets.Select(x => x.Value).Single(x => x.Nombre == "Camión");
        var compuesto = Assert.Single(usu.Flujos.Compuestos, x => x.IdDataset == camion.Id);
        // Expected 2 is the fuel's 4 of compound 7725 times the truck's consumption of 0.5.
        Assert.Equal((7725u, 2d), (compuesto.IdCompuesto, compuesto.Cantidad));
    }
}
