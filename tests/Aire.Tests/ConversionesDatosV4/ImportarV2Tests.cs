/*
 * Drives the V2-to-V3 import on an in-memory V2 file and checks the V3 sources and study it leaves
 * behind. Helpers serialise a V2 study into ENTORNO.datos of a plain DataSet that has been read
 * back from XML with its schema. A Mensajes stub records the outcome in place of the dialog.
 * HProcesar rewrites that DataSet in place, so the asserts read the converted tables and study
 * bytes from the same object, and one test carries the result on through the V3-to-V4 migration.
 */
using System.Data;
using V3222 = ConversionesDatosV3.AireV3222;

namespace Aire.Tests.ConversionesDatosV4Tests;

/// <summary>
/// The V2-to-V3 import (V2aV3.CImportar) run without its progress dialog: a V2 file (XmlVersion,
/// source tables and one study in ENTORNO.datos) comes out as V3 sources and a 3.2.2.2 study.
/// </summary>
public class ImportarV2Tests
{
    /// <summary>
    /// Keeps only what the asserts use, which is the result passed to Cerrar and every error
    /// message; the progress calls do nothing.
    /// </summary>
    class Mensajes : V2aV3.IMensajes
    {
        /// <summary>
        /// Stays null unless Cerrar is called. Assert.True and Assert.False both fail on null, so a
        /// run that never closes fails the test.
        /// </summary>
        public bool? Resultado;
        public List<string> Errores = [];
        public void Esperar() { }
        public void SetTexto(string txt) { }
        public void SetStatus() { }
        public void SetTotal(int v) { }
        public void Error(string mensaje) => Errores.Add(mensaje);
        public void Cerrar(bool res) => Resultado = res;
    }

    // Every column gets a plain value (the typed rows refuse nulls), then the given ones.
    static DataRow Fila(DataTable t, params (string c, object v)[] valores)
    {
        DataRow r = t.NewRow();
        // Auto-increment columns are skipped so the table numbers them itself. Strings get empty
        // text, dates a fixed day, byte arrays DBNull, and any other type a zero converted to it;
        // the given values are written afterwards and override these.
        foreach (DataColumn c in t.Columns)
        {
            if (c.AutoIncrement) continue;
            r[c] = c.DataType == typeof(string) ? "" : c.DataType == typeof(DateTime) ? new DateTime(2015, 1, 1)
                : c.DataType == typeof(byte[]) ? DBNull.Value : Convert.ChangeType(0, c.DataType);
        }
        foreach (var (c, v) in valores) r[c] = v;
        t.Rows.Add(r);
        return r;
    }

    /// <summary>
    /// Builds a V2 study with environment 5 and one component 1, Pieza at x 10, using 2 units of
    /// material 1. Its XML bytes become the ENTORNO.datos of the file.
    /// </summary>
    static byte[] Estudio()
    {
        using var est = new V2.DataSetAire();
        Fila(est.VERSION, ("id", "2.3.3.0"));
        Fila(est.ENTORNO, ("id", 5), ("nombre", "Estudio"), ("version", 1), ("periodo", "1"), ("idu_periodo", (short)11), ("id_pais", 16));
        Fila(est.COMPONENTE, ("id", 1), ("nombre", "Pieza"), ("x", 10), ("y", 20), ("id_etapa", 1), ("id_pais", 16), ("repeticiones", 1d), ("factor_proporcion", 100d));
        Fila(est.COMPONENTEMATERIA, ("id_componente", 1), ("id_materia_prima", 1), ("cantidad", 2d), ("idu_cantidad", (short)1), ("factor_proporcion", 100d));
        Fila(est.EQUIVALENCIAUNIDADES, ("id", 1), ("unidades_funcionales", 1d), ("cantidad", 1d), ("idu_cantidad", (short)1));
        using MemoryStream ms = new();
        est.WriteXml(ms);
        return ms.ToArray();
    }

    // The file as ImportarExportar.CImportar reads it: a plain DataSet with the schema written inline.
    static DataSet ArchivoV2(byte[] datos, bool sumidero = false)
    {
        using DataSet ds = new("DataSetV2");
        DataTable ver = ds.Tables.Add("XmlVersion");
        ver.Columns.Add("version", typeof(string));
        ver.Rows.Add("2.3.4.0");
        // Material 1 has an emission factor of 2.5, and the tests expect that factor back as
        // compound 7700 with quantity 2.5.
        var mp = new V2.DataSetFuentes.MATERIAPRIMADataTable();
        ds.Tables.Add(mp);
        Fila(mp, ("id_materia_prima", 1), ("nombre", "Acero"), ("factor_emision", 2.5), ("factor_emision_dividendo", 1), ("factor_emision_divisor", 1), ("id_unidad_coste", 1));
        if (sumidero)
        {
            var ts = new V2.DataSetFuentes.TIPOSUMIDERODataTable();
            ds.Tables.Add(ts);
            Fila(ts, ("id_tipo_sumidero", 4), ("nombre", "Bosque"), ("masa_co2", 3d), ("idu_masa_co2", 1), ("idu_cantidad", 14));
        }
        DataTable ent = ds.Tables.Add("ENTORNO");
        ent.Columns.Add("id_entorno", typeof(int));
        ent.Columns.Add("id_entorno_origen", typeof(int));
        ent.Columns.Add("datos", typeof(byte[]));
        ent.Rows.Add(5, 5, datos);

        // Writing with WriteSchema and then reading into an untyped DataSet gives plain tables
        // that carry the typed columns. The temporary file is deleted once it has been read.
        string archivo = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
        ds.WriteXml(archivo, XmlWriteMode.WriteSchema);
        DataSet leido = new();
        leido.ReadXml(archivo);
        File.Delete(archivo);
        return leido;
    }

    [Fact]
    public void Un_archivo_V2_pasa_a_fuentes_V3_y_a_un_estudio_3_2_2_2()
    {
        using DataSet origen = ArchivoV2(Estudio());
        var msj = new Mensajes();

        new V2aV3.CImportar().HProcesar(msj, origen);

        Assert.True(msj.Errores.Count == 0, string.Join("\n", msj.Errores));
        Assert.True(msj.Resultado);
        using var ds3 = new V3222.DataSetAire();
        using (MemoryStream ms = new((byte[])origen.Tables["ENTORNO"].Rows[0]["datos"]))
            ds3.ReadXml(ms);
        Assert.Equal("3.2.2.2", ds3.VERSION[0].id);
        // Element types of 3.2.2.2: 0 study, 2 component.
        Assert.Contains(ds3.ELEMENTO, e => e.tipo == 0 && e.nombre == "Estudio");
        Assert.Contains(ds3.ELEMENTO, e => e.tipo == 2 && e.nombre == "Pieza" && e.x == 10);
        // The material keeps its link to the source, renumbered as -((id << 4) + 15) like the source itself.
        Assert.Equal(-31, (int)ds3.MATERIAPRIMA.Rows[0]["id_materiaprima"]);
        // The source row now has an id column holding -31. With id 1 the formula gives -((1 << 4)
        // + 15) = -31.
        Assert.Equal(-31, (int)origen.Tables["MATERIAPRIMA"].Rows[0]["id"]);
        Assert.All(origen.Tables["MATERIAPRIMA_COMPUESTO"].Rows.Cast<DataRow>(), r => Assert.Equal(-31, (int)r["id_dataset"]));
        Assert.Contains(origen.Tables["MATERIAPRIMA_COMPUESTO"].Rows.Cast<DataRow>(), r => (int)r["id_compuesto"] == 7700 && (double)r["cantidad"] == 2.5);
    }

    [Fact]
    public void Un_estudio_ilegible_cierra_con_error_y_sin_renumerar()
    {
        using DataSet origen = ArchivoV2([1, 2, 3]);
        var msj = new Mensajes();

        new V2aV3.CImportar().HProcesar(msj, origen);

        Assert.False(msj.Resultado);
        Assert.Single(msj.Errores);
        // On failure the source table still has its V2 column id_materia_prima with value 1, so
        // nothing was renamed or renumbered.
        Assert.Equal(1, (int)origen.Tables["MATERIAPRIMA"].Rows[0]["id_materia_prima"]);
    }

    [Fact]
    public void Un_tipo_de_sumidero_del_archivo_pasa_a_almacen()
    {
        using DataSet origen = ArchivoV2(Estudio(), sumidero: true);
        var msj = new Mensajes();

        new V2aV3.CImportar().HProcesar(msj, origen);

        Assert.True(msj.Resultado);
        // The sink table is gone. Its row is expected in ALMACEN, and its masa_co2 of 3 is
        // expected as compound 7700 linked to that row's id -31.
        Assert.Equal(-1, origen.Tables.IndexOf("TIPOSUMIDERO"));
        DataRow alm = origen.Tables["ALMACEN"].Rows[0];
        Assert.Equal(("Bosque", "Sumideros CO2", -31), ((string)alm["nombre"], (string)alm["categoria"], (int)alm["id"]));
        DataRow comp = origen.Tables["ALMACEN_COMPUESTO"].Rows[0];
        Assert.Equal((7700, 3d, -31), ((int)comp["id_compuesto"], (double)comp["cantidad"], (int)comp["id_dataset"]));
    }

    // The rest of ImportarExportar.CImportar.ImportarV2 (through ImportarV3 into ImportarV4), up to
    // where the import asks the licence quota: the V3 sources climb through the 3.13 -> 3.14 step.
    [Fact]
    public void Un_archivo_V2_con_factor_de_emision_cruza_el_paso_3_14_y_su_pieza_guarda_su_cantidad()
    {
        using DataSet origen = ArchivoV2(Estudio());
        var msj = new Mensajes();
        new V2aV3.CImportar().HProcesar(msj, origen);
        Assert.True(msj.Resultado);

        // V3aV4.CActualizar.Importar's body (its message boxes need WPF).
        DataSet datos = origen;
        List<V3aV4.DataSetAire> v3 = [];
        V3aV4.CImportar.PrecargarEntornos(datos, ref v3);
        ConversionesDatosV3.CDeteccion.ConvertirFuentes(ref datos, "3.2.2.2", "3.16.3.3");
        // The material's CO2 (7700, 7725 from 3.3) passes the 3.14 step; the part keeps its 2 kg of it.
        Assert.Contains(datos.Tables["MATERIAPRIMA_UPR"]!.Rows.Cast<DataRow>(), r => (uint)r["id_compuesto"] == 7725 && (double)r["cantidad"] == 2.5);
        Assert.Equal(2, Assert.Single(Assert.Single(v3).MATERIAPRIMA).cantidad);
        var v4 = new DataSetsBase.ModeloExportar();
        new V3aV4.CModificarBD(v3, datos, v4).Procesar();
        // The model is serialised to JSON and read back, so the 3.18-to-3.24 steps work only on
        // what survives serialisation.
        var leido = System.Text.Json.JsonSerializer.Deserialize<DataSetsBase.ModeloExportar>(System.Text.Json.JsonSerializer.Serialize(v4))!;
        List<DataSetsBase.DatasetACV> entornos = [];
        ImportarExportar.CImportarEntornos.PrecargarEntornos(leido, "3.18.0.0", "3.24.0.0", entornos);
        global::ConversionesDatosV4.CDeteccion.ConvertirFuentes(out _, leido.Datasets!, "3.18.0.0", "3.24.0.0");

        // A V2 source (id -((id << 4) + 15)) goes on only through the fixed conversions list, empty
        // here: the part reaches the current model without its material.
        Assert.Equal("Pieza", Assert.Single(Assert.Single(entornos).Elementos).Nombre);
    }

    [Fact]
    public void Una_emision_de_biomasa_pasa_a_una_copia_del_combustible_con_CO2_biogenico()
    {
        using var est = new V2.DataSetAire();
        est.ReadXml(new MemoryStream(Estudio()));
        // Adds a biomass combustion emission on component 1, burning material 1, to the study
        // before it is written into the file.
        Fila(est.EMISION, ("id", 1), ("id_elemento", 1), ("tipo", "componente"), ("id_materia_prima", 1), ("combustion_biomasa", true),
            ("consumo", 1d), ("idu_consumo_dividendo", (short)1), ("repeticiones", 1d), ("factor_proporcion", 100d));
        using MemoryStream ms = new();
        est.WriteXml(ms);
        using DataSet origen = ArchivoV2(ms.ToArray());
        var msj = new Mensajes();

        new V2aV3.CImportar().HProcesar(msj, origen);

        Assert.True(msj.Resultado, string.Join("\n", msj.Errores));
        // The burnt material gets a fuel copy whose CO2 is the biogenic one (7713).
        Assert.Contains(origen.Tables["COMBUSTIBLE_COMPUESTO"].Rows.Cast<DataRow>(), r => (int)r["id_compuesto"] == 7713);
    }

    [Fact]
    public void Cada_material_de_una_pieza_guarda_su_propio_coste()
    {
        using var est = new V2.DataSetAire();
        est.ReadXml(new MemoryStream(Estudio()));
        // The component and its material get different costs, 4 and 3, so the assert can tell
        // which one the V3 material row took.
        est.COMPONENTE[0].coste = 4;
        est.COMPONENTEMATERIA[0].coste = 3;
        using MemoryStream ms = new();
        est.WriteXml(ms);
        using DataSet origen = ArchivoV2(ms.ToArray());
        var msj = new Mensajes();

        new V2aV3.CImportar().HProcesar(msj, origen);

        Assert.True(msj.Resultado, string.Join("\n", msj.Errores));
        using var ds3 = new V3222.DataSetAire();
        using (MemoryStream leido = new((byte[])origen.Tables["ENTORNO"].Rows[0]["datos"]))
            ds3.ReadXml(leido);
        Assert.Equal(3d, (double)ds3.MATERIAPRIMA.Rows[0]["coste"]);
    }
}
