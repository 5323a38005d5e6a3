/*
 * Checks that CResultado keeps a separate value per method and impact for the total and for each
 * scope, and that adding or scaling can be limited to one method or applied to all of them. Con
 * builds a result with one climate value in the total and one in scope A1. The tests then read the
 * arrays, which are indexed first by method and then by impact.
 */
using BaseElementos.Totales;
using GEnums;

namespace Aire.Tests.BaseElementosTests;

/// <summary>
/// CResultado holds the total and the three scopes per method and impact.
/// </summary>
public class ResultadoTests
{
    private static CResultado Con(Metodos metodo, double total, double a1)
    {
        CResultado r = new();
        r.Sumar(new CResultadoItem(metodo, TipoImpacto.clima, total));
        r.SumarA1(new CResultadoItem(metodo, TipoImpacto.clima, a1));
        return r;
    }

    [Fact]
    public void CadaSumaVaSoloASuAlcance()
    {
        // Sumar fills only the total and SumarA1 fills only A1, so A2 and A3 stay at 0.
        CResultado r = Con(Metodos.IPCC2013, 3, 2);

        Assert.Equal(3, r.Get()[(int)Metodos.IPCC2013, (int)TipoImpacto.clima]);
        Assert.Equal(2, r.GetA1()[(int)Metodos.IPCC2013, (int)TipoImpacto.clima]);
        Assert.Equal(0, r.GetA2()[(int)Metodos.IPCC2013, (int)TipoImpacto.clima]);
        Assert.Equal(0, r.GetA3()[(int)Metodos.IPCC2013, (int)TipoImpacto.clima]);
    }

    [Fact]
    public void SumarYMultiplicarPorMetodo_NoTocanLosDemasMetodos()
    {
        CResultado r = Con(Metodos.IPCC2013, 1, 1);
        CResultado otro = Con(Metodos.IPCC2013, 3, 2);
        otro.Sumar(new CResultadoItem(Metodos.EF31, TipoImpacto.clima, 5));

        r.Sumar(otro, Metodos.IPCC2013);
        r.MultiplicarPor(10, Metodos.IPCC2013);

        // Trace: r starts with total 1 and A1 1. Adding otro's IPCC 2013 values gives 4 and 3, and
        // scaling by 10 gives 40 and 30. The EF31 value of 5 in otro is never copied across.
        Assert.Equal(40, r.Get()[(int)Metodos.IPCC2013, (int)TipoImpacto.clima]);
        Assert.Equal(30, r.GetA1()[(int)Metodos.IPCC2013, (int)TipoImpacto.clima]);
        Assert.Equal(0, r.Get()[(int)Metodos.EF31, (int)TipoImpacto.clima]);
    }

    [Fact]
    public void SumarTodoYMultiplicarTodo_AlcanzanCadaMetodoYAlcance()
    {
        CResultado r = Con(Metodos.EF31, 1, 1);
        r.Sumar(Con(Metodos.IPCC2013, 2, 2));

        // Scaling with no method touches every method and scope: EF31 total 1 becomes 0.5, and
        // IPCC A1 2 becomes 1.
        r.MultiplicarPor(0.5);

        Assert.Equal(0.5, r.Get()[(int)Metodos.EF31, (int)TipoImpacto.clima]);
        Assert.Equal(1, r.GetA1()[(int)Metodos.IPCC2013, (int)TipoImpacto.clima]);
    }
}
