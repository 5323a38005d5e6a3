/*
 * Builds an Ecoinvent version on disk and asks the server for it through function names prefixed
 * with V written as six hex digits, the same text that names its two SQLite files under dbdata.
 * CrearVersion fills the file opened by Cifrado with a category, a location and one process, and
 * the file opened by Plano with that process's id and an IPCC2013 factor. The tests check that the
 * version is offered only once its files exist, then preload, load and search it. The search sends
 * a LINQ filter and sort serialized to text, as the client posts them.
 */
using System.Linq.Expressions;
using System.Text.Json;
using DataSetsBase.Ecoinvent;
using GEnums;
using Globales;
using Microsoft.EntityFrameworkCore;
using Serialize.Linq.Factories;
using Serialize.Linq.Serializers;

namespace Aire.Tests.API31907Tests;

/// <summary>
/// The Ecoinvent versions the server holds, asked with the names the client sends for a version it
/// has no files of. The test's files are plain SQLite (the cipher pragmas do nothing on them).
/// </summary>
[Collection(nameof(ServidorOnline))]
public class EcoinventOnlineTests : ServidorOnlineTest
{
    private const uint V = 0x30B00;
    /// <summary>
    /// Id holds V in its upper 32 bits and 1 in its lower ones, so Id + 1 and Id + 2 keep the same
    /// upper part.
    /// </summary>
    private const ulong Id = ((ulong)V << 32) + 1;

    private class Plano : TablasDBContext
    {
        /// <summary>
        /// The relative path resolves against the temporary working folder the fixture sets; with
        /// Pooling=False no pooled connection keeps the file open after the context is disposed.
        /// </summary>
        protected override void OnConfiguring(DbContextOptionsBuilder o) => o.UseSqlite($"Data Source=.\\dbdata\\ecoinvent{V:x6}.db;Pooling=False");
    }

    private class Cifrado : TablasDBContextC
    {
        protected override void OnConfiguring(DbContextOptionsBuilder o) => o.UseSqlite($"Data Source=.\\dbdata\\ecoinventc{V:x6}.db;Pooling=False");
    }

    private static void CrearVersion()
    {
        // The dbdata folder must exist before EnsureCreated can make the files in it.
        Directory.CreateDirectory("dbdata");
        using (var c = new Cifrado())
        {
            c.Database.EnsureCreated();
            c.Categoria.Add(new Categoria { Id = 1, Nombre = "Metales" });
            c.Ubicacion.Add(new Ubicacion { Id = 2, Nombre = "ES" });
            // The process refers to category 1 and location 2 by id, both added just above.
            c.Ecoinvent.Add(new DataSetsBase.Ecoinvent.Ecoinvent { Id = Id, IdCategoria = 1, IdUbicacion = 2, Nombre = "acero", Comment = "", ProductoReferencia = "acero", Fuente = TipoModelo.EN15804 });
            c.SaveChanges();
        }
        using (var c = new Plano())
        {
            c.Database.EnsureCreated();
            c.EcoinventIds.Add(new EcoinventId { Id = Id });
            // ClimaDirectas 2.5 is the value CFactoresCargarMetodo is checked to return.
            c.IPCC2013.Add(new IPCC2013 { Id = Id, ClimaDirectas = 2.5m });
            c.SaveChanges();
        }
    }

    [MariaDbFact]
    public void Version_SeOfreceCuandoElServidorLaTieneYSePrecarga()
    {
        // Without the files the version is not offered; after CrearVersion the same call answers
        // true.
        Assert.False(Servidor.Get<bool>($"{V:x6}/CEcoinventSetDominio", "es"));
        CrearVersion();

        Assert.True(Servidor.Get<bool>($"{V:x6}/CEcoinventSetDominio", "es"));
        // Preloading gives one entry per process, here only Id with the name "acero".
        JsonElement pre = Assert.Single(Servidor.Get<List<JsonElement>>($"{V:x6}/CEcoinventPrecargar", "es"));
        Assert.Equal((Id, "acero"), (pre.GetProperty("Id").GetUInt64(), pre.GetProperty("Nombre").GetString()));
        Assert.Equal("Metales", Assert.Single(Servidor.Get<List<Categoria>>($"{V:x6}/CEcoinventCargarCategorias", "es")).Nombre);
        Assert.Equal("ES", Assert.Single(Servidor.Get<List<Ubicacion>>($"{V:x6}/CEcoinventCargarUbicaciones", "es")).Nombre);
    }

    [MariaDbFact]
    public void Dataset_SeCargaConSuUbicacionYSusFactores()
    {
        CrearVersion();

        // Loading takes a list of ids and fills UbicacionNav, whose name "ES" comes from location
        // 2.
        var eco = Assert.Single(Servidor.Post<List<DataSetsBase.Ecoinvent.Ecoinvent>>($"{V:x6}/CEcoinventCargar", "es", [new List<ulong> { Id }]));
        JsonElement ipcc = Servidor.Post<JsonElement>($"{V:x6}/CFactoresCargarMetodo", "es", [Id, Metodos.IPCC2013]);

        Assert.Equal("ES", eco.UbicacionNav!.Nombre);
        // The only process was saved with Fuente EN15804, and the in-use check for it answers
        // true.
        Assert.True(Servidor.Post<bool>($"{V:x6}/CEcoinventComprobarEnUsoEN15804", "es", [new List<ulong> { Id }]));
        Assert.Equal(2.5m, ipcc.GetProperty("ClimaDirectas").GetDecimal());
    }

    [MariaDbFact]
    public void Busqueda_SeFiltraYOrdenaEnElServidorComoEnLocal()
    {
        CrearVersion();
        using (var c = new Cifrado())
        {
            c.Categoria.Add(new Categoria { Id = 3, Nombre = "Siderurgia" });
            // Id + 1 sits in category Siderurgia and Id + 2 has a different Fuente, so the sort
            // and the filter each have something to act on.
            c.Ecoinvent.Add(new DataSetsBase.Ecoinvent.Ecoinvent { Id = Id + 1, IdCategoria = 3, IdUbicacion = 2, Nombre = "Acero bruto", Comment = "", ProductoReferencia = "acero", Fuente = TipoModelo.EN15804 });
            c.Ecoinvent.Add(new DataSetsBase.Ecoinvent.Ecoinvent { Id = Id + 2, IdCategoria = 1, IdUbicacion = 2, Nombre = "acero reciclado", Comment = "", ProductoReferencia = "acero", Fuente = TipoModelo.CutOff });
            c.SaveChanges();
        }
        string nombre = "ACERO";
        // "ACERO" matches "acero" and "Acero bruto" regardless of case; the Fuente test drops Id +
        // 2, as the expected results show.
        Expression<Func<DataSetsBase.Ecoinvent.Ecoinvent, bool>> filtro = x => x.Nombre.Contiene(nombre) && (int)x.Fuente == 3;
        // As the grid's sort builds it: a nested property on an unnamed parameter.
        var p = Expression.Parameter(typeof(DataSetsBase.Ecoinvent.Ecoinvent));
        // Sorting by CategoriaNav.Nombre puts Id + 1 (Siderurgia) before Id (Metales).
        var orden = Expression.Lambda<Func<DataSetsBase.Ecoinvent.Ecoinvent, string>>(Expression.Property(Expression.Property(p, "CategoriaNav"), "Nombre"), p);
        // The text that BasesDatos's Eco_FiltrarYOrdenar posts (its client names the language through the translator, which needs WPF).
        var serializer = new ExpressionSerializer(new Serialize.Linq.Serializers.JsonSerializer(), new FactorySettings { UseRelaxedTypeNames = false });
        // The arguments are the full name of the sort key type, matching the lambda's string
        // result, the filter text, the sort text or null, and a flag; null! lets a null sort go
        // through the array.
        List<ulong> Buscar(string? sorden) => Servidor.Post<List<ulong>>($"{V:x6}/CEcoinventEco_FiltrarYOrdenar", "es",
            [typeof(string).FullName!, serializer.SerializeText(filtro), sorden!, true]);

        Assert.Equal([Id + 1, Id], Buscar(serializer.SerializeText(orden)));
        // With no sort the two remaining ids come back in id order.
        Assert.Equal([Id, Id + 1], Buscar(null));
    }
}
