using BaseElementos.Elementos;
using BaseElementos.Totales;
using DataSetsBase;
using DataSetsBase.ACV;
using ElEcoinvent;
using GEnums;
using static Globales.Unidades;

namespace Aire.Tests.ElEcoinventTests;

/// <summary>
/// An ecoinvent box and the elements aggregated into it, computed as the canvas does: the box
/// (CEcoinvent) sums its flows, and an aggregated flow (CElAgregado) brings in the totals of the
/// element it points at, scaled to the amount the box takes. Costs (method Coste) need no
/// characterisation database.
/// </summary>
[Collection("DirectorioDeTrabajo")]
public class AgregadoTests : IDisposable
{
    private const short KG = 33, T = 22;

    private readonly DatasetACV dsa = new() { Entorno = new Entorno() };

    public AgregadoTests()
    {
        if (GCUnidades == null)
            Assert.True(Globales.Unidades.Crear());
        Globales.FlujosElementales.GCFactores = new InternalFlujosElementales.CFactores();
    }

    public void Dispose()
    {
        Globales.FlujosElementales.Cerrar();
        GC.SuppressFinalize(this);
    }

    /// <summary>An elemental flow that costs the given euros per unit of its element.</summary>
    private static FlujoElemental Coste(ushort idElemento, double euros) => new()
    {
        Id = 1, IdElemento = idElemento, Cantidad = 1, IduCantidad = KG, Coste = euros, Interno = true,
    };

    private static Elemento Elemento(ushort id, TipoElemento tipo, params FlujoElemental[] flujos) => new()
    {
        Id = id, Tipo = tipo, FlujoDatasetFK = [], FlujoElementalFK = [.. flujos], FlujoEcoinventFK = [], FlujoEcoinventAgregadoFK = [],
    };

    private static double Total(CResultado r) => r.Get()[(int)Metodos.Coste, (int)TipoImpacto.coste];

    /// <summary>
    /// Element 2 costs 10 EUR per kg. Element 1 takes 3 t of it at 50 %: the subsystem's totals
    /// are taken per kg, times 3000 kg, times the allocation.
    /// </summary>
    [Fact]
    public void FlujoAgregado_EscalaLosTotalesDelSubsistemaASuCantidadSIYAsignacion()
    {
        FlujoEcoinventAgregado fa = new()
        {
            Id = 1, IdElemento = 1, IdElementoAgregado = 2, IduElementoAgregado = KG,
            Cantidad = 3, IduCantidad = T, Asignacion = 50,
        };
        dsa.Elementos = [Elemento(1, TipoElemento.Generico), Elemento(2, TipoElemento.Generico, Coste(2, 10))];
        dsa.Elementos[0].FlujoEcoinventAgregadoFK.Add(fa);
        List<CElemento> elementos = [new CElemento(dsa, false, null, 1), new CElemento(dsa, false, null, 2)];

        CResultado r = new();
        new CElAgregado(dsa, fa, elementos).CalcularImpactos(ref r, Metodos.Coste);

        Assert.Equal(10 * 3000 * 0.5, Total(r), 9);
    }

    /// <summary>
    /// An ecoinvent box adds its own flows and its aggregated elements, then applies its own
    /// allocation and repetitions: (4 + 2 x 5) x 50 % x 3.
    /// </summary>
    [Fact]
    public void CajaEcoinvent_SumaSusFlujosYLosAgregadosYAplicaAsignacionYRepeticiones()
    {
        dsa.Elementos = [Elemento(1, TipoElemento.Ecoinvent, Coste(1, 4)), Elemento(2, TipoElemento.Generico, Coste(2, 5))];
        dsa.Elementos[0].Asignacion = 50;
        dsa.Elementos[0].Repeticiones = 3;
        dsa.Elementos[0].FlujoEcoinventAgregadoFK.Add(new FlujoEcoinventAgregado
        {
            Id = 1, IdElemento = 1, IdElementoAgregado = 2, IduElementoAgregado = KG, Cantidad = 2, IduCantidad = KG,
        });
        List<CElemento> elementos = [];
        CEcoinvent caja = new(dsa, false, null, 1, elementos);
        elementos.Add(caja);
        elementos.Add(new CElemento(dsa, false, null, 2));

        CResultado r = new();
        caja.GetImpactos(ref r, Metodos.Coste);

        Assert.Equal((4 + 2 * 5) * 0.5 * 3, Total(r), 9);
    }

    /// <summary>
    /// A box aggregated into another is not scaled by its own allocation or repetitions: the
    /// element above it does that.
    /// </summary>
    [Fact]
    public void CajaEcoinventAgregada_NoAplicaSuAsignacion()
    {
        dsa.Elementos = [Elemento(1, TipoElemento.Generico), Elemento(2, TipoElemento.Ecoinvent, Coste(2, 4))];
        dsa.Elementos[1].Asignacion = 50;
        dsa.Elementos[1].Repeticiones = 3;
        dsa.Elementos[0].FlujoEcoinventAgregadoFK.Add(new FlujoEcoinventAgregado { Id = 1, IdElemento = 1, IdElementoAgregado = 2, IduElementoAgregado = KG });
        CEcoinvent caja = new(dsa, false, null, 2, []);

        CResultado r = new();
        caja.GetImpactos(ref r, Metodos.Coste);

        Assert.True(caja.EstaAgregado());
        Assert.Equal(4, Total(r), 9);
    }

    /// <summary>
    /// The quality of an aggregated flow is its own score averaged with the quality of the element
    /// it brings in; when that element is not on the canvas, its own score is still halved.
    /// </summary>
    [Fact]
    public void CalidadDelFlujoAgregado_PromediaLaPropiaConLaDelSubsistema()
    {
        const uint UNOS = 1u + (1u << 3) + (1u << 6) + (1u << 12), TRES = 3 * UNOS;
        FlujoElemental flujo = Coste(2, 1);
        flujo.Calidad = TRES;
        FlujoEcoinventAgregado fa = new() { Id = 1, IdElemento = 1, IdElementoAgregado = 2, IduElementoAgregado = KG, Calidad = UNOS };
        dsa.Elementos = [Elemento(1, TipoElemento.Generico), Elemento(2, TipoElemento.Generico, flujo)];
        dsa.Elementos[0].FlujoEcoinventAgregadoFK.Add(fa);
        List<CElemento> elementos = [new CElemento(dsa, false, null, 1), new CElemento(dsa, false, null, 2)];

        Assert.Equal((1 + 3) / 2.0, new CElAgregado(dsa, fa, elementos).CalcularDQR(), 9);
        Assert.Equal(1 / 2.0, new CElAgregado(dsa, fa, elementos[..1]).CalcularDQR(), 9);
    }
}
