using System.Text.Json;
using V318 = ConversionesDatosV4.AireV3_18_0_0.DataSetsBase;

namespace Aire.Tests.ConversionesDatosV4Tests;

/// <summary>
/// The version-4 steps of a life cycle: 3.18 data goes through the 3.19 flow corrections and the
/// 3.21 remap, data of the program's own version only through the final round trip, and newer data
/// is refused.
/// </summary>
public class CDeteccionV4Tests
{
    static JsonElement Acv318(params uint[] flujos)
    {
        var acv = new V318.DatasetACV
        {
            Entorno = new V318.ACV.Entorno { Id = 3, Nombre = "E" },
            Elementos = [new V318.ACV.Elemento { Id = 1, IdEntorno = 3, FlujoElementalFK = flujos.Select(f => new V318.ACV.FlujoElemental { IdFlujoElemental = f }).ToList() }],
            Relaciones = [],
            Dibujos = [],
        };
        return JsonSerializer.SerializeToElement(acv);
    }

    static List<uint> Flujos(DataSetsBase.DatasetACV acv) => acv.Elementos[0].FlujoElementalFK!.Select(f => f.IdFlujoElemental).ToList();

    [Fact]
    public void Un_entorno_318_sube_por_los_pasos_319_y_321()
    {
        global::ConversionesDatosV4.CDeteccion.ConvertirEntorno(out DataSetsBase.DatasetACV acv, Acv318(12011, 79319, 5), "3.18.0.0", "3.24.0.0");

        // 79319 is corrected to 40888 at 3.19, so the 3.21 remap (79319 -> 16004) no longer sees it.
        Assert.Equal([119213u, 40888u, 5u], Flujos(acv));
        Assert.Equal("E", acv.Entorno.Nombre);
    }

    [Fact]
    public void El_remapeo_321_solo_toca_datos_anteriores_a_321()
    {
        global::ConversionesDatosV4.CDeteccion.ConvertirEntorno(out DataSetsBase.DatasetACV de320, Acv318(40864), "3.20.0.0", "3.24.0.0");
        global::ConversionesDatosV4.CDeteccion.ConvertirEntorno(out DataSetsBase.DatasetACV de322, Acv318(40864), "3.22.0.0", "3.24.0.0");

        Assert.Equal([16003u], Flujos(de320));
        Assert.Equal([40864u], Flujos(de322));
    }

    [Fact]
    public void Un_entorno_de_version_mas_reciente_se_rechaza_y_unas_fuentes_pasan()
    {
        Assert.ThrowsAny<Exception>(() => global::ConversionesDatosV4.CDeteccion.ConvertirEntorno(out _, Acv318(1), "3.25.0.0", "3.24.0.0"));

        var dsu = JsonSerializer.SerializeToElement(new DataSetsBase.DatasetsUsuario());
        global::ConversionesDatosV4.CDeteccion.ConvertirFuentes(out DataSetsBase.DatasetsUsuario fuentes, dsu, "3.25.0.0", "3.24.0.0");
        Assert.NotNull(fuentes);
    }
}
