using BaseElementos;
using BaseElementos.Totales;
using DataSetsBase;
using DataSetsBase.ACV;
using GEnums;
using Subentorno;

namespace Aire.Tests.SubentornoTests;

/// <summary>
/// A sub-study box adds the totals of the study it points at, scaled by its functional units and,
/// when it is not aggregated, by its repetitions and allocation (CSubentornoCalculos).
/// </summary>
public class SubentornoCalculosTests
{
    private const ushort APUNTADO = 7;

    /// <summary>
    /// The empty life cycle the box is given: each calculation assigns it the pointed study, which
    /// here holds a climate total of 8, all of it in scope 1.
    /// </summary>
    private sealed class CicloVacio : IReasignable, ICalculable, ICalculableSuelo
    {
        private readonly Dictionary<ushort, double> totales = new() { [APUNTADO] = 8 };
        private ushort? asignado;

        public void AsignarCicloVida(ushort id) => asignado = id;
        public void DesasignarCicloVida() => asignado = null;

        public void CalcularImpactos(ref CResultado r, Metodos metodo)
        {
            r.Sumar(new CResultadoItem(metodo, TipoImpacto.clima, totales[asignado!.Value]));
            r.SumarA1(new CResultadoItem(metodo, TipoImpacto.clima, totales[asignado!.Value]));
        }

        public double CalcularSuelo(Metodos metodo) => totales[asignado!.Value];
        public double CalcularDQR() => 2;
    }

    private static Elemento Elemento(bool interno) => new()
    {
        Id = 1, Tipo = TipoElemento.Subentorno, Repeticiones = 3, Asignacion = 50,
        SubentornoFK = new DataSetsBase.ACV.Subentorno
        {
            IdElemento = 1, IdEntornoApuntado = APUNTADO, Interno = interno, UFSubentorno = 2, UFEntorno = 4,
        },
    };

    private static CResultado Calcular(Elemento el, bool agregado)
    {
        CResultado r = new();
        new CSubentornoCalculos(new DatasetACV(), el, new CicloVacio(), agregado).CalcularImpactos(ref r, Metodos.IPCC2013);
        return r;
    }

    [Fact]
    public void ComoGastoGeneral_SumaLosTotalesDelEstudioPorUnidadesRepeticionesYAsignacion()
    {
        CResultado r = Calcular(Elemento(interno: true), agregado: false);

        // 8 x 2/4 UF x 3 repetitions x 50 %, in the scope the pointed study gave it.
        Assert.Equal(6, r.Get()[(int)Metodos.IPCC2013, (int)TipoImpacto.clima], 12);
        Assert.Equal(6, r.GetA1()[(int)Metodos.IPCC2013, (int)TipoImpacto.clima], 12);
        Assert.Equal(6, new CSubentornoCalculos(new DatasetACV(), Elemento(true), new CicloVacio(), false)
            .CalcularSuelo(Metodos.IPCC2013), 12);
    }

    [Fact]
    public void ComoProductoAgregado_TodoVaAlAlcance3YSinRepeticionesNiAsignacion()
    {
        CResultado r = Calcular(Elemento(interno: false), agregado: true);

        Assert.Equal(4, r.Get()[(int)Metodos.IPCC2013, (int)TipoImpacto.clima], 12);
        Assert.Equal(0, r.GetA1()[(int)Metodos.IPCC2013, (int)TipoImpacto.clima]);
        Assert.Equal(4, r.GetA3()[(int)Metodos.IPCC2013, (int)TipoImpacto.clima], 12);
    }
}
