using System.Reflection;
using Aire.Tests.PasarelaBD;
using BaseElementos.Elementos;
using BaseElementos.Totales;
using DataSetsBase;
using DataSetsBase.ACV;
using GEnums;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using static Globales.Fuentes;
using static Globales.Unidades;

namespace Aire.Tests.BaseElementosTests;

/// <summary>
/// A flow of an element whose source is a SytaLia dataset, computed as the sheet computes each row.
/// The test makes a small SytaLia database in .\dbdata: dataset 5, given per kg and year, rated 3,
/// with an IPCC 2013 climate factor of 2.5 of which 1 is direct.
/// </summary>
[Collection(nameof(BaseDatosLocal))]
public class CalculoConFuenteTests : BaseDatosLocalTest, IDisposable
{
    private const short KG = 33, AÑO = 11;

    private readonly DatasetACV dsa = new() { Entorno = new Entorno() };

    public CalculoConFuenteTests()
    {
        if (GCUnidades == null)
            Assert.True(Globales.Unidades.Crear());
        Directory.CreateDirectory("dbdata");
        List<string> filas = ["INSERT INTO DATASETS VALUES (5)"];
        using (var bd = new BDFuentes.BDEnMemoria.SytaLia.DBContext())
        {
            foreach (var tabla in bd.Model.GetEntityTypes().Select(t => t.GetTableName()).Distinct())
                if (tabla!.StartsWith("DATASETS_") && tabla is not ("DATASETS_COMPUESTO" or "DATASETS_UPR"))
                    filas.Add($"INSERT INTO {tabla} (id) VALUES (5)");
            filas.Add("UPDATE DATASETS_IPCC2013 SET clima = '2.5', clima_directas = '1'");
            CrearBD("sytalia.db", bd, [.. filas]);
        }
        using (var bd = new BDFuentes.BDEnMemoria.SytaLia.DBContextCifrado())
            CrearBD("sytaliac.db", bd, $"INSERT INTO DATASETS VALUES (5, 'Gasoil', '', 'SytaLia', 'ES', 1, 0, {KG}, {AÑO}, NULL, NULL, 3, 0)");

        // Loaded as CSytaLia.IniciarDS loads it, without its message box on failure (WPF).
        var ds = new BDFuentes.BDEnMemoria.DatasetSytaLia();
        using (var bd = new BDFuentes.BDEnMemoria.SytaLia.DBContext())
            bd.DatosATabla(ds);
        using (var bd = new BDFuentes.BDEnMemoria.SytaLia.DBContextCifrado())
            bd.DatosATabla(ds);
        typeof(Globales.Fuentes).GetProperty(nameof(GCFuentes))!.SetValue(null, new BDFuentes.ClasesInternas.CExportados());
        typeof(BDFuentes.ClasesInternas.CSytaLia).GetProperty(nameof(GCFuentes.SytaLia.GetDS))!.SetValue(GCFuentes.SytaLia, ds);

        // The IPCC 2013 impacts as CambiarIdioma lists them (it names them through the translator).
        var ipcc2013 = new InternalFlujosElementales.CFactoresIPCC2013();
        var impactos = (SortedDictionary<string, TipoImpacto>)typeof(InternalFlujosElementales.IFactores)
            .GetField("listaImpactos", BindingFlags.NonPublic | BindingFlags.Instance)!.GetValue(ipcc2013)!;
        impactos.Add("clima", TipoImpacto.clima);
        impactos.Add("clima_directas", TipoImpacto.clima_directas);
        Globales.FlujosElementales.GCFactores = new InternalFlujosElementales.CFactores();
        var datos = (InternalFlujosElementales.IFactores[])typeof(InternalFlujosElementales.CFactores)
            .GetField("DATOS", BindingFlags.NonPublic | BindingFlags.Instance)!.GetValue(Globales.FlujosElementales.GCFactores)!;
        datos[(int)Metodos.IPCC2013] = ipcc2013;
    }

    private static void CrearBD(string fichero, DbContext contexto, params string[] filas)
    {
        using var con = new SqliteConnection($"Data Source={Path.GetFullPath(".\\dbdata\\" + fichero)}");
        con.Open();
        using var cmd = con.CreateCommand();
        cmd.CommandText = contexto.Database.GenerateCreateScript() + string.Join(";", filas);
        cmd.ExecuteNonQuery();
    }

    /// <summary>
    /// 4 kg during 2 years at 50 %, for one functional unit (unit 0: per its own quantity).
    /// </summary>
    private static FlujoDataset Flujo(bool interno) => new()
    {
        Tipo = TipoSeccion.MateriaPrima, IdSytaLia = 5, Cantidad = 4, IduCantidad = KG,
        Cantidad2 = 2, IduCantidad2 = AÑO, Asignacion = 50, CantidadUA = 1, IduCantidadUA = 0,
        Interno = interno, Calidad = 1u + (2u << 3) + (3u << 6) + (4u << 12),
    };

    /// <summary>
    /// 4 kg x 2 years x 50 % = 4 kg·year; the direct share stands for the total in scope 1.
    /// </summary>
    [Fact]
    public void FlujoInterno_EscalaElFactorYSuParteDirectaVaAlAlcance1()
    {
        CResultado r = new();
        new CElementoCalculo(dsa, Flujo(interno: true)).CalcularImpactos(ref r, Metodos.IPCC2013);

        Assert.Equal(10, r.Get()[(int)Metodos.IPCC2013, (int)TipoImpacto.clima], 9);
        Assert.Equal(4, r.Get()[(int)Metodos.IPCC2013, (int)TipoImpacto.clima_directas], 9);
        Assert.Equal(4, r.GetA1()[(int)Metodos.IPCC2013, (int)TipoImpacto.clima], 9);
        Assert.Equal(0, r.GetA3()[(int)Metodos.IPCC2013, (int)TipoImpacto.clima]);
    }

    [Fact]
    public void FlujoExterno_VaEnteroAlAlcance3()
    {
        CResultado r = new();
        new CElementoCalculo(dsa, Flujo(interno: false)).CalcularImpactos(ref r, Metodos.IPCC2013);

        Assert.Equal(10, r.GetA3()[(int)Metodos.IPCC2013, (int)TipoImpacto.clima], 9);
        Assert.Equal(0, r.GetA3()[(int)Metodos.IPCC2013, (int)TipoImpacto.clima_directas]);
        Assert.Equal(0, r.GetA1()[(int)Metodos.IPCC2013, (int)TipoImpacto.clima]);
    }

    /// <summary>
    /// A flow naming a user dataset that is not in the user's datasets adds nothing.
    /// </summary>
    [Fact]
    public void FlujoDeUnDatasetDeUsuarioQueNoEsta_NoSumaImpactos()
    {
        var fd = Flujo(interno: true);
        fd.IdSytaLia = null;
        fd.IdDataset = 77;
        CResultado r = new();

        new CElementoCalculo(dsa, fd).CalcularImpactos(ref r, Metodos.IPCC2013);

        Assert.All(r.Get().Cast<double>(), v => Assert.Equal(0, v));
    }

    /// <summary>
    /// Burnt methane counts no climate change; the other impacts of the fuel stay.
    /// </summary>
    [Fact]
    public void CombustibleDeMetanoQuemado_NoSumaClima()
    {
        var fd = Flujo(interno: true);
        fd.Tipo = TipoSeccion.Combustible;
        fd.CombustibleFK = new Combustible { CombustionMetano = true };
        CResultado r = new();

        new BaseElementos.Combustibles.CCombustible(dsa, fd).CalcularImpactos(ref r, Metodos.IPCC2013);

        Assert.Equal(0, r.Get()[(int)Metodos.IPCC2013, (int)TipoImpacto.clima]);
        Assert.Equal(4, r.Get()[(int)Metodos.IPCC2013, (int)TipoImpacto.clima_directas], 9);
    }

    /// <summary>
    /// The row's own rating (2.5) is averaged with the dataset's (3).
    /// </summary>
    [Fact]
    public void Calidad_SePromediaConLaDelDataset()
    {
        Assert.Equal(2.75, new CElementoCalculo(dsa, Flujo(interno: true)).CalcularDQR(), 12);
    }

    void IDisposable.Dispose()
    {
        Globales.Fuentes.Cerrar();
        Globales.FlujosElementales.GCFactores = null;
        Dispose();
    }
}
