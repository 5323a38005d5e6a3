using System.ComponentModel.DataAnnotations.Schema;
using System.Reflection;
using FlujosElementalesDS;
using GEnums;
using InternalFlujosElementales;
using InternalFlujosElementales.BaseDatos;
using InternalFlujosElementales.EF;

namespace Aire.Tests.InternalFlujosElementalesTests;

/// <summary>
/// The program opens .\dbdata\flujoselementales.db from the working directory, so each test
/// runs in a temporary folder of its own.
/// </summary>
[Collection("DirectorioDeTrabajo")]
public class FlujosElementalesTests : IDisposable
{
    private readonly string anterior = Directory.GetCurrentDirectory();
    private readonly string carpeta = Path.Combine(Path.GetTempPath(), "aire037-" + Guid.NewGuid().ToString("N"));

    public FlujosElementalesTests()
    {
        Directory.CreateDirectory(carpeta);
        Directory.SetCurrentDirectory(carpeta);
    }

    public void Dispose()
    {
        Globales.FlujosElementales.Cerrar();
        Directory.SetCurrentDirectory(anterior);
        Directory.Delete(carpeta, true);
    }

    private static Compuesto Flujo(uint id, string nombre, TipoCategoria2 cat2, TipoCategoria3? cat3, bool input) => new()
    {
        Id = id, Nombre = nombre, Pais = "", Input = input, IdUnidad = 33,
        IdCategoria1 = input ? TipoCategoria1.Resources : TipoCategoria1.Emissions, IdCategoria2 = cat2, IdCategoria3 = cat3
    };

    /// <summary>
    /// Makes the database with the schema EF builds from DBContext: three flows, IPCC 2001 factors
    /// for two of them.
    /// </summary>
    private static void CrearBaseDatos()
    {
        string ruta = Path.GetFullPath(@".\dbdata\flujoselementales.db");
        Directory.CreateDirectory(Path.GetDirectoryName(ruta)!);
        // DBContext opens the file read-write and never creates it.
        File.Create(ruta).Dispose();
        using var bd = new DBContext();
        bd.Database.EnsureCreated();
        bd.Add(Flujo(1, "Water, river", TipoCategoria2.ResourcesFromWater, null, true));
        bd.Add(Flujo(2, "carbon dioxide, fossil", TipoCategoria2.EmissionsToAir, TipoCategoria3.EmissionsToAirUnspecified, false));
        bd.Add(Flujo(3, "Methane, fossil", TipoCategoria2.EmissionsToAir, TipoCategoria3.EmissionsToUrbanAirCloseToGround, false));
        bd.Add(new IPCC2001 { Id = 2, Clima = 1m, Clima20 = 1m });
        bd.Add(new IPCC2001 { Id = 3, Clima = 25m, Clima20 = 72m, ClimaBio = 22.25m });
        bd.SaveChanges();
    }

    [Fact]
    public void Crear_SinBaseDeDatos_DevuelveFalse()
    {
        Assert.False(Globales.FlujosElementales.Crear());
    }

    [Fact]
    public void Cargar_LeeLosFlujosOrdenadosPorNombreSinMayusculas()
    {
        CrearBaseDatos();
        Globales.FlujosElementales.GCFactores = new CFactores();

        Assert.True(Globales.FlujosElementales.Cargar());

        var tabla = Globales.FlujosElementales.GCFactores.Tabla;
        Assert.Equal(new uint[] { 2, 3, 1 }, tabla.Keys);
        Assert.Equal("Emissions to air", tabla[3].Categoria2);
        Assert.Equal("Emissions to urban air close to ground", tabla[3].Categoria3);
        Assert.Equal("Output", tabla[3].Io);
        Assert.Null(tabla[1].Categoria3);
        Assert.Equal("Input", tabla[1].Io);
    }

    [Fact]
    public void CargarFactores_DaLaFilaDeCadaFlujoConFactor()
    {
        CrearBaseDatos();
        object cache = null!;
        using (var bd = new DBContext())
            bd.CargarFactores<IPCC2001>(ref cache);

        var factores = Assert.IsType<Dictionary<uint, IPCC2001>>(cache);
        Assert.Equal(25m, factores[3].Clima);
        Assert.Equal(22.25m, factores[3].ClimaBio);
        Assert.Null(factores[2].ClimaBio);
        Assert.False(factores.ContainsKey(1));
    }

    /// <summary>
    /// IFactores finds the column of an impact by the impact's name (and BatchSQL writes it the
    /// same way), so every factor column must read back as the name of its impact.
    /// </summary>
    [Fact]
    public void ColumnasDeFactores_LlevanElNombreDeSuImpacto()
    {
        var columnas = typeof(CFactores).Assembly.GetTypes()
            .Where(t => t.Namespace == "InternalFlujosElementales.EF")
            .SelectMany(t => t.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            .Where(p => p.PropertyType == typeof(decimal?))
            .Select(p => p.GetCustomAttribute<ColumnAttribute>()!.Name!)
            .Distinct().ToList();

        foreach (string columna in columnas)
            Assert.Equal(columna, Enum.Parse<TipoImpacto>(columna).ToString());
    }
}
