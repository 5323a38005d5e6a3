/*
 * Checks that the program's EF Core model works on SQLite: it creates the schema, stores a small
 * life-cycle study, reads it back and links it with DatasetACV.RellenarNavs, cascades deletes, and
 * survives a JSON round trip. xUnit builds one instance per test, so each test gets its own
 * temporary folder and database file. Most tests save through one context from NuevaBD and dispose
 * it, then read through a second context on the same path, so the data really comes from the file.
 * Dispose releases pooled connections before the folder is removed.
 */
using System.Text.Json;
using DataSetsBase;
using DataSetsBase.ACV;
using DataSetsBase.Comunes;
using DataSetsBase.Fuentes;
using DataSetsBase.Fuentes_Comunes;
using GEnums;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;

namespace Aire.Tests.DataSetsBaseTests;

/// <summary>
/// SQLite context over the program's model, on a file in a temporary folder.
/// </summary>
internal class ContextoPrueba(string ruta) : DataSetsBase.Base.TablasDBContext
{
    protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
    {
        // ForeignKeys = true turns on SQLite's foreign-key enforcement, which the delete test
        // needs for both the cascades and the Restrict key on calculations.
        optionsBuilder.UseSqlite(new SqliteConnectionStringBuilder { DataSource = ruta, ForeignKeys = true }.ToString());
    }
}

public class ModeloACVTests : IDisposable
{
    /// <summary>
    /// Runs once per instance, so every test has its own uniquely named folder.
    /// </summary>
    private readonly string carpeta = Directory.CreateTempSubdirectory("aire007").FullName;
    /// <summary>
    /// Every context in a test opens this same path, so a later context sees what an earlier one
    /// saved.
    /// </summary>
    private string Ruta => Path.Combine(carpeta, "aire.db");

    public void Dispose()
    {
        // Pooled SQLite connections can keep the database file open, so the pools are cleared
        // before the recursive delete removes aire.db.
        SqliteConnection.ClearAllPools();
        Directory.Delete(carpeta, true);
    }

    private ContextoPrueba NuevaBD()
    {
        var ctx = new ContextoPrueba(Ruta);
        // EnsureCreated builds the tables straight from the model when the file has none; no
        // migrations run.
        ctx.Database.EnsureCreated();
        return ctx;
    }

    /// <summary>
    /// A study with two stages, three elements (one pointing at a dataset, one with an elemental
    /// flow whose quantity comes from a calculation, one coproduct), a relation and a drawing.
    /// </summary>
    private static void GuardarEstudio(ContextoPrueba ctx)
    {
        // Dataset 10 is stored up front so the dataset flow of element 1, saved later with
        // IdDataset = 10, has a row to point at.
        ctx.Datasets.Add(new Dataset { Id = 10, Nombre = "Acero", Seccion = TipoSeccion.MateriaPrima, Tipo = default, IdUnidadPara = 1 });
        ctx.FlujoElementalIds.Add(new FlujoElementalId { Id = 7725 });
        ctx.Entornos.Add(new Entorno
        {
            Id = 1, Nombre = "Bicicleta", UnidadFuncional = "1 bicicleta", FechaModificacion = DateTime.Now, Visible = true,
            EquivalenciaUnidadFK = [new() { IdEntorno = 1, IduCantidad = -1, Cantidad = 1, UnidadesFuncionales = 1 }],
            EtapaFK = [new() { IdEntorno = 1, Id = 0, Nombre = "Fabricación" }, new() { IdEntorno = 1, Id = 1, Nombre = "Uso" }],
        });
        // The environment, its two stages (ids 0 and 1) and its unit equivalence are committed
        // before the calculation and elements that refer to IdEntorno 1 and to those stage ids.
        ctx.SaveChanges();

        // Element 2's elemental flow refers to this calculation through IdtCantidad = 1, so its
        // quantity resolves to Total 6 instead of the stored 99.
        ctx.Calculos.Add(new Calculo { IdEntorno = 1, Id = 1, Formula = "2*3", Total = 6 });
        ctx.Elementos.AddRange(
            new Elemento { IdEntorno = 1, Id = 1, Nombre = "Cuadro", Tipo = default, IdEtapa = 0,
                FlujoDatasetFK = [new() { IdEntorno = 1, IdElemento = 1, Id = 1, Nombre = "acero", Tipo = TipoSeccion.MateriaPrima, IdDataset = 10, Cantidad = 12, IduCantidad = 1,
                    AlmacenFK = new() { IdEntorno = 1, IdElemento = 1, Id = 1, EnProducto = true } }] },
            new Elemento { IdEntorno = 1, Id = 2, Nombre = "Montaje", Tipo = default, IdEtapa = 0,
                FlujoElementalFK = [new() { IdEntorno = 1, IdElemento = 2, Id = 1, Nombre = "CO2", Cantidad = 99, IdtCantidad = 1, IduCantidad = 1 }] },
            new Elemento { IdEntorno = 1, Id = 3, Nombre = "Chatarra", Tipo = default, IdEtapa = 1,
                CoproductoFK = new() { IdEntorno = 1, IdElemento = 3 } });
        // The relation and the drawing are saved in a third step, after elements 1 and 2 exist for
        // the relation's origin and destination.
        ctx.SaveChanges();

        ctx.Relaciones.Add(new Relacion { IdEntorno = 1, IdOrigen = 1, IdDestino = 2, Nombre = "pieza" });
        ctx.Dibujos.Add(new Dibujo { IdEntorno = 1, Id = 1, X = 5, Y = 6, Ancho = 100, Alto = 50, Texto = "Fábrica" });
        ctx.SaveChanges();
    }

    /// <summary>
    /// Reads the study the way BasesDatos.CEntorno.SQLCargar does and links it with RellenarNavs.
    /// </summary>
    private static DatasetACV Cargar(ContextoPrueba ctx, ushort idEntorno)
    {
        // Every query uses AsNoTracking, so EF does not link entities that come from separate
        // queries; RellenarNavs sets those links at the end.
        var ds = new DatasetACV();
        ds.Entorno = ctx.Entornos.AsNoTracking().Include(x => x.EntornoACVEtiquetaFK).ThenInclude(y => y.EtiquetaNav).First(x => x.Id == idEntorno);
        ds.Entorno.EquivalenciaUnidadFK = [.. ctx.EquivalenciasUnidades.AsNoTracking().Where(x => x.IdEntorno == idEntorno)];
        // Calculations are keyed by Id, the key that GetValor and the flows' calculation
        // references look up.
        ds.Calculos.Set(ctx.Calculos.AsNoTracking().Where(x => x.IdEntorno == idEntorno).ToDictionary(k => k.Id, v => v));
        ds.Entorno.EtapaFK = [.. ctx.Etapas.AsNoTracking().Where(x => x.IdEntorno == idEntorno)];
        ds.Entorno.NormalizacionFK = [.. ctx.Normalizaciones.AsNoTracking().Where(x => x.IdEntorno == idEntorno)];
        ds.Entorno.PonderacionFK = [.. ctx.Ponderaciones.AsNoTracking().Where(x => x.IdEntorno == idEntorno)];
        ds.Dibujos = [.. ctx.Dibujos.AsNoTracking().Where(x => x.IdEntorno == idEntorno)];
        // Coproduct and subenvironment come with each element through Include, while the four
        // kinds of flow are loaded separately and handed to RellenarNavs.
        ds.Elementos = [.. ctx.Elementos.AsNoTracking().Where(x => x.IdEntorno == idEntorno).Include(c => c.CoproductoFK).Include(s => s.SubentornoFK)];
        ds.Relaciones = [.. ctx.Relaciones.AsNoTracking().Where(x => x.IdEntorno == idEntorno)];
        // RellenarNavs places each flow on its element and resolves the navigations that the tests
        // check: the flow's calculation and each relation's origin and destination elements.
        ds.RellenarNavs(
            [.. ctx.FlujosDatasets.AsNoTracking().Where(x => x.IdEntorno == idEntorno).Include(a => a.AlmacenFK).Include(v => v.VehiculoFK)],
            [.. ctx.FlujosElementales.AsNoTracking().Where(x => x.IdEntorno == idEntorno)],
            [.. ctx.FlujosEcoinvent.AsNoTracking().Where(x => x.IdEntorno == idEntorno)],
            [.. ctx.FlujosEcoinventAgregados.AsNoTracking().Where(x => x.IdEntorno == idEntorno)]);
        return ds;
    }

    [Fact]
    public void EnsureCreated_CreaElEsquemaDelModelo()
    {
        using var ctx = NuevaBD();
        var conn = ctx.Database.GetDbConnection();
        // A raw command needs an open connection, so the context's connection is opened by hand.
        conn.Open();
        using var cmd = conn.CreateCommand();
        // sqlite_master lists every table in the file; the checks below use Contains, so extra
        // tables do not fail the test.
        cmd.CommandText = "SELECT name FROM sqlite_master WHERE type='table'";
        var tablas = new List<string>();
        using (var r = cmd.ExecuteReader()) while (r.Read()) tablas.Add(r.GetString(0));

        foreach (var t in new[] { "ENTORNO", "ACV_ETAPAS", "ACV_ELEMENTOS", "ACV_RELACIONES", "ACV_DIBUJOS", "ACV_CALCULOS",
                     "ACV_FLUJOS_DATASET", "ACV_FLUJOS_ELEMENTALES", "ACV_FLUJOS_ECOINVENT", "ACV_FLUJOS_AGREGADOS", "ACV_SUBENTORNOS",
                     "ACV_COPRODUCTOS", "ACV_VEHICULOS", "DATASETS", "DATASETS_AGUA", "DATASETS_RECIPE_EP_S", "USUARIO", "ECOINVENT_ID" })
            Assert.Contains(t, tablas);
    }

    [Fact]
    public void EstudioGuardado_SeLeeYEnlazaComoLoHaceElPrograma()
    {
        // The writing context is disposed before reading, so the second context starts with an
        // empty change tracker.
        using (var ctx = NuevaBD()) GuardarEstudio(ctx);

        using var ctx2 = new ContextoPrueba(Ruta);
        var ds = Cargar(ctx2, 1);

        Assert.Equal("Bicicleta", ds.Entorno.Nombre);
        // Ordered by Id because the query gives no guaranteed row order.
        Assert.Equal(["Fabricación", "Uso"], ds.Entorno.EtapaFK.OrderBy(x => x.Id).Select(x => x.Nombre));
        Assert.Equal("Fábrica", Assert.Single(ds.Dibujos).Texto);

        var cuadro = ds.Elementos.Single(x => x.Id == 1);
        var flujo = Assert.Single(cuadro.FlujoDatasetFK);
        Assert.Equal(10u, flujo.IdDataset);
        Assert.True(flujo.AlmacenFK!.EnProducto);

        var co2 = Assert.Single(ds.Elementos.Single(x => x.Id == 2).FlujoElementalFK);
        // Assert.Same shows the navigation holds the very Calculo object stored in ds.Calculos.
        Assert.Same(ds.Calculos[1], co2.CalculoCantidadNav);
        // With calculation id 1, GetValor returns that calculation's Total, 6, not the flow's
        // stored Cantidad, 99.
        Assert.Equal(6, ds.GetValor(co2.Cantidad, co2.IdtCantidad));
        // GuardarEstudio sets no Calidad on the coproduct, so this checks the value it ends up
        // with when none is given.
        Assert.Equal(9362u, ds.Elementos.Single(x => x.Id == 3).CoproductoFK.Calidad);

        var rel = Assert.Single(ds.Relaciones);
        // The relation's origin is the same element instance as the one in ds.Elementos.
        Assert.Same(cuadro, rel.ElementoIdOrigenNav);
        Assert.Equal("Montaje", rel.ElementoIdDestinoNav.Nombre);
    }

    [Fact]
    public void BorrarEntorno_BorraSuEstudio_PeroNoUnCalculoEnUso()
    {
        using (var ctx = NuevaBD()) GuardarEstudio(ctx);

        using (var ctx = new ContextoPrueba(Ruta))
        {
            // A calculation still used by a flow is kept by its Restrict key.
            Assert.Throws<SqliteException>(() => ctx.Calculos.Where(x => x.IdEntorno == 1 && x.Id == 1).ExecuteDelete());
            // ExecuteDelete sends SQL directly, so the database's own foreign-key actions decide
            // what goes; with the elemental flows removed, nothing Restricts the calculation any
            // longer.
            ctx.FlujosElementales.ExecuteDelete();
            // Deleting the environment row cascades through the rows keyed on it.
            ctx.Entornos.Where(x => x.Id == 1).ExecuteDelete();
        }

        using var ctx2 = new ContextoPrueba(Ruta);
        Assert.Empty(ctx2.Elementos);
        Assert.Empty(ctx2.Relaciones);
        Assert.Empty(ctx2.FlujosDatasets);
        Assert.Empty(ctx2.ACVAlmacenes);
        Assert.Empty(ctx2.Dibujos);
        // Dataset 10 does not belong to the study, so it survives the cascade.
        Assert.Single(ctx2.Datasets);
    }

    [Fact]
    public void RellenarNavs_RelacionSueltaQuedaSinElemento_YCalculoQueFaltaLanza()
    {
        // Built in memory: the only relation points at element 9, which does not exist.
        var ds = new DatasetACV
        {
            Entorno = new Entorno { Id = 1, NormalizacionFK = [], PonderacionFK = [] },
            Elementos = [new Elemento { IdEntorno = 1, Id = 1, Nombre = "A" }],
            Relaciones = [new Relacion { IdEntorno = 1, IdOrigen = 1, IdDestino = 9 }],
        };
        ds.RellenarNavs([], [], [], []);
        // A relation whose element is missing keeps a null navigation instead of throwing.
        Assert.Null(ds.Relaciones[0].ElementoIdDestinoNav);
        // With no calculation id, GetValor returns the quantity it is given, 3.5.
        Assert.Equal(3.5, ds.GetValor(3.5, null));

        // Calculation 4 is not in the empty ds.Calculos, so the lookup inside RellenarNavs throws
        // KeyNotFoundException.
        ds.Elementos[0].IdtAsignacion = 4;
        Assert.Throws<KeyNotFoundException>(() => ds.RellenarNavs([], [], [], []));
    }

    [Fact]
    public void DatasetACV_IdaYVueltaEnJSON()
    {
        using (var ctx = NuevaBD()) GuardarEstudio(ctx);
        DatasetACV ds;
        using (var ctx = new ContextoPrueba(Ruta)) ds = Cargar(ctx, 1);

        // The checks after the round trip show that stages, calculations, drawings and the flows
        // inside elements come through it.
        var copia = JsonSerializer.Deserialize<DatasetACV>(JsonSerializer.Serialize(ds))!;

        Assert.Equal(2, copia.Entorno.EtapaFK.Count);
        Assert.Equal(6, copia.Calculos[1].Total);
        Assert.Equal(5, Assert.Single(copia.Dibujos).X);
        Assert.Equal(12, copia.Elementos.Single(x => x.Id == 1).FlujoDatasetFK.Single().Cantidad);

        // After deserialising, the flows are already inside their elements, so they are gathered
        // from there and passed back to RellenarNavs to relink the navigations.
        copia.RellenarNavs([.. copia.Elementos.SelectMany(x => x.FlujoDatasetFK)], [.. copia.Elementos.SelectMany(x => x.FlujoElementalFK)], [], []);
        // 99 goes in, and calculation 1's Total, 6, comes out, so the calculations dictionary
        // survived serialisation.
        Assert.Equal(6, copia.GetValor(99, copia.Elementos.Single(x => x.Id == 2).FlujoElementalFK.Single().IdtCantidad));
        Assert.Equal("Cuadro", copia.Relaciones.Single().ElementoIdOrigenNav.Nombre);
    }

    [Fact]
    public void DatasetsUsuario_IdaYVueltaEnJSON_ConservaElTipoDeCadaFactor()
    {
        var du = new DatasetsUsuario();
        du.Categorias.Añadir(3, new Categoria { Id = 3, Nombre = "Metales" });
        du.Datasets.Añadir(10, new Dataset { Id = 10, Nombre = "Acero", IdUnidadPara = 1 });
        du.Flujos.Compuestos.Add(new DatasetCompuesto { Id = 1, IdDataset = 10, IdCompuesto = 7725, Cantidad = 2.5 });
        // Method data is keyed by dataset id; the entry is a DatasetAgua with a decimal field.
        du.SetMetodo(Metodos.HuellaHídrica, new() { [10] = new DatasetAgua { Id = 10, AguaAzul = 1.5m } });

        var copia = JsonSerializer.Deserialize<DatasetsUsuario>(JsonSerializer.Serialize(du))!;

        Assert.Equal("Acero", copia.Datasets[10].Nombre);
        Assert.Equal("Metales", copia.Categorias[3].Nombre);
        Assert.Equal(2.5, Assert.Single(copia.Flujos.Compuestos).Cantidad);
        // IsType proves the entry comes back as DatasetAgua, keeping its derived type through
        // JSON.
        var agua = Assert.IsType<DatasetAgua>(copia.GetMetodo(Metodos.HuellaHídrica)[10]);
        Assert.Equal(1.5m, agua.AguaAzul);
        // A method that was never set reads back as an empty collection.
        Assert.Empty(copia.GetMetodo(Metodos.TRACI));
    }

    /// <summary>
    /// Setting a key the dictionary lacks adds it, and bound views are told of an Add.
    /// </summary>
    [Fact]
    public void DiccionarioObservable_UnaClaveNuevaPorElIndizadorSeAvisaComoAñadida()
    {
        DiccionarioObservable<uint, string> dic = new();
        dic.Añadir(1, "a");
        List<System.Collections.Specialized.NotifyCollectionChangedEventArgs> avisos = [];
        dic.CollectionChanged += (_, e) => avisos.Add(e);

        // The indexer is given a key the dictionary does not have yet.
        dic[2] = "b";

        var aviso = Assert.Single(avisos);
        Assert.Equal(System.Collections.Specialized.NotifyCollectionChangedAction.Add, aviso.Action);
        // The new entry's index, 1, equals the number of entries before it was added.
        Assert.Equal(1, aviso.NewStartingIndex);
    }
}
