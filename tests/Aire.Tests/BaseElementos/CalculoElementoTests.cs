using BaseElementos.Elementos;
using BaseElementos.Flujos_elementales;
using BaseElementos.Totales;
using DataSetsBase;
using DataSetsBase.ACV;
using GEnums;
using static Globales.Unidades;

namespace Aire.Tests.BaseElementosTests;

/// <summary>
/// The impacts of an element's flows as the sheet and the box compute them: each flow through its
/// calculator (CCalculable) into a CResultado, for one method at a time.
/// </summary>
[Collection("DirectorioDeTrabajo")]
public class CalculoElementoTests : IDisposable
{
    private const short KG = 33, EUR = 9;

    private readonly DatasetACV dsa = new() { Entorno = new Entorno() };

    public CalculoElementoTests()
    {
        if (GCUnidades == null)
            Assert.True(Globales.Unidades.Crear());
        // No elemental-flow database: no method holds characterisation factors.
        Globales.FlujosElementales.GCFactores = new InternalFlujosElementales.CFactores();
    }

    public void Dispose()
    {
        Globales.FlujosElementales.Cerrar();
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// An elemental flow of 2 kg at 50 % for 4 functional units (unit 0: per its own quantity),
    /// costing 10 EUR.
    /// </summary>
    private static FlujoElemental Flujo(bool interno) => new()
    {
        Cantidad = 2, IduCantidad = KG, Asignacion = 50, CantidadUA = 4, IduCantidadUA = 0,
        Coste = 10, IduCoste = EUR, Interno = interno,
    };

    [Fact]
    public void Coste_SeEscalaPorAsignacionYUnidadFuncionalYVaAlAlcance1SiEsInterno()
    {
        CResultado r = new();
        new CFlujoElemental(dsa, Flujo(interno: true)).CalcularImpactos(ref r, Metodos.Coste);

        // 10 EUR x 50 % / 4 UF
        Assert.Equal(1.25, r.Get()[(int)Metodos.Coste, (int)TipoImpacto.coste], 12);
        Assert.Equal(1.25, r.GetA1()[(int)Metodos.Coste, (int)TipoImpacto.coste], 12);
        Assert.Equal(0, r.GetA3()[(int)Metodos.Coste, (int)TipoImpacto.coste]);
    }

    [Fact]
    public void Coste_DeUnFlujoExternoVaAlAlcance3()
    {
        CResultado r = new();
        new CFlujoElemental(dsa, Flujo(interno: false)).CalcularImpactos(ref r, Metodos.Coste);

        Assert.Equal(1.25, r.GetA3()[(int)Metodos.Coste, (int)TipoImpacto.coste], 12);
        Assert.Equal(0, r.GetA1()[(int)Metodos.Coste, (int)TipoImpacto.coste]);
    }

    [Fact]
    public void Coste_SoloSeCalculaConElMetodoDeCoste()
    {
        CResultado r = new();
        new CFlujoElemental(dsa, Flujo(interno: true)).CalcularImpactos(ref r, Metodos.EF31);

        Assert.All(r.Get().Cast<double>(), v => Assert.Equal(0, v));
    }

    /// <summary>
    /// Element 2 is aggregated in element 1 as internal electricity: its flows are already per
    /// functional unit (no allocation, no UA to UF) and go to scope 2.
    /// </summary>
    [Fact]
    public void ElementoAgregadoComoElectricidadInterna_NoSeAsignaYVaAlAlcance2()
    {
        dsa.Elementos =
        [
            new Elemento { Id = 1, FlujoEcoinventAgregadoFK = [new FlujoEcoinventAgregado { IdElemento = 1, IdElementoAgregado = 2, Electricidad = true, Interno = true }] },
            new Elemento { Id = 2, FlujoEcoinventAgregadoFK = [] },
        ];
        var elemento = new CElemento(dsa, true, null, 2);
        Assert.True(elemento.EstaAgregado());

        CResultado r = new();
        new CFlujoElemental(dsa, Flujo(interno: false), elemento).CalcularImpactos(ref r, Metodos.Coste);

        Assert.Equal(10, r.Get()[(int)Metodos.Coste, (int)TipoImpacto.coste], 12);
        Assert.Equal(10, r.GetA2()[(int)Metodos.Coste, (int)TipoImpacto.coste], 12);
        Assert.Equal(0, r.GetA3()[(int)Metodos.Coste, (int)TipoImpacto.coste]);
    }

    /// <summary>
    /// A dataset flow that names no source dataset adds no impacts, has no land use, and its data
    /// quality is the mean of its own four scores averaged with 5.
    /// </summary>
    [Fact]
    public void FlujoSinFuente_NoSumaImpactosYSuCalidadSePromediaCon5()
    {
        var fd = new FlujoDataset
        {
            Tipo = TipoSeccion.MateriaPrima, Cantidad = 3, IduCantidad = KG, CantidadUA = 1, IduCantidadUA = 0,
            Coste = 10, Calidad = 1u + (2u << 3) + (3u << 6) + (4u << 12),
        };
        var calculo = new CElementoCalculo(dsa, fd);
        CResultado r = new();

        calculo.CalcularImpactos(ref r, Metodos.Coste);

        Assert.All(r.Get().Cast<double>(), v => Assert.Equal(0, v));
        Assert.Equal(0, calculo.CalcularSuelo(Metodos.EF31));
        Assert.Equal((2.5 + 5) / 2, calculo.CalcularDQR(), 12);
    }
}
