/*
 * Checks the process-wide unit catalogue in five areas: loading both resource languages,
 * conversion to and from SI units, normalising a value to a better-fitting unit, unit types, and
 * the factor between a flow's quantity and the study's functional unit. Catalogo creates the
 * shared catalogue on first use, and every test reads through it. One test builds its own
 * catalogue so that its language switch stays private.
 */
using System.Globalization;
using DataSetsBase;
using DataSetsBase.ACV;
using Globales;
using InternalUnidades;

namespace Aire.Tests.DSUnidadesTests;

public class UnidadesTests
{
    // Ids of the catalogue in Unidades.Resources.unidades_*.xml.
    private const short G = 31, KG = 33, T = 22, M = 3, KWH = 61, MWH = 62, PKM = 24, TKM = 25, AÑO = 11;

    public UnidadesTests()
    {
        // This runs before every test, since xUnit builds a new instance per test, so
        // culture-dependent formatting or parsing does not vary with the machine.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
    }

    // The catalogue is process-wide; each test keeps the instance it reads from.
    private static CUnidades Catalogo()
    {
        if (Unidades.GCUnidades == null)
            Assert.True(Unidades.Crear());
        return Unidades.GCUnidades;
    }

    [Fact]
    public void Crear_CargaLosDosIdiomasDeLosRecursos()
    {
        Assert.True(Unidades.Crear());
        var u = Unidades.GCUnidades;
        // A new shared catalogue, so that switching this one's language reaches no other test.
        Assert.True(Unidades.Crear());

        // Passing true gives the Spanish names and false the English ones, and both languages hold
        // the same number of units.
        Assert.True(u.CambiarIdioma(true));
        Assert.Equal("año", u.GetNombreUnidad(AÑO));
        int unidadesEs = u.GetTablaUnidades.Count;

        Assert.True(u.CambiarIdioma(false));
        Assert.Equal("year", u.GetNombreUnidad(AÑO));
        Assert.Equal(unidadesEs, u.GetTablaUnidades.Count);
        Assert.Equal("kg", u.GetNombreUnidadSI(G));
    }

    [Fact]
    public void ConvertirSI_ConvierteEntreUnidadesDeUnTipo()
    {
        var u = Catalogo();
        // 500 g is 0.5 in SI (kg), 2 MWh goes to SI and back out as 2000 kWh, and 3 tkm is 3000 in
        // SI.
        Assert.Equal(0.5, u.ConvertirSI(G, 500), 9);
        Assert.Equal(2000, u.ConvertirSIaUnidad(KWH, u.ConvertirSI(MWH, 2)), 9);
        Assert.Equal(3000, u.ConvertirSI(TKM, 3), 9);
        Assert.Equal(M, u.GetIdUnidadSI(PKM));
        // Special ids and user units are never converted.
        Assert.Equal(7, u.ConvertirSI(-3, 7));
        Assert.Equal(7, u.ConvertirSI(150, 7));
    }

    [Fact]
    public void GetValorNormalizado_PasaALaUnidadSIMasCorta()
    {
        var u = Catalogo();
        double valor = 5e6;
        short id = G;
        // 5e6 g becomes 5 in unit 22, while 2500 g becomes 2.5 kg, so the chosen unit depends on
        // the size of the value.
        u.GetValorNormalizado(ref valor, ref id);
        Assert.Equal(T, id);
        Assert.Equal(5, valor, 9);

        valor = 2500;
        id = G;
        u.GetValorNormalizado(ref valor, ref id);
        Assert.Equal(KG, id);
        Assert.Equal(2.5, valor, 9);
    }

    [Fact]
    public void GetValorNormalizado_DejaLaUnidadDeUsuarioComoEsta()
    {
        // User units (ids above 99) are not in the catalogue and are never converted.
        double valor = 3;
        short id = 150;
        Catalogo().GetValorNormalizado(ref valor, ref id);
        Assert.Equal(150, id);
        Assert.Equal(3, valor);
    }

    [Fact]
    public void GetTipoUnidad_DevuelveElTipoDeLaUnidad()
    {
        var u = Catalogo();
        Assert.Equal(TipoUnidad.Masa, u.GetTipoUnidad(G));
        Assert.Equal(TipoUnidad.Energia, u.GetTipoUnidad(MWH));
        Assert.Equal(TipoUnidad.Distancia, u.GetTipoUnidad(TKM));
        // The negative special ids have their own types. The unknown id 98 gives NINGUNA here,
        // although ConvertirSI and GetNombreUnidad throw for it.
        Assert.Equal(TipoUnidad.Unidad, u.GetTipoUnidad(-3));
        Assert.Equal(TipoUnidad.Pasajeros_TM, u.GetTipoUnidad(-2));
        Assert.Equal(TipoUnidad.NINGUNA, u.GetTipoUnidad(98));
    }

    [Fact]
    public void UnidadDesconocida_LanzaKeyNotFound()
    {
        var u = Catalogo();
        Assert.Throws<KeyNotFoundException>(() => u.ConvertirSI(98, 1));
        Assert.Throws<KeyNotFoundException>(() => u.GetNombreUnidad(98));
    }

    /// <summary>
    /// Builds a study whose one equivalence says how much of unit idu makes uf functional units.
    /// </summary>
    private static DatasetACV Estudio(short idu, double cantidad, double uf) => new()
    {
        Entorno = new DataSetsBase.ACV.Entorno { EquivalenciaUnidadFK = [new EquivalenciaUnidad { IduCantidad = idu, Cantidad = cantidad, UnidadesFuncionales = uf }] }
    };

    [Fact]
    public void FactorUAaUF_ConvierteAmbosLadosASI()
    {
        // 2 kg against an equivalence of 500 g per functional unit: 1/(2000/500).
        var flujo = new FlujoDataset { IduCantidadUA = KG, CantidadUA = 2 };
        Assert.Equal(0.25, Catalogo().FactorUAaUF(Estudio(G, 500, 1), flujo), 9);

        // Id 0 takes the quantity itself as functional units.
        flujo.IduCantidadUA = 0;
        // With id 0, the 2 in CantidadUA is taken as functional units, which gives 1/2.
        Assert.Equal(0.5, Catalogo().FactorUAaUF(Estudio(G, 500, 1), flujo), 9);
    }

    [Fact]
    public void FactorUAaUF_IgnoraEquivalenciasDeOtroTipo()
    {
        var flujo = new FlujoDataset { IduCantidadUA = KG, CantidadUA = 2 };
        // An equivalence in metres is not applied to a flow in kilograms, so the factor is 1.
        Assert.Equal(1, Catalogo().FactorUAaUF(Estudio(M, 500, 1), flujo));
    }
}
