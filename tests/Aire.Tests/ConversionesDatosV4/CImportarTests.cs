using System.IO.Packaging;
using System.Text.Json;
using DataSetsBase;
using ImportarExportar;
using V318 = ConversionesDatosV4.AireV3_18_0_0.DataSetsBase;

namespace Aire.Tests.ConversionesDatosV4Tests;

/// <summary>
/// A package is read as CImportar reads it below its dialogs: its /VERSION against the program
/// version of versionaire.json, then the first JSON part through the import's version steps.
/// </summary>
[Collection("DirectorioDeTrabajo")]
public class CImportarTests : IDisposable
{
    private readonly string anterior = Directory.GetCurrentDirectory();
    private readonly string carpeta = Directory.CreateTempSubdirectory("aire034").FullName;

    public CImportarTests()
    {
        Directory.SetCurrentDirectory(carpeta);
        File.WriteAllText("versionaire.json", """{"Version":"3.24.0.0","VersionBD":"3.24.0.0"}""");
    }

    public void Dispose()
    {
        Directory.SetCurrentDirectory(anterior);
        Directory.Delete(carpeta, true);
    }

    Package Paquete(byte[] version, ModeloExportar modelo)
    {
        using (Package zip = Package.Open("p.acva", FileMode.Create))
            CExportar.EscribirPaquete(zip, modelo, version);
        return Package.Open("p.acva", FileMode.Open);
    }

    [Fact]
    public void Un_paquete_318_sube_a_la_version_del_programa()
    {
        var fuentes = new V318.DatasetsUsuario();
        fuentes.Datasets.Añadir(500, new V318.Fuentes.Dataset { Id = 500, Nombre = "Turbina" });
        fuentes.Flujos.UPRs.Add(new V318.Fuentes.DatasetUPR { Id = 1, IdPadre = 500, IdCompuesto = 79168 });
        fuentes.Flujos.UPRs.Add(new V318.Fuentes.DatasetUPR { Id = 2, IdPadre = 500, IdCompuesto = 40864 });
        var modelo = new ModeloExportar { Datasets = fuentes };
        modelo.ACVs.Add(new V318.DatasetACV
        {
            Entorno = new V318.ACV.Entorno { Id = 3, Nombre = "Parque" },
            Elementos = [new V318.ACV.Elemento { Id = 1, IdEntorno = 3, FlujoElementalFK = [new V318.ACV.FlujoElemental { IdFlujoElemental = 41072 }] }],
            Relaciones = [],
            Dibujos = [],
        });
        using Package zip = Paquete([3, 18, 0, 0], modelo);

        Assert.True(CImportar.LeerVersion(zip, out string vDatos, out string vActual));
        ModeloExportar leido = JsonSerializer.Deserialize<ModeloExportar>(zip.GetParts().First(p => p.ContentType == "application/json").GetStream())!;
        List<DatasetACV> entornos = [];
        CImportarEntornos.PrecargarEntornos(leido, vDatos, vActual, entornos);
        global::ConversionesDatosV4.CDeteccion.ConvertirFuentes(out DatasetsUsuario dsu, leido.Datasets!, vDatos, vActual);

        Assert.Equal(("3.18.0.0", "3.24.0.0"), (vDatos, vActual));
        Assert.Equal(91748u, Assert.Single(Assert.Single(entornos).Elementos[0].FlujoElementalFK!).IdFlujoElemental);
        // 40864 is already 120651 after the 3.19 step, so the 3.21 remap (40864 -> 16003) passes it by.
        Assert.Equal([40916u, 120651u], dsu.Flujos.UPRs.Select(u => u.IdCompuesto!.Value));
        Assert.Equal("Turbina", dsu.Datasets[500].Nombre);
    }

    [Fact]
    public void Un_paquete_de_una_version_posterior_se_rechaza()
    {
        using (Package zip = Paquete([3, 24, 0, 1], new ModeloExportar()))
            Assert.False(CImportar.LeerVersion(zip, out _, out _));

        // The version bytes are compared as one number: a higher minor outweighs a lower revision.
        using (Package zip = Paquete([3, 23, 9, 9], new ModeloExportar()))
            Assert.True(CImportar.LeerVersion(zip, out string vDatos, out _));
    }
}

/// <summary>
/// A study whose element uses a user dataset leaves with that dataset and all it consumes (the
/// closure CExportarFuentes collects from the user's sources) and comes back from the package with
/// the same totals, up to where the import asks the licence quota for a new study (none here).
/// </summary>
[Collection(nameof(Aire.Tests.PasarelaBD.BaseDatosLocal))]
public class CExportarFuentesTests : Aire.Tests.PasarelaBD.BaseDatosLocalTest
{
    [Fact]
    public void Un_estudio_sale_con_sus_fuentes_y_vuelve_con_los_mismos_totales()
    {
        // The bundled ELCD file is not made here, so the start of the sources stops at it; the user
        // datasets are then preloaded as the start does.
        try { Assert.False(Globales.Fuentes.Crear(null!, false, false)); } catch (FileNotFoundException) { }
        var cache = Globales.Fuentes.GCFuentes.Usuario.GetDatasetsYCategoriasSinRefresco();
        Assert.True(global::PasarelaBD.CFuentes.IniciarCache(ref cache));
        Assert.True(global::PasarelaBD.CFuentes.Datasets.Crear1(GEnums.TipoSeccion.MateriaPrima, GEnums.TipoFuente.HuellaCarbono, "Acero", out var acero));
        Assert.True(global::PasarelaBD.CFuentes.Datasets.Crear1(GEnums.TipoSeccion.MateriaPrima, GEnums.TipoFuente.HuellaCarbono, "Hierro", out var hierro));
        Assert.True(global::PasarelaBD.CFuentes.Datasets.Crear1(GEnums.TipoSeccion.MateriaPrima, GEnums.TipoFuente.HuellaCarbono, "Vidrio", out _));
        // Steel consumes iron, iron emits flow 10 and consumes steel back (a loop).
        Sql("INSERT INTO FLUJOELEMENTAL_ID (id) VALUES (10)");
        Sql("INSERT INTO DATASETS_UPR (id, id_dataset_padre, tipo, id_compuesto, id_dataset, cantidad, idu_cantidad, calidad) VALUES " +
            $"(1, {acero.Id}, {(int)GEnums.TipoFlujo.DatasetUsuario}, NULL, {hierro.Id}, 2, 33, 0), " +
            $"(2, {hierro.Id}, {(int)GEnums.TipoFlujo.Elemental}, 10, NULL, 3, 33, 0), " +
            $"(3, {hierro.Id}, {(int)GEnums.TipoFlujo.DatasetUsuario}, NULL, {acero.Id}, 0.5, 33, 0)");
        Assert.True(global::PasarelaBD.CFuentes.Flujos.IniciarCache());
        File.WriteAllText("versionaire.json", """{"Version":"3.24.0.0","VersionBD":"3.24.0.0"}""");

        var acv = new DatasetACV
        {
            Entorno = new DataSetsBase.ACV.Entorno { Id = 7, Nombre = "Planta" },
            Elementos =
            [
                new DataSetsBase.ACV.Elemento { Id = 1, IdEntorno = 7, Nombre = "Bastidor", FlujoDatasetFK = [new DataSetsBase.ACV.FlujoDataset { Id = 1, IdEntorno = 7, IdElemento = 1, IdDataset = acero.Id, Cantidad = 4 }] },
                new DataSetsBase.ACV.Elemento { Id = 2, IdEntorno = 7, Nombre = "Nota", DocumentoAdjuntoFK = [new DataSetsBase.ACV.DocumentoAdjunto { IdEntorno = 7, IdElemento = 2, Id = 1, Direccion = "plano.pdf" }] },
            ],
            Relaciones = [],
            Dibujos = [],
        };
        ModeloExportar modelo = CExportar.CrearModelo(acv);
        Assert.True(CExportarFuentes.Exportar(modelo));
        using (Package zip = Package.Open("planta.acva", FileMode.Create))
            CExportar.EscribirPaquete(zip, modelo, CExportar.LeerVersion());

        using Package leido = Package.Open("planta.acva", FileMode.Open);
        Assert.True(CImportar.LeerVersion(leido, out string vDatos, out string vActual));
        ModeloExportar importado = JsonSerializer.Deserialize<ModeloExportar>(leido.GetParts().First(p => p.ContentType == "application/json").GetStream())!;
        List<DatasetACV> entornos = [];
        CImportarEntornos.PrecargarEntornos(importado, vDatos, vActual, entornos);
        global::ConversionesDatosV4.CDeteccion.ConvertirFuentes(out DatasetsUsuario dsu, importado.Datasets!, vDatos, vActual);

        // The unused glass stays home; the loop back to steel is followed once.
        Assert.Equal(["Acero", "Hierro"], dsu.Datasets.Select(d => d.Value.Nombre).Order());
        Assert.Equal([1u, 2u, 3u], dsu.Flujos.UPRs.Select(u => u.Id).Order());
        DatasetACV vuelto = Assert.Single(entornos);
        Assert.Equal(2, vuelto.Elementos.Count);
        Assert.Equal(4, Assert.Single(vuelto.Elementos[0].FlujoDatasetFK!).Cantidad);
        Assert.Equal("plano.pdf", Assert.Single(vuelto.Elementos[1].DocumentoAdjuntoFK!).Direccion);
    }
}
