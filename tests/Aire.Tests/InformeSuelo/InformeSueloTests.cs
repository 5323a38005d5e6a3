using System.Data;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using Aire.Tests.PasarelaBD;
using DataSetsBase;
using DataSetsBase.ACV;
using GEnums;
using InformeSuelo;
using Microsoft.Reporting.WinForms;
using static Globales.Fuentes;
using static Globales.Unidades;

namespace Aire.Tests.InformeSueloTests;

/// <summary>
/// The land-use report's section builders over a small study, as CInforme loads them. The user
/// has two datasets: 5 (raw material) and 6 (a store), per kg, each with 3 kg of aluminium emitted to soil, whose IPCC 2013 factor is 2 in the
/// elemental flows database. So each kg of either source carries 6 units to soil (a store -6).
/// </summary>
[Collection(nameof(BaseDatosLocal))]
public class InformeSueloTests : BaseDatosLocalTest, IDisposable
{
    private const short KG = 33;
    private const uint ALUMINIO = 14385;
    private readonly CultureInfo cultura = CultureInfo.CurrentUICulture;

    public InformeSueloTests()
    {
        CultureInfo.CurrentUICulture = new CultureInfo("es-ES");
        if (GCUnidades == null)
            Assert.True(Globales.Unidades.Crear());
        Directory.CreateDirectory("dbdata");
        // The user's own datasets, loaded as the start of the sources loads them (the bundled
        // ELCD file is not made here, so the start stops at it, where its message box cannot load).
        try { Assert.False(Globales.Fuentes.Crear(null!, false, false)); } catch (FileNotFoundException) { }
        Sql($"INSERT INTO FLUJOELEMENTAL_ID (id) VALUES ({ALUMINIO})");
        Sql("INSERT INTO DATASETS (id, seccion, tipo, nombre, idu_para, dqr) VALUES " +
            $"(5, {(int)TipoSeccion.MateriaPrima}, 0, 'Cartón', {KG}, 2), (6, {(int)TipoSeccion.Almacen}, 0, 'Silo', {KG}, 2)");
        Sql("INSERT INTO DATASETS_COMPUESTO (id, id_dataset, id_compuesto, cantidad, idu_cantidad) VALUES " +
            $"(1, 5, {ALUMINIO}, 3, {KG}), (2, 6, {ALUMINIO}, 3, {KG})");
        var dsu = GCFuentes.Usuario.GetDatasetsYCategoriasSinRefresco();
        Assert.True(global::PasarelaBD.CFuentes.IniciarCache(ref dsu));
        Assert.True(global::PasarelaBD.CFuentes.Flujos.IniciarCache());

        // The elemental flows database with aluminium and its IPCC 2013 factor; the method's factors
        // are loaded as CFactores.Iniciar loads them, without the translator (WPF).
        File.Create(Path.GetFullPath(@".\dbdata\flujoselementales.db")).Dispose();
        using (var bd = new InternalFlujosElementales.BaseDatos.DBContext())
        {
            bd.Database.EnsureCreated();
            bd.Add(new FlujosElementalesDS.Compuesto
            {
                Id = ALUMINIO, Nombre = "Aluminium", Pais = "", IdUnidad = KG,
                IdCategoria1 = FlujosElementalesDS.TipoCategoria1.Emissions, IdCategoria2 = FlujosElementalesDS.TipoCategoria2.EmissionsToSoil,
            });
            bd.Add(new InternalFlujosElementales.EF.IPCC2013 { Id = ALUMINIO, Clima = 2m });
            bd.SaveChanges();
        }
        Globales.FlujosElementales.GCFactores = new InternalFlujosElementales.CFactores();
        Assert.True(Globales.FlujosElementales.Cargar());
        // As IFactores.Iniciar<T> does it, whose error path shows a message box (WPF).
        var ipcc2013 = new InternalFlujosElementales.CFactoresIPCC2013();
        object cache = null!;
        using (var bd = new InternalFlujosElementales.BaseDatos.DBContext())
            bd.CargarFactores<InternalFlujosElementales.EF.IPCC2013>(ref cache);
        const BindingFlags privado = BindingFlags.NonPublic | BindingFlags.Instance;
        Type factores = typeof(InternalFlujosElementales.IFactores);
        factores.GetField("cacheFactores", privado)!.SetValue(ipcc2013, cache);
        var mapa = (object[])factores.GetField("MAPA_FACTORES", privado)!.GetValue(ipcc2013)!;
        var impactos = (byte[])factores.GetField("MAPA_IMPACTOS", privado)!.GetValue(ipcc2013)!;
        for (int i = 0; i < mapa.Length; i++)
            mapa[i] = factores.GetMethod("GetPropiedadImpacto", privado)!.Invoke(ipcc2013, [typeof(InternalFlujosElementales.EF.IPCC2013), (TipoImpacto)impactos[i]])!;
        ((InternalFlujosElementales.IFactores[])typeof(InternalFlujosElementales.CFactores)
            .GetField("DATOS", BindingFlags.NonPublic | BindingFlags.Instance)!.GetValue(Globales.FlujosElementales.GCFactores)!)[(int)Metodos.IPCC2013] = ipcc2013;
    }

    public new void Dispose()
    {
        CultureInfo.CurrentUICulture = cultura;
        Globales.Fuentes.Cerrar();
        base.Dispose();
    }

    /// <summary>4 kg of source at 50 % for one functional unit.</summary>
    private static FlujoDataset Flujo(TipoSeccion tipo, uint idDataset) => new()
    {
        IdElemento = 1, Tipo = tipo, IdDataset = idDataset, Cantidad = 4, IduCantidad = KG, Asignacion = 50, CantidadUA = 1, IduCantidadUA = 0,
    };

    /// <summary>A generic element repeated twice at 50 %.</summary>
    private static DatasetACV Estudio(params FlujoDataset[] flujos) => new()
    {
        Entorno = new Entorno(),
        Elementos = [new Elemento { Id = 1, Tipo = TipoElemento.Generico, Nombre = "Caja", Repeticiones = 2, Asignacion = 50, FlujoDatasetFK = [.. flujos] }],
    };

    /// <summary>
    /// 4 kg × 6 × 50 % = 12 for the raw material, with its factor, unit and the generic tag that
    /// the generic element's total gathers.
    /// </summary>
    [Fact]
    public void Materias_UnaFilaPorFlujoConElFactorDeSueloPorLaCantidad()
    {
        using var materias = new InformeMaterias.CInforme();
        materias.CargarInforme(Metodos.IPCC2013, new LocalReport(), Estudio(Flujo(TipoSeccion.MateriaPrima, 5)));

        var fila = Assert.Single(((DataSetVerificacion.iMateriaDataTable)materias.GetReportDataSource().Value).Rows.Cast<DataSetVerificacion.iMateriaRow>());
        Assert.Equal(12, fila.total, 9);
        Assert.Equal(6, (double)fila["factor"], 9);
        Assert.Equal("kg", fila["unidad"]);
        Assert.Equal("PERSONALIZADOS", fila["base"]);
        double total = 1;
        materias.GetTotales(1, "generico", ref total);
        Assert.Equal(13, total, 9);
    }

    /// <summary>A store takes in what the others emit: its soil contribution counts negative.</summary>
    [Fact]
    public void Almacen_CuentaEnNegativo()
    {
        using var almacen = new InformeAlmacen.CInforme();
        almacen.CargarInforme(Metodos.IPCC2013, new LocalReport(), Estudio(Flujo(TipoSeccion.Almacen, 6)));

        double total = 0;
        almacen.GetTotales(1, "generico", ref total);
        Assert.Equal(-12, total, 9);
    }

    /// <summary>
    /// A vehicle's amount is distance × trips, and its allocation is a percentage unless it counts
    /// per passenger: 4 × 3 trips × 50 % × 6 = 36.
    /// </summary>
    [Fact]
    public void Vehiculos_CantidadPorViajesYAsignacionEnPorcentaje()
    {
        FlujoDataset flujo = Flujo(TipoSeccion.Vehiculo, 5);
        flujo.VehiculoFK = new Vehiculo { Viajes = 3 };
        using var vehiculos = new InformeVehiculos.CInforme();
        vehiculos.CargarInforme(Metodos.IPCC2013, new LocalReport(), Estudio(flujo));

        double total = 0;
        vehiculos.GetTotales(1, "generico", ref total);
        Assert.Equal(36, total, 9);
    }

    /// <summary>
    /// Land-use changes are listed from their own flows only; a method with no soil factor gives
    /// no row.
    /// </summary>
    [Fact]
    public void CambiosSuelo_SoloSusFlujosYSoloConFactor()
    {
        DatasetACV estudio = Estudio(Flujo(TipoSeccion.UsoTerreno, 5), Flujo(TipoSeccion.MateriaPrima, 5));
        using var suelos = new InformeCambiosSuelo.CInforme();
        using var otroMetodo = new InformeCambiosSuelo.CInforme();
        suelos.CargarInforme(Metodos.IPCC2013, new LocalReport(), estudio);
        otroMetodo.CargarInforme(Metodos.IPCC2007, new LocalReport(), estudio);

        var tabla = (DataTable)suelos.GetReportDataSource().Value;
        Assert.Equal(12, (double)Assert.Single(tabla.Rows.Cast<DataRow>())["total"], 9);
        Assert.Empty(((DataTable)otroMetodo.GetReportDataSource().Value).Rows);
    }

    /// <summary>
    /// An ecoinvent process aggregated into another is left out of the ecoinvent land-use totals,
    /// because its land use reaches them through the process that holds it. Each holds 3 kg of
    /// aluminium, whose EF 3.1 land-use factor is 5: only the holder's row is listed, with 15.
    /// </summary>
    [Fact]
    public void Ecoinvent_ElProcesoAgregadoNoSeSumaEnLosTotales()
    {
        using (var bd = new InternalFlujosElementales.BaseDatos.DBContext())
        {
            bd.Add(new InternalFlujosElementales.EF.EF31 { Id = ALUMINIO, UsoTerreno = 5m });
            bd.SaveChanges();
        }
        // The EF 3.1 factors loaded as the constructor loads IPCC 2013's.
        var ef31 = new InternalFlujosElementales.CFactoresEF31();
        object cache = null!;
        using (var bd = new InternalFlujosElementales.BaseDatos.DBContext())
            bd.CargarFactores<InternalFlujosElementales.EF.EF31>(ref cache);
        const BindingFlags privado = BindingFlags.NonPublic | BindingFlags.Instance;
        Type factores = typeof(InternalFlujosElementales.IFactores);
        factores.GetField("cacheFactores", privado)!.SetValue(ef31, cache);
        var mapa = (object[])factores.GetField("MAPA_FACTORES", privado)!.GetValue(ef31)!;
        var impactos = (byte[])factores.GetField("MAPA_IMPACTOS", privado)!.GetValue(ef31)!;
        for (int i = 0; i < mapa.Length; i++)
            mapa[i] = factores.GetMethod("GetPropiedadImpacto", privado)!.Invoke(ef31, [typeof(InternalFlujosElementales.EF.EF31), (TipoImpacto)impactos[i]])!;
        ((InternalFlujosElementales.IFactores[])typeof(InternalFlujosElementales.CFactores)
            .GetField("DATOS", privado)!.GetValue(Globales.FlujosElementales.GCFactores)!)[(int)Metodos.EF31] = ef31;

        static FlujoElemental Aluminio(ushort elemento) => new()
        {
            IdElemento = elemento, IdFlujoElemental = ALUMINIO, Cantidad = 3, IduCantidad = KG, Asignacion = 100, CantidadUA = 1, IduCantidadUA = 0,
        };
        DatasetACV estudio = new()
        {
            Entorno = new Entorno(),
            Elementos =
            [
                new Elemento { Id = 1, Tipo = TipoElemento.Ecoinvent, Nombre = "Proceso", FlujoElementalFK = [Aluminio(1)],
                    FlujoEcoinventAgregadoFK = [new FlujoEcoinventAgregado { IdElemento = 1, IdElementoAgregado = 2 }] },
                new Elemento { Id = 2, Tipo = TipoElemento.Ecoinvent, Nombre = "Agregado", FlujoElementalFK = [Aluminio(2)], FlujoEcoinventAgregadoFK = [] },
            ],
        };
        var ds = new InformeEcoinvent.DataSetVerificacion();
        typeof(InformeEcoinvent.CInforme).GetMethod("CargarCalculosTotales", BindingFlags.NonPublic | BindingFlags.Static)!.Invoke(null, [Metodos.EF31, estudio, ds]);

        var fila = Assert.Single(ds.EcoinventCalculos.Rows.Cast<DataRow>());
        Assert.Equal(1, fila["id"]);
        Assert.Equal(15, (double)fila["total"], 9);
    }

    /// <summary>
    /// The generic element's row gathers its sections and scales them by repetitions and
    /// allocation: (12 - 12) + 12 = 12, × 2 × 50 % = 12. Through the viewer, the main report's
    /// subreports are handed the builders' tables.
    /// </summary>
    [Fact]
    public void Generico_SumaSusSeccionesYElVisorRecibeLasTablas()
    {
        DatasetACV estudio = Estudio(Flujo(TipoSeccion.MateriaPrima, 5), Flujo(TipoSeccion.Almacen, 6), Flujo(TipoSeccion.Energia, 5));
        LocalReport informe = new();
        var materias = new InformeMaterias.CInforme();
        var almacen = new InformeAlmacen.CInforme();
        var consumos = new InformeConsumos.CInforme();
        var generico = new InformeGenerico.CInforme();
        materias.CargarInforme(Metodos.IPCC2013, informe, estudio);
        almacen.CargarInforme(Metodos.IPCC2013, informe, estudio);
        consumos.CargarInforme(Metodos.IPCC2013, informe, estudio);
        generico.CargarInforme(Metodos.IPCC2013, informe, estudio, new InformeServicios.CInforme(), new InformeEmisiones.CInforme(),
            new InformeCambiosSuelo.CInforme(), almacen, consumos, new InformeiResiduos.CInforme(), materias, new InformeVehiculos.CInforme());

        var fila = Assert.Single(generico.GetDataset().Generico.Rows.Cast<DataSetVerificacion.GenericoRow>());
        Assert.Equal(12, fila.total, 9);
        Assert.Equal(-12, (double)fila["suelo"], 9);

        // The report as CInforme hands it to the viewer, over these builders.
        var cinforme = (InformeSuelo.CInforme)RuntimeHelpers.GetUninitializedObject(typeof(InformeSuelo.CInforme));
        foreach (var (campo, valor) in new (string, object)[] { ("iMaterias", materias), ("iAlmacenes", almacen), ("iConsumos", consumos),
            ("Generico", generico), ("Entorno", new InformeEntorno.CInforme()) })
            typeof(InformeSuelo.CInforme).GetField(campo, BindingFlags.NonPublic | BindingFlags.Instance)!.SetValue(cinforme, valor);
        informe.SubreportProcessing += (SubreportProcessingEventHandler)Delegate.CreateDelegate(typeof(SubreportProcessingEventHandler), cinforme,
            typeof(InformeSuelo.CInforme).GetMethod("SubreportProcessingEventHandler", BindingFlags.NonPublic | BindingFlags.Instance)!);
        List<ReportDataSource> recibidos = [];
        informe.SubreportProcessing += (_, e) => recibidos.AddRange(e.DataSources);
        using (var s = typeof(InformeSuelo.CInforme).Assembly.GetManifestResourceStream("InformeSuelo.Base.Normal.rdlc")!)
            informe.LoadReportDefinition(new StreamReader(s));
        informe.Refresh();

        Assert.Equal(["DataSetVerificacion_Generico", "DataSetVerificacion_MateriaCalculos", "DataSetVerificacion_ConsumoCalculos",
            "DataSetVerificacion_AlmacenCalculos"], recibidos.Select(x => x.Name));
        Assert.Same(generico.GetDataset().Generico, recibidos[0].Value);
        Assert.Equal(12, (double)((DataTable)recibidos[2].Value).Rows[0]["total"], 9);
    }

    /// <summary>Every report definition the report reads is built in, in both languages.</summary>
    [Fact]
    public void DefinicionesDelInforme_EstanEnElEnsamblado()
    {
        string[] recursos = typeof(InformeSuelo.CInforme).Assembly.GetManifestResourceNames();
        foreach (string idioma in new[] { "es-ES", "en-GB" })
        {
            CultureInfo.CurrentUICulture = new CultureInfo(idioma);
            foreach (var (carpeta, nombre) in new[] { ("Entorno", "Calculos.rdlc"), ("Entorno", "GraficoTotales.rdlc"), ("Ecoinvent", "Calculos.rdlc"),
                ("Ecoinvent", "Calculos.flujos.rdlc"), ("Genericos", "Calculos.rdlc"), ("Subentornos", "Datos_Calculos.rdlc"), ("Coproductos", "Datos_Calculos.rdlc"),
                ("Elementos_internos.Materias", "Materias.rdlc"), ("Elementos_internos.Consumos", "Consumos.rdlc"), ("Elementos_internos.Residuos", "Residuos.rdlc"),
                ("Elementos_internos.Servicios", "Servicios.rdlc"), ("Elementos_internos.Almacen", "Almacen.rdlc"), ("Elementos_internos.Vehiculos", "Vehiculos.rdlc"),
                ("Elementos_internos.CambioSuelo", "CambioSuelo.rdlc"), ("Elementos_internos.Combustibles", "Emisiones.rdlc") })
                Assert.Contains(InformeSuelo.CInforme.GetLngInforme(carpeta, nombre), recursos);
        }
        Assert.Equal("InformeSuelo.Entorno.en.Calculos.rdlc", InformeSuelo.CInforme.GetLngInforme("Entorno", "Calculos.rdlc"));
        foreach (string fijo in new[] { "Base.Normal", "Base.Borrador", "Entorno.Informe", "Ecoinvent.Informe", "Genericos.Informe" })
            Assert.Contains($"InformeSuelo.{fijo}.rdlc", recursos);
    }
}
