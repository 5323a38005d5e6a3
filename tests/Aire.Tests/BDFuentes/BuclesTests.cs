using System.Reflection;
using Aire.Tests.PasarelaBD;
using BDFuentes.Bucles;
using DataSetsBase;
using DataSetsBase.Fuentes;
using DataSetsBase.Fuentes_Comunes;
using GEnums;
using static Globales.Unidades;

namespace Aire.Tests.BDFuentesTests;

/// <summary>
/// The life-cycle inventory of user datasets: links to other datasets are folded into elementary
/// flows, and datasets that need each other are solved together.
/// The unit catalogue is process-wide, so these run apart from the tests that replace it.
/// </summary>
[Collection(nameof(BaseDatosLocal))]
public class BuclesTests
{
    private const short KG = 33;
    private const uint CO2 = 7;

    public BuclesTests()
    {
        if (GCUnidades == null)
            Assert.True(Globales.Unidades.Crear());
    }

    private static DatasetUPR Enlace(uint padre, uint dataset, double cantidad) =>
        new() { IdPadre = padre, Tipo = TipoFlujo.DatasetUsuario, IdDataset = dataset, Cantidad = cantidad, IduCantidad = KG };

    private static double EnKg(DatasetCompuesto c) => GCUnidades.ConvertirSI(c.IduCantidad, c.Cantidad);

    [Fact]
    public void SinBucles_ElDatasetEnlazadoAportaSusFlujosPorLaCantidadUsada()
    {
        var dsu = new DatasetsUsuario();
        dsu.Datasets.Añadir(2, new Dataset { Id = 2, Nombre = "B", IdUnidadPara = KG });
        dsu.Flujos.Compuestos.Add(new DatasetCompuesto { IdDataset = 2, IdCompuesto = CO2, Cantidad = 3, IduCantidad = KG });
        var ndsu = new DatasetsUsuario();
        ndsu.Datasets.Añadir(1, new Dataset { Id = 1, Nombre = "A", IdUnidadPara = KG });

        var calculo = new DSCalculosLCI();
        calculo.Bases.Add(new DSCalculosLCI.Base { Id = 1, IdUnidadCantidad = KG });
        calculo.UPRs.Add(new DatasetUPR { IdPadre = 1, Tipo = TipoFlujo.Elemental, IdCompuesto = CO2, Cantidad = 1, IduCantidad = KG });
        calculo.UPRs.Add(Enlace(1, 2, 2));

        Assert.True(CBucles.SinBucles.Procesar(dsu, ndsu, calculo));

        Assert.Empty(calculo.UPRs);
        var co2 = Assert.Single(calculo.Compuestos);
        Assert.Equal(1u, co2.IdDataset);
        Assert.Equal(7d, EnKg(co2), 9);
    }

    /// <summary>
    /// A uses 0.5 kg of B and B uses 0.2 kg of A per kg: a = 1 + 0.2b, b = 0.5a, so one kg of A
    /// needs 1/0.9 kg of A and 0.5/0.9 kg of B made.
    /// </summary>
    [Fact]
    public void ConBucles_ResuelveDosDatasetsQueSeNecesitanEntreSi()
    {
        var calculo = new DSCalculosLCI();
        calculo.Bases.Add(new DSCalculosLCI.Base { Id = 1, IdUnidadCantidad = KG });
        calculo.Bases.Add(new DSCalculosLCI.Base { Id = 2, IdUnidadCantidad = KG });
        calculo.UPRs.Add(Enlace(1, 2, 0.5));
        calculo.UPRs.Add(Enlace(2, 1, 0.2));
        calculo.Compuestos.Add(new DatasetCompuesto { IdDataset = 1, IdCompuesto = CO2, Cantidad = 1, IduCantidad = KG });
        calculo.Compuestos.Add(new DatasetCompuesto { IdDataset = 2, IdCompuesto = CO2, Cantidad = 2, IduCantidad = KG });

        var conBucles = typeof(CBucles).GetNestedType("ConBucles", BindingFlags.NonPublic)!;
        Assert.True((bool)conBucles.GetMethod("Procesar")!.Invoke(null, [calculo])!);

        Assert.Empty(calculo.UPRs);
        Assert.Equal(2 / 0.9, EnKg(calculo.Compuestos.Single(x => x.IdDataset == 1)), 9);
        Assert.Equal(2.2 / 0.9, EnKg(calculo.Compuestos.Single(x => x.IdDataset == 2)), 9);
        Assert.All(calculo.Bases, b => Assert.True(b.SoloElemental));
    }

    /// <summary>
    /// The same two datasets taken through Calcular's steps (its self-link step names WPF types
    /// and does not load here): A's 0.5 kg of B, on one row or split over two, gives A 2/0.9 kg.
    /// </summary>
    [Theory]
    [InlineData(0.5)]
    [InlineData(0.25, 0.25)]
    public void Calcular_UnDatasetEnVariasFilasAportaLoMismoQueEnUna(params double[] filas)
    {
        var dsu = new DatasetsUsuario();
        dsu.Datasets.Añadir(2, new Dataset { Id = 2, Nombre = "B", IdUnidadPara = KG });
        dsu.Flujos.UPRs.Add(new DatasetUPR { IdPadre = 2, Tipo = TipoFlujo.Elemental, IdCompuesto = CO2, Cantidad = 2, IduCantidad = KG });
        dsu.Flujos.UPRs.Add(Enlace(2, 1, 0.2));
        var ndsu = new DatasetsUsuario();
        ndsu.Datasets.Añadir(1, new Dataset { Id = 1, Nombre = "A", IdUnidadPara = KG });
        var calculo = new DSCalculosLCI();
        calculo.Bases.Add(new DSCalculosLCI.Base { Id = 1, IdUnidadCantidad = KG, SoloElemental = true });
        calculo.UPRs.Add(new DatasetUPR { IdPadre = 1, Tipo = TipoFlujo.Elemental, IdCompuesto = CO2, Cantidad = 1, IduCantidad = KG });
        calculo.UPRs.AddRange(filas.Select(x => Enlace(1, 2, x)));

        object? Paso(Type t, string paso, params object[] args) =>
            t.GetMethod(paso, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static)!.Invoke(null, args);
        Paso(typeof(CBucles).GetNestedType("Arbol", BindingFlags.NonPublic)!, "BuscarNodosMatriz", dsu, ndsu, calculo, 1u);
        Paso(typeof(CBucles), "AgruparUPR", calculo);
        Assert.True(CBucles.SinBucles.Procesar(dsu, ndsu, calculo));
        Assert.True((bool)Paso(typeof(CBucles).GetNestedType("ConBucles", BindingFlags.NonPublic)!, "Procesar", calculo)!);

        Assert.Equal(2 / 0.9, EnKg(calculo.Compuestos.Single(x => x.IdDataset == 1)), 9);
    }
}
