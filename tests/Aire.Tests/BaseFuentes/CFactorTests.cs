using System.Reflection;
using Aire.Tests.PasarelaBD;
using BaseFuentes.Factor;
using GEnums;
using Globales;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using static Globales.Fuentes;

namespace Aire.Tests.BaseFuentesTests;

/// <summary>
/// Factors of a source dataset as the element calculations and the source browsers read them.
/// Each test makes a small SytaLia database in .\dbdata of a new working folder, with the schema
/// the code's own contexts give.
/// </summary>
[Collection(nameof(BaseDatosLocal))]
public class CFactorTests : BaseDatosLocalTest, IDisposable
{
    public CFactorTests()
    {
        Directory.CreateDirectory("dbdata");

        // Dataset 5 is given per kg and year, with an IPCC 2013 climate factor of 2.5.
        List<string> filas = ["INSERT INTO DATASETS VALUES (5)"];
        using (var bd = new BDFuentes.BDEnMemoria.SytaLia.DBContext())
        {
            foreach (var tabla in bd.Model.GetEntityTypes().Select(t => t.GetTableName()).Distinct())
                if (tabla!.StartsWith("DATASETS_") && tabla is not ("DATASETS_COMPUESTO" or "DATASETS_UPR"))
                    filas.Add($"INSERT INTO {tabla} (id) VALUES (5)");
            filas.Add("UPDATE DATASETS_IPCC2013 SET clima = '2.5'");
            CrearBD("sytalia.db", bd, [.. filas]);
        }
        using (var bd = new BDFuentes.BDEnMemoria.SytaLia.DBContextCifrado())
            CrearBD("sytaliac.db", bd, "INSERT INTO DATASETS VALUES (5, 'Gasoil', '', 'SytaLia', 'ES', 1, 0, 33, 11, NULL, NULL, 3, 0)");

        // Loaded as CSytaLia.IniciarDS loads it; IniciarDS reports a failure through a message
        // box, which test runs without WPF cannot load.
        var ds = new BDFuentes.BDEnMemoria.DatasetSytaLia();
        using (var bd = new BDFuentes.BDEnMemoria.SytaLia.DBContext())
            bd.DatosATabla(ds);
        using (var bd = new BDFuentes.BDEnMemoria.SytaLia.DBContextCifrado())
            bd.DatosATabla(ds);
        typeof(Globales.Fuentes).GetProperty(nameof(GCFuentes))!.SetValue(null, new BDFuentes.ClasesInternas.CExportados());
        typeof(BDFuentes.ClasesInternas.CSytaLia).GetProperty(nameof(GCFuentes.SytaLia.GetDS))!.SetValue(GCFuentes.SytaLia, ds);

        // The IPCC 2013 impacts, listed as CambiarIdioma lists them; CambiarIdioma itself names
        // them through the translator, which needs WPF.
        var ipcc2013 = new InternalFlujosElementales.CFactoresIPCC2013();
        var impactos = (SortedDictionary<string, TipoImpacto>)typeof(InternalFlujosElementales.IFactores)
            .GetField("listaImpactos", BindingFlags.NonPublic | BindingFlags.Instance)!.GetValue(ipcc2013)!;
        impactos.Add("clima", TipoImpacto.clima);
        impactos.Add("clima_bio", TipoImpacto.clima_bio);
        Globales.FlujosElementales.GCFactores = (InternalFlujosElementales.CFactores)Activator.CreateInstance(typeof(InternalFlujosElementales.CFactores), true)!;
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
    /// A source that is not a user dataset is read from SytaLia: only the impacts it holds a value
    /// for come back, with the units it is given per.
    /// </summary>
    [Fact]
    public void Get_UnDatasetSytaLiaDaSusFactoresDelMetodoYSusUnidades()
    {
        List<CDSFactor> factores = [];
        short idu = 0;
        short? idu2 = null;

        Assert.True(CFactor.Get(ref factores, GCFuentes.SytaLia.GetDS.Datasets[5], ref idu, ref idu2, Metodos.IPCC2013));

        Assert.Equal(TipoImpacto.clima, Assert.Single(factores).Impacto);
        Assert.Equal(2.5, factores[0].Valor);
        Assert.Equal((short)33, idu);
        Assert.Equal((short)11, idu2);
    }

    [Fact]
    public void Get_UnIdQueNoEstaDevuelveFalseSinFactoresYSinTocarLasUnidades()
    {
        List<CDSFactor> factores = [];
        short idu = 7;
        short? idu2 = 8;

        Assert.False(CFactor.Get(ref factores, 99, true, ref idu, ref idu2, Metodos.IPCC2013));

        Assert.Empty(factores);
        Assert.Equal((short)7, idu);
        Assert.Equal((short)8, idu2);
    }

    void IDisposable.Dispose()
    {
        Globales.Fuentes.Cerrar();
        Globales.FlujosElementales.GCFactores = null;
        Dispose();
    }
}
