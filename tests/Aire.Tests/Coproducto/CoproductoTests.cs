using BaseElementos.Elementos;
using BaseElementos.Totales;
using Coproducto;
using DataSetsBase;
using DataSetsBase.ACV;
using GEnums;
using static Globales.Unidades;

namespace Aire.Tests.CoproductoTests;

/// <summary>
/// A coproduct box takes its allocation share of every element upstream of it, walking the
/// relations backwards, and gives it with a negative sign (CCoproducto.ActualizarCalculo).
/// Upstream elements here carry only a cost, the one method that needs no factor database.
/// </summary>
[Collection("DirectorioDeTrabajo")]
public class CoproductoTests : IDisposable
{
    private const short EUR = 9;
    private const ushort COPRODUCTO = 9;

    private readonly DatasetACV dsa = new() { Entorno = new Entorno(), Elementos = [], Relaciones = [] };
    private readonly List<CElemento> elementos = [];

    public CoproductoTests()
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

    /// <summary>A generic element whose only flow costs this much per functional unit.</summary>
    private void Elemento(ushort id, double coste)
    {
        dsa.Elementos.Add(new Elemento
        {
            Id = id, Tipo = TipoElemento.Generico, FlujoDatasetFK = [], FlujoEcoinventAgregadoFK = [],
            FlujoElementalFK = [new FlujoElemental { IdElemento = id, Cantidad = 1, Coste = coste, IduCoste = EUR, CantidadUA = 1 }],
        });
        elementos.Add(new CElemento(dsa, false, (_, _) => { }, id));
    }

    private CCoproducto Coproducto(double asignacion)
    {
        dsa.Elementos.Add(new Elemento
        {
            Id = COPRODUCTO, Tipo = TipoElemento.Coproducto, Asignacion = asignacion, FlujoDatasetFK = [],
            FlujoElementalFK = [], FlujoEcoinventAgregadoFK = [], CoproductoFK = new() { IdElemento = COPRODUCTO },
        });
        CCoproducto c = new(dsa, false, (_, _) => { }, COPRODUCTO, elementos);
        elementos.Add(c);
        return c;
    }

    private void Relacion(ushort origen, ushort destino) =>
        dsa.Relaciones.Add(new Relacion { IdOrigen = origen, IdDestino = destino });

    private static double Coste(CElemento el)
    {
        CResultado r = new();
        el.GetImpactos(ref r, Metodos.Coste);
        return r.Get()[(int)Metodos.Coste, (int)TipoImpacto.coste];
    }

    [Fact]
    public void Al30PorCiento_TomaMenosEl30PorCientoDeLoQueLeLlegaYNadaDeLoQueSale()
    {
        Elemento(1, 10);
        Elemento(2, 20);
        Elemento(3, 40);
        Relacion(1, 2);
        Relacion(2, COPRODUCTO);
        Relacion(COPRODUCTO, 3);
        CCoproducto c = Coproducto(30);

        // (10 + 20) x -30 %; element 3 is downstream and does not count.
        Assert.Equal(-9, Coste(c), 12);
    }

    [Fact]
    public void UnCicloAguasArriba_CuentaCadaElementoUnaVez()
    {
        Elemento(1, 10);
        Elemento(2, 20);
        Relacion(1, 2);
        Relacion(2, 1);
        Relacion(2, COPRODUCTO);
        CCoproducto c = Coproducto(50);

        Assert.Equal(-15, Coste(c), 12);
        // Asked again, it gives the same: the total is rebuilt, not added onto the last one.
        Assert.Equal(-15, Coste(c), 12);
    }
}
