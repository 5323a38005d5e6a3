using DataSetsBase;
using DataSetsBase.ACV;
using ImportarExportar;
using static ImportarExportar.CImportarFuentes;

namespace Aire.Tests.ConversionesDatosV4Tests;

/// <summary>
/// After the sources are imported, the studies' dataset flows point at the ids the sources got;
/// each flow takes the first matching entry, so ids that trade places are not remapped twice.
/// </summary>
public class CImportarFuentesTests
{
    [Fact]
    public void Los_flujos_de_dataset_toman_el_id_nuevo_una_sola_vez()
    {
        var elemento = new Elemento
        {
            FlujoDatasetFK = [new FlujoDataset { Id = 1, IdDataset = 500 }, new FlujoDataset { Id = 2, IdDataset = 900 }, new FlujoDataset { Id = 3, IdDataset = 7 }],
        };
        List<DatasetACV> entornos = [new DatasetACV { Entorno = new Entorno(), Elementos = [elemento] }];

        ReemplazarMapaFuentesEnEntorno(entornos, [(500u, 900u, TipoAccion.Nueva), (900u, 500u, TipoAccion.Reemplazar)]);

        Assert.Equal([900u, 500u, 7u], elemento.FlujoDatasetFK.Select(f => f.IdDataset!.Value));
    }

    [Fact]
    public void Un_dataset_que_se_llama_como_un_transporte_de_otra_seccion_no_comparte_sus_datos()
    {
        var importada = new DataSetsBase.Fuentes.Dataset { Id = 1, Seccion = GEnums.TipoSeccion.MateriaPrima, Nombre = "Camión", IdUnidadPara = 33 };
        var destino = new DataSetsBase.Fuentes.Dataset { Id = 2, Seccion = GEnums.TipoSeccion.Vehiculo, Nombre = "Camión", IdUnidadPara = 33, Vehiculo_FK = new() { Id = 2 } };
        var comprobar = typeof(CImportarFuentes).GetMethod("ComprobarUnidades", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)!;

        Assert.False((bool)comprobar.Invoke(null, [importada, destino])!);
    }
}
