using System.Reflection;
using BaseElementos.Elementos;
using BaseElementos.Totales;
using DataSetsBase;
using DataSetsBase.ACV;
using GEnums;
using static Globales.Unidades;

namespace Aire.Tests.InformeGraficosTests;

/// <summary>
/// The section chart of the graphics wizard: each element's elemental flows summed, for every method,
/// into the elemental-flows slot, scaled by the element's allocation and repetitions.
/// </summary>
[Collection("DirectorioDeTrabajo")]
public class SeccionesTests : IDisposable
{
    private const short EUR = 9;
    // Twelve slots, the elemental flows in the fourth.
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
        Type.GetType("InformeGraficos.Paso5.CSecciones, InformeGraficos", true)!.GetMethod("CargarFlujosElementales", BindingFlags.NonPublic | BindingFlags.Static)!.Invoke(null, args);
        res = (CResultado[])args[1];

        Assert.Equal(1.25 * 0.5 * 3, res[FES].Get()[(int)Metodos.Coste, (int)TipoImpacto.coste], 12);
        for (int i = 0; i < res.Length; i++)
            if (i != FES)
                Assert.All(res[i].Get().Cast<double>(), v => Assert.Equal(0, v));
    }
}
