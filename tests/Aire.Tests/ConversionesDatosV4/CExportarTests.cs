/*
 * Round-trip tests for CExportar. A DatasetACV is built in memory and exported into an OPC package
 * in a temporary folder. The package is then read back: the four version bytes first, then the
 * JSON model, which goes through PrecargarEntornos and ConvertirFuentes. A second test checks
 * which attachments ListarAdjuntos collects. The constructor creates the folder and Dispose
 * deletes it with its contents.
 */
using System.IO.Packaging;
using System.Text.Json;
using DataSetsBase;
using DataSetsBase.ACV;
using DataSetsBase.Fuentes;
using ImportarExportar;

namespace Aire.Tests.ConversionesDatosV4Tests;

/// <summary>
/// A study written by CExportar is read back the way the import reads a package: the /VERSION
/// part, then the first JSON part, then the version steps of CImportarEntornos and CDeteccion.
/// </summary>
public class CExportarTests : IDisposable
{
    /// <summary>
    /// xUnit creates one instance per test, so each test gets its own folder named after a fresh
    /// Guid.
    /// </summary>
    private readonly string carpeta = Path.Combine(Path.GetTempPath(), "aire034-" + Guid.NewGuid().ToString("N"));

    public CExportarTests() => Directory.CreateDirectory(carpeta);

    public void Dispose() => Directory.Delete(carpeta, true);

    /// <summary>
    /// The same attachment path is given to both the environment (id 1) and the element (id 4).
    /// </summary>
    static DatasetACV Estudio(string adjunto)
    {
        var elemento = new Elemento
        {
            Id = 2, IdEntorno = 7, Nombre = "Caldera",
            FlujoDatasetFK = [new FlujoDataset { Id = 1, IdEntorno = 7, IdElemento = 2, Nombre = "Gas", IdDataset = 500, Cantidad = 12.5 }],
            FlujoElementalFK = [new FlujoElemental { Id = 1, IdEntorno = 7, IdElemento = 2, Nombre = "CO2", IdFlujoElemental = 7700, Cantidad = 3 }],
            DocumentoAdjuntoFK = [new DocumentoAdjunto { IdEntorno = 7, IdElemento = 2, Id = 4, Direccion = adjunto }],
        };
        return new DatasetACV
        {
            Entorno = new Entorno { Id = 7, Nombre = "Planta", EntornoDocumentoAdjuntoFK = [new EntornoDocumentoAdjunto { IdEntorno = 7, Id = 1, Direccion = adjunto }] },
            Elementos = [elemento],
            Relaciones = [],
            Dibujos = [],
        };
    }

    [Fact]
    public void Un_estudio_exportado_se_lee_de_nuevo_con_sus_elementos_y_fuentes()
    {
        string archivo = Path.Combine(carpeta, "planta.acva");
        ModeloExportar modelo = CExportar.CrearModelo(Estudio("nada.pdf"));
        var fuentes = (DatasetsUsuario)modelo.Datasets!;
        // Key and Id 500 match the IdDataset of the element's dataset flow.
        fuentes.Datasets.Añadir(500, new Dataset { Id = 500, Nombre = "Gas natural" });
        fuentes.Flujos.UPRs.Add(new DatasetUPR { Id = 1, IdPadre = 500, Tipo = GEnums.TipoFlujo.Elemental, IdCompuesto = 40864, Cantidad = 2 });

        // Disposing the package writes it to disk before it is reopened for reading.
        using (Package zip = Package.Open(archivo, FileMode.Create))
            CExportar.EscribirPaquete(zip, modelo, [3, 24, 0, 0]);

        using Package leido = Package.Open(archivo, FileMode.Open);
        byte[] version = new byte[4];
        // ReadExactly throws if the part holds fewer than four bytes.
        leido.GetPart(PackUriHelper.CreatePartUri(new Uri("/VERSION", UriKind.Relative))).GetStream().ReadExactly(version, 0, 4);
        PackagePart json = leido.GetParts().First(p => p.ContentType == "application/json");
        ModeloExportar importado = JsonSerializer.Deserialize<ModeloExportar>(json.GetStream())!;
        string vDatos = string.Join('.', version);

        List<DatasetACV> entornos = [];
        CImportarEntornos.PrecargarEntornos(importado, vDatos, "3.24.0.0", entornos);
        global::ConversionesDatosV4.CDeteccion.ConvertirFuentes(out DatasetsUsuario dsu, importado.Datasets!, vDatos, "3.24.0.0");

        Assert.Equal("3.24.0.0", vDatos);
        DatasetACV acv = Assert.Single(entornos);
        Assert.Equal("Planta", acv.Entorno.Nombre);
        Elemento el = Assert.Single(acv.Elementos);
        Assert.Equal(12.5, Assert.Single(el.FlujoDatasetFK!).Cantidad);
        Assert.Equal(7700u, Assert.Single(el.FlujoElementalFK!).IdFlujoElemental);
        Assert.Equal("Gas natural", dsu.Datasets[500].Nombre);
        // The data is already at the program version, so 40864 is not remapped the way older data
        // would be.
        Assert.Equal(40864u, Assert.Single(dsu.Flujos.UPRs).IdCompuesto);
    }

    [Fact]
    public void Los_adjuntos_existentes_van_a_las_partes_que_VPaquetes_desempaqueta()
    {
        string adjunto = Path.Combine(carpeta, "informe.pdf");
        // Three bytes of content, so the expected size of each listed entry is 3.
        File.WriteAllText(adjunto, "pdf");
        DatasetACV acv = Estudio(adjunto);
        acv.Elementos[0].DocumentoAdjuntoFK!.Add(new DocumentoAdjunto { IdEntorno = 7, IdElemento = 2, Id = 5, Direccion = Path.Combine(carpeta, "falta.pdf") });

        List<FileInfo> archivos = [];
        List<Uri> uris = [];
        List<long> tams = [];
        // Fills three lists in matching order: the file, its part URI and its size.
        CExportar.ListarAdjuntos(acv, archivos, uris, tams);

        // The study's own attachment carries ushort.MaxValue as its element; a missing file is left out.
        Assert.Equal(["/adjuntos/7,1,65535.pdf", "/adjuntos/7,4,2.pdf"], uris.Select(u => u.OriginalString));
        // Both entries point at informe.pdf, so both sizes are 3.
        Assert.Equal([3L, 3L], tams);
    }
}
