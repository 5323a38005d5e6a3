using System.Reflection;
using BaseElementos.Elementos;
using BaseElementos.Totales;
using DataSetsBase;
using DataSetsBase.ACV;
using GEnums;
using static Globales.Unidades;

namespace Aire.Tests.InformeTablasTests;

/// <summary>
/// The section table of the tables wizard: each element's elemental flows summed, for every method,
/// into the elemental-flows slot, scaled by the element's allocation and repetitions.
/// </summary>
[Collection("DirectorioDeTrabajo")]
public class SeccionesTests : IDisposable
{
    private const short EUR = 9;
    // The slots of CPaso5.Tipos: the elemental flows and the count.
    private const int FES = 3, MAX = 12;

    public SeccionesTests()
    {
        if (GCUnidades == null)
            Assert.True(Globales.Unidades.Crear());
        // No elemental-flow database: only the cost method gives a figure.
        Globales.FlujosElementales.GCFactores = new InternalFlujosElementales.CFactores();
    }

    public void Dispose()
    {
        Globales.FlujosElementales.Cerrar();
        GC.SuppressFinalize(this);
    }

    [Fact]
    public void FlujosElementales_VanASuSeccionPorAsignacionYRepeticionesDelElemento()
    {
        // A flow costing 10 EUR at 50 % for 4 functional units gives 1.25; the element takes half
        // of it three times.
        DatasetACV dsa = new() { Entorno = new Entorno() };
        dsa.Elementos =
        [
            new Elemento
            {
                Id = 1, Asignacion = 50, Repeticiones = 3, FlujoEcoinventAgregadoFK = [],
                FlujoElementalFK = [new FlujoElemental { Cantidad = 2, IduCantidad = 33, Asignacion = 50, CantidadUA = 4, IduCantidadUA = 0, Coste = 10, IduCoste = EUR }],
            },
        ];
        CElemento el = new(dsa, true, null, 1);
        CResultado[] res = new CResultado[MAX];
        for (int i = 0; i < res.Length; i++)
            res[i] = new CResultado();

        object[] args = [el, res];
        Type.GetType("InformeTablas.Paso5.CSecciones, InformeTablas", true)!.GetMethod("CargarFlujosElementales", BindingFlags.NonPublic | BindingFlags.Static)!.Invoke(null, args);
        res = (CResultado[])args[1];

        Assert.Equal(1.25 * 0.5 * 3, res[FES].Get()[(int)Metodos.Coste, (int)TipoImpacto.coste], 12);
        for (int i = 0; i < res.Length; i++)
            if (i != FES)
                Assert.All(res[i].Get().Cast<double>(), v => Assert.Equal(0, v));
    }

    [Fact]
    public void FlujoAgregado_SeEscalaPorElEnlaceYSoloPorLaAsignacionDelElementoDeArriba()
    {
        // Element 2 goes into element 1 as 3 t at 50 % for 4 units of its own quantity; element 1
        // is taken twice. Element 2's own allocation and repetitions are already in the link.
        DatasetACV dsa = new() { Entorno = new Entorno() };
        dsa.Elementos =
        [
            new Elemento
            {
                Id = 1, Repeticiones = 2,
                FlujoEcoinventAgregadoFK = [new FlujoEcoinventAgregado { IdElemento = 1, IdElementoAgregado = 2, Cantidad = 3, IduCantidad = 22, Asignacion = 50, CantidadUA = 4, IduCantidadUA = 0 }],
            },
            new Elemento { Id = 2, Asignacion = 10, Repeticiones = 5, FlujoEcoinventAgregadoFK = [] },
        ];
        CResultado totales = new();
        // The aggregated element's figure, per kg (SI) of it.
        totales.Get()[(int)Metodos.Coste, (int)TipoImpacto.coste] = 1;

        object[] args = [totales, new CElemento(dsa, true, null, 2)];
        Type.GetType("InformeTablas.Paso5.CFlujoAgregado, InformeTablas", true)!
            .GetMethod("CalcularFlujoAgregado", BindingFlags.NonPublic | BindingFlags.Static)!.Invoke(null, args);

        // 1 per t x 3 t x 50 % / 4 x 2
        Assert.Equal(1 / 1000.0 * 3000 * 0.5 / 4 * 2, ((CResultado)args[0]).Get()[(int)Metodos.Coste, (int)TipoImpacto.coste], 12);
    }
}
