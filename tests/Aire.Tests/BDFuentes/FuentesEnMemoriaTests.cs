/*
 * Builds small SQLite source databases from each EF context's own create script and reads them
 * back into the in-memory datasets. The ELCD tests check ordering, ghost flows gathered across
 * databases, the quality given to a personalised dataset, and that a missing file fails. The
 * SytaLia test fills every method table and reads both databases into one DatasetSytaLia.
 */
using Aire.Tests.PasarelaBD;
using BDFuentes.BDEnMemoria;
using DataSetsBase;
using GEnums;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;

namespace Aire.Tests.BDFuentesTests;

/// <summary>
/// The source databases are the product's data: each test makes small ones in .\dbdata of a new
/// working folder, with the schema the code's own contexts give.
/// </summary>
[Collection(nameof(BaseDatosLocal))]
public class FuentesEnMemoriaTests : BaseDatosLocalTest
{
    private static void CrearBD(string fichero, DbContext contexto, params string[] filas)
    {
        string ruta = Path.GetFullPath(".\\dbdata\\" + fichero);
        using var con = new SqliteConnection($"Data Source={ruta}");
        con.Open();
        using var cmd = con.CreateCommand();
        // The create script and the given rows run as one batch, with the rows joined by
        // semicolons after it.
        cmd.CommandText = contexto.Database.GenerateCreateScript() + string.Join(";", filas);
        cmd.ExecuteNonQuery();
    }

    private static void CrearELCD(string nombre, params string[] filas)
    {
        using var bd = new BDFuentes.BDEnMemoria.ELCD.DBContext(nombre);
        // The context named by nombre supplies the schema, and the file is nombre.db.
        CrearBD(nombre + ".db", bd, filas);
    }

    [Fact]
    public void ELCD_CargaDatasetsOrdenadosYSusFlujosYLosFantasmasSeAcumulan()
    {
        // Zinc (id 2) is inserted before Acero (id 1), so the order checked later comes from
        // loading, not insertion; both flow rows belong to dataset 2.
        CrearELCD("elcd",
            "INSERT INTO FLUJOELEMENTAL_ID VALUES (7)",
            "INSERT INTO FLUJOSFANTASMA VALUES (1, 'transporte', 'otros', 33, NULL)",
            "INSERT INTO ELCD VALUES (2, 'u2', 'metal', 1, 'Zinc', NULL, 'ELCD', 33, NULL)",
            "INSERT INTO ELCD VALUES (1, 'u1', 'metal', 1, 'Acero', NULL, 'ELCD', 33, NULL)",
            "INSERT INTO ELCD_UPR VALUES (1, 2, 0, 7, NULL, 1.5, 33, NULL, 0)",
            "INSERT INTO ELCD_UPR VALUES (2, 2, 3, NULL, 1, 2, 33, NULL, 0)");
        // A second database holds a ghost flow with the same id 1.
        CrearELCD("worldsteel", "INSERT INTO FLUJOSFANTASMA VALUES (1, 'transporte', 'otros', 33, NULL)");

        var ds = new DatasetELCD();
        using (var bd = new BDFuentes.BDEnMemoria.ELCD.DBContext("elcd"))
            bd.DatosATabla(ds);
        Assert.Equal(new[] { "Acero", "Zinc" }, ds.ELCDs.Select(x => x.Nombre));
        Assert.Equal(2, ds.ELCD_UPRs.Count(x => x.IdPadre == 2));
        Assert.Equal(TipoFlujo.Fantasma, ds.ELCD_UPRs.Single(x => x.Id == 2).Tipo);

        var fantasmas = new List<BDFuentes.BDEnMemoria.ELCD.Modelo.Fantasma>();
        using (var bd = new BDFuentes.BDEnMemoria.ELCD.DBContext("elcd"))
            bd.CargarFantasmas(fantasmas);
        using (var bd = new BDFuentes.BDEnMemoria.ELCD.DBContext("worldsteel"))
            bd.CargarFantasmas(fantasmas);
        // Loading both databases into one list keeps both ghost flows, even though they share an
        // id.
        Assert.Equal(2, fantasmas.Count);
    }

    /// <summary>
    /// A personalised ELCD dataset is rated with the mean of its flows' ratings: 1, 2, 2, 2 is
    /// 1.75 and 2, 2, 2, 2 is 2.
    /// </summary>
    [Fact]
    public void ELCD_PersonalizarDaLaMediaDeLaCalidadDeSusFlujos()
    {
        // As RegenerarComposicionTests starts the sources: the bundled ELCD file is not made here.
        try { Assert.False(Globales.Fuentes.Crear(null!, false, false)); } catch (FileNotFoundException) { }
        // The user datasets are fetched first because IniciarCache takes them by reference.
        var dsu = Globales.Fuentes.GCFuentes.Usuario.GetDatasetsYCategoriasSinRefresco();
        try
        {
            Assert.True(global::PasarelaBD.CFuentes.IniciarCache(ref dsu));
            Sql("INSERT INTO FLUJOELEMENTAL_ID (id) VALUES (10)");
            // A fresh factor set is installed for Personalizar and reset to null afterwards.
            Globales.FlujosElementales.GCFactores = new InternalFlujosElementales.CFactores();
            var acero = new BDFuentes.BDEnMemoria.ELCD.Modelo.ELCD { Id = 1, Uuid = "u1", Categoria = "metal", Nombre = "Acero", Fuente = "ELCD", Seccion = TipoSeccion.MateriaPrima, IdUnidadPara = 33 };
            // Calidad packs four scores at bit offsets 0, 3, 6 and 12, so the first row's scores
            // are 1, 2, 2 and 2.
            var ds = new DatasetELCD
            {
                ELCDs = [acero],
                ELCD_UPRs =
                [
                    new() { Id = 1, IdPadre = 1, Tipo = TipoFlujo.Elemental, IdCompuesto = 10, Cantidad = 1, IduCantidad = 33, Calidad = 1 | 2 << 3 | 2 << 6 | 2 << 12 },
                    new() { Id = 2, IdPadre = 1, Tipo = TipoFlujo.Elemental, IdCompuesto = 10, Cantidad = 2, IduCantidad = 33, Calidad = 2 | 2 << 3 | 2 << 6 | 2 << 12 },
                ],
            };

            Assert.Equal(1.875, ds.Personalizar(acero).Dqr, 9);
        }
        finally
        {
            Globales.FlujosElementales.GCFactores = null;
            // Closing in finally releases the process-wide sources even when an assertion fails.
            Globales.Fuentes.Cerrar();
        }
    }

    [Fact]
    public void ELCD_SinFicheroFallaYNoCreaUnaBaseVacia()
    {
        var ds = new DatasetELCD();
        // No plasticseurope.db is made in this folder, so the read has no file to open.
        using (var bd = new BDFuentes.BDEnMemoria.ELCD.DBContext("plasticseurope"))
            Assert.ThrowsAny<SqliteException>(() => bd.DatosATabla(ds));
        // The failed read must not leave a new database file behind.
        Assert.False(File.Exists(".\\dbdata\\plasticseurope.db"));
    }

    /// <summary>
    /// The plain database holds the flows and one table per method; the other one the datasets and
    /// categories. Each method must come back from DatasetSytaLia as the row type of that method.
    /// </summary>
    [Fact]
    public void SytaLia_CadaMetodoLeidoSeDevuelveConSuTipoYSusImpactos()
    {
        // The plain DATASETS table takes only the id.
        List<string> filas = ["INSERT INTO DATASETS VALUES (5)"];
        using (var bd = new BDFuentes.BDEnMemoria.SytaLia.DBContext())
        {
            // Every DATASETS_ table of the context except compounds and UPRs gets a row for
            // dataset 5, so each method table has one.
            foreach (var tabla in bd.Model.GetEntityTypes().Select(t => t.GetTableName()).Distinct())
                if (tabla!.StartsWith("DATASETS_") && tabla is not ("DATASETS_COMPUESTO" or "DATASETS_UPR"))
                    filas.Add($"INSERT INTO {tabla} (id) VALUES (5)");
            // The factor is stored as text and must come back as the decimal 2.5, while clima_bio
            // stays NULL.
            filas.Add("UPDATE DATASETS_IPCC2013 SET clima = '2.5'");
            filas.Add("INSERT INTO FLUJOELEMENTAL_ID VALUES (7)");
            filas.Add("INSERT INTO DATASETS_COMPUESTO (id, id_dataset, id_compuesto, cantidad, idu_cantidad) VALUES (1, 5, 7, 3, 33)");
            CrearBD("sytalia.db", bd, [.. filas]);
        }
        // The second context holds the dataset's descriptive row, one category and the link
        // between them.
        using (var bd = new BDFuentes.BDEnMemoria.SytaLia.DBContextCifrado())
            CrearBD("sytaliac.db", bd,
                "INSERT INTO DATASETS VALUES (5, 'Acero', '', 'SytaLia', 'ES', 1, 0, 33, NULL, NULL, NULL, 3, 0)",
                "INSERT INTO DATASETS_CATEGORIA VALUES (4, 'Metales', 'Metals')",
                "INSERT INTO DATASETS_DS_CATEGORIA VALUES (5, 4)");

        var ds = new DatasetSytaLia();
        using (var bd = new BDFuentes.BDEnMemoria.SytaLia.DBContext())
            bd.DatosATabla(ds);
        // Both reads fill the same DatasetSytaLia, so the checks below see data from both
        // databases.
        using (var bd = new BDFuentes.BDEnMemoria.SytaLia.DBContextCifrado())
            bd.DatosATabla(ds);

        // Every method below MAXV must return dataset 5 as the row type that GetTipo names for it.
        for (Metodos m = 0; m < Metodos.MAXV; m++)
            Assert.IsType(m.GetTipo(), ds.GetMetodo(m)[5]);
        Assert.Equal(2.5m, ds.GetImpacto(5, Metodos.IPCC2013, TipoImpacto.clima));
        Assert.Null(ds.GetImpacto(5, Metodos.IPCC2013, TipoImpacto.clima_bio));
        Assert.Equal(3d, ds.Compuestos.Single(x => x.IdDataset == 5).Cantidad);
        Assert.Equal(4, ds.Datasets[5].DatasetCategorias_FK.Single().IdCategoria);
        Assert.Equal(TipoSeccion.Combustible, ds.Datasets[5].Seccion);
        Assert.Contains((ushort)4, ds.Categorias.Keys);
    }
}
