/*
 * Checks that CFuentes.Datasets.RenombrarFuente keeps each source's dataset names unique. Two
 * datasets named "Acero" and one named "Vidrio" are created, and SQL then sets their sources
 * directly. Renaming moves each dataset whose name is free under the new source. The result is
 * read from the DatasetsUsuario cache that IniciarCache filled.
 */
using DataSetsBase;
using GEnums;
using PasarelaBD;

namespace Aire.Tests.PasarelaBD;

[Collection(nameof(BaseDatosLocal))]
public class FuentesTests : BaseDatosLocalTest
{
    [Fact]
    public void RenombrarFuenteRespetaLosNombresQueYaTieneLaNueva()
    {
        DatasetsUsuario dsu = new();
        // As the preload of the sources (BDFuentes) does.
        Assert.True(CFuentes.IniciarCache(ref dsu));
        Assert.True(CFuentes.Factores.IniciarCache());
        Assert.True(CFuentes.Flujos.IniciarCache());
        Assert.True(CFuentes.Datasets.Crear1(TipoSeccion.MateriaPrima, TipoFuente.HuellaCarbono, "Acero", out var a));
        Assert.True(CFuentes.Datasets.Crear1(TipoSeccion.MateriaPrima, TipoFuente.HuellaCarbono, "Acero", out var b));
        Assert.True(CFuentes.Datasets.Crear1(TipoSeccion.MateriaPrima, TipoFuente.HuellaCarbono, "Vidrio", out var c));
        // The source is set in SQL, so the rows change but the cache is not refreshed at this
        // point.
        Sql($"UPDATE DATASETS SET fuente = 'Proveedor' WHERE id IN ({a.Id}, {c.Id})");
        Sql($"UPDATE DATASETS SET fuente = 'Fabricante' WHERE id = {b.Id}");

        Assert.True(CFuentes.Datasets.RenombrarFuente("Proveedor", "Fabricante"));

        // "Acero" already stands under the new source, so this one keeps the old source.
        Assert.Equal("Proveedor", dsu.Datasets[a.Id].Fuente);
        // "Vidrio" has no namesake under the new source, so it moves.
        Assert.Equal("Fabricante", dsu.Datasets[c.Id].Fuente);
    }
}
