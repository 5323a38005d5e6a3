using System.Data;
using System.Reflection;
using Aire.Tests.PasarelaBD;
using BaseElementos.Elementos;
using BaseElementos.Totales;
using ComunesInformes;
using DataSetsBase;
using DataSetsBase.ACV;
using GEnums;
using Microsoft.Reporting.WinForms;
using static Globales.Fuentes;
using static Globales.Unidades;

namespace Aire.Tests.ComunesInformesTests;

/// <summary>
/// The report builders over a small study: two custom elements with 4 kg of a user material
/// (dataset 9, per kg and year, IPCC 2013 climate factor 2.5 of which 1 is direct) during 2 years
/// at 50 %; the first element's flow is internal, the second's external.
/// </summary>
[Collection(nameof(BaseDatosLocal))]
public class VerificacionTests : BaseDatosLocalTest, IDisposable
{
    private const short KG = 33, AÑO = 11;
    private const Metodos IPCC = Metodos.IPCC2013;

    private readonly DatasetACV dsa;

    public VerificacionTests()
    {
        if (GCUnidades == null)
            Assert.True(Globales.Unidades.Crear());
        // A user dataset (the SytaLia ones name themselves through the translator, which needs WPF).
        Sql($"INSERT INTO DATASETS (id, seccion, tipo, nombre, idu_para, idu_para2, dqr) VALUES (9, {(int)TipoSeccion.MateriaPrima}, {(int)TipoFuente.HuellaCarbono}, 'Cartón', {KG}, {AÑO}, 3)");
        Sql("INSERT INTO DATASETS_IPCC2013 (id, clima, clima_directas) VALUES (9, 2.5, 1)");
        // The user sources as CExportados.Iniciar reads them (the rest of Iniciar loads bundled databases).
        var fuentes = new BDFuentes.ClasesInternas.CExportados();
        FieldInfo cache = typeof(BDFuentes.ClasesInternas.CFuentes).GetField("cache", BindingFlags.NonPublic | BindingFlags.Instance)!;
        var dsu = (DatasetsUsuario)cache.GetValue(fuentes.Usuario)!;
        Assert.True(global::PasarelaBD.CFuentes.IniciarCache(ref dsu));
        cache.SetValue(fuentes.Usuario, dsu);
        Assert.True(global::PasarelaBD.CFuentes.Factores.IniciarCache());
        typeof(Globales.Fuentes).GetProperty(nameof(GCFuentes))!.SetValue(null, fuentes);
        var ipcc2013 = new InternalFlujosElementales.CFactoresIPCC2013();
        var impactos = (SortedDictionary<string, TipoImpacto>)typeof(InternalFlujosElementales.IFactores)
            .GetField("listaImpactos", BindingFlags.NonPublic | BindingFlags.Instance)!.GetValue(ipcc2013)!;
        impactos.Add("clima", TipoImpacto.clima);
        impactos.Add("clima_directas", TipoImpacto.clima_directas);
        Globales.FlujosElementales.GCFactores = new InternalFlujosElementales.CFactores();
        var datos = (InternalFlujosElementales.IFactores[])typeof(InternalFlujosElementales.CFactores)
            .GetField("DATOS", BindingFlags.NonPublic | BindingFlags.Instance)!.GetValue(Globales.FlujosElementales.GCFactores)!;
        datos[(int)IPCC] = ipcc2013;

        dsa = new DatasetACV { Entorno = new Entorno(), Elementos = [Elemento(7, interno: true), Elemento(8, interno: false)] };
    }

    private static Elemento Elemento(ushort id, bool interno) => new()
    {
        Id = id, Tipo = TipoElemento.Generico, Nombre = "Caja " + id, Repeticiones = 2, Asignacion = 50, FlujoElementalFK = [], FlujoEcoinventFK = [], FlujoEcoinventAgregadoFK = [],
        FlujoDatasetFK =
        [
            new FlujoDataset
            {
                IdElemento = id, Tipo = TipoSeccion.MateriaPrima, IdDataset = 9, Cantidad = 4, IduCantidad = KG,
                Cantidad2 = 2, IduCantidad2 = AÑO, Asignacion = 50, CantidadUA = 1, IduCantidadUA = 0, Interno = interno,
            },
        ],
    };

    private CResultado Calculo(int elemento)
    {
        CResultado r = new();
        new CElementoCalculo(dsa, dsa.Elementos[elemento].FlujoDatasetFK!.First()).CalcularImpactos(ref r, IPCC);
        return r;
    }

    /// <summary>
    /// The verification report's materials section, driven as the viewer drives it: the main
    /// definition names the section's subreports, and each data set they name is answered by
    /// the builder. Its totals per element and scope are those of the calculation.
    /// </summary>
    [Fact]
    public void Materias_SubinformesConDatosYTotalesPorAlcanceComoElCalculo()
    {
        using var materias = new ComunesInformes.InformeMaterias.InformeVerificacion();
        LocalReport lr = new();
        materias.CargarInforme(lr, dsa, IPCC);
        using (Stream s = Assembly.Load("BaseInformesHC").GetManifestResourceStream("BaseInformesHC.Verificacion.Producto.Verificacion.rdlc")!)
            lr.LoadReportDefinition(new StreamReader(s));
        Dictionary<string, DataTable> fuentes = [];
        lr.SubreportProcessing += (_, e) =>
        {
            foreach (string nombre in e.DataSourceNames)
            {
                ReportDataSource rds = materias.GetReportDataSource(nombre)!;
                e.DataSources.Add(rds);
                fuentes[rds.Name] = (DataTable)rds.Value;
            }
        };
        lr.Refresh();

        Assert.Equal(["DataSetVerificacion_Materia", "DataSetVerificacion_MateriaCalculos"], fuentes.Keys.Order());
        Assert.Equal(2, fuentes["DataSetVerificacion_Materia"].Rows.Count);
        // Internal: scopes 0, 1 and 3; external: scopes 0 and 3.
        Assert.Equal(5, fuentes["DataSetVerificacion_MateriaCalculos"].Rows.Count);

        double total = 0, a1 = 0, a3 = 0;
        materias.GetTotales(7, "generico", ref total, ref a1, ref a3);
        CResultado interno = Calculo(0);
        Assert.Equal(interno.Get()[(int)IPCC, (int)TipoImpacto.clima], total, 9);
        Assert.Equal(interno.GetA1()[(int)IPCC, (int)TipoImpacto.clima], a1, 9);
        Assert.Equal(interno.GetA3()[(int)IPCC, (int)TipoImpacto.clima], a3, 9);

        total = a1 = a3 = 0;
        materias.GetTotales(8, "generico", ref total, ref a1, ref a3);
        CResultado externo = Calculo(1);
        Assert.Equal(externo.Get()[(int)IPCC, (int)TipoImpacto.clima], total, 9);
        Assert.Equal(0, a1);
        Assert.Equal(externo.GetA3()[(int)IPCC, (int)TipoImpacto.clima], a3, 9);
    }

    /// <summary>
    /// The basic report's custom elements page: the materials column is the flow's result times
    /// the element's repetitions and allocation.
    /// </summary>
    [Fact]
    public void GenericoBasico_ColumnaDeMateriasEscaladaPorRepeticionesYAsignacion()
    {
        using var generico = new ComunesInformes.GenericoBasico();
        generico.CargarInforme(new LocalReport(), dsa, IPCC);

        var tabla = (ComunesInformes.InformeGenerico.DataSet2.GenericoDataTable)generico.GetReportDataSource().Value;
        Assert.Equal(2, tabla.Count);
        Assert.Equal(7, tabla[0].id_elemento);
        Assert.Equal(Calculo(0).Get()[(int)IPCC, (int)TipoImpacto.clima] * 2 * 0.5, tabla[0].objetos, 9);
    }

    /// <summary>
    /// The verification report's custom element page adds up the section builders' totals per
    /// scope, times the element's repetitions (2) and allocation (50 %).
    /// </summary>
    [Fact]
    public void GenericoProducto_SumaLasSeccionesPorAlcancePorRepeticionesYAsignacion()
    {
        LocalReport lr = new();
        using var materias = new ComunesInformes.InformeMaterias.InformeVerificacion();
        materias.CargarInforme(lr, dsa, IPCC);
        using var generico = new ComunesInformes.GenericoProducto.InformeVerificacion();

        generico.CargarInforme(lr, dsa, new(), new(), new(), new(), new(), new(), materias, new(), new(), IPCC);

        var filas = ((DataSetVerificacion.GenericoCalculosDataTable)generico.GetReportDataSource("DataSetVerificacion_GenericoCalculos")!.Value).ToList();
        double Total(int elemento, int alcance) => filas.Single(f => f.id_elemento == elemento && f.alcance == alcance).total;
        CResultado interno = Calculo(0), externo = Calculo(1);
        Assert.Equal(interno.Get()[(int)IPCC, (int)TipoImpacto.clima] * 2 * 0.5, Total(7, 0), 9);
        Assert.Equal(interno.GetA1()[(int)IPCC, (int)TipoImpacto.clima] * 2 * 0.5, Total(7, 1), 9);
        Assert.Equal(externo.Get()[(int)IPCC, (int)TipoImpacto.clima] * 2 * 0.5, Total(8, 0), 9);
        Assert.Equal(externo.GetA3()[(int)IPCC, (int)TipoImpacto.clima] * 2 * 0.5, Total(8, 3), 9);
    }

    /// <summary>
    /// The waste section: its rows carry the flow's impact per scope (the impacts Factor_Cantidad
    /// gives, not its factors), so the element totals are those of the calculation.
    /// </summary>
    [Fact]
    public void Residuos_TotalesPorAlcanceComoElCalculo()
    {
        foreach (Elemento el in dsa.Elementos)
            el.FlujoDatasetFK!.First().Tipo = TipoSeccion.Residuo;
        using var residuos = new ComunesInformes.InformeResiduos.InformeVerificacion();

        residuos.CargarInforme(new LocalReport(), dsa, IPCC);

        double total = 0, a1 = 0, a3 = 0;
        residuos.GetTotales(7, "generico", ref total, ref a1, ref a3);
        CResultado interno = Calculo(0);
        Assert.Equal(interno.Get()[(int)IPCC, (int)TipoImpacto.clima], total, 9);
        Assert.Equal(interno.GetA1()[(int)IPCC, (int)TipoImpacto.clima], a1, 9);
        total = a1 = a3 = 0;
        residuos.GetTotales(8, "generico", ref total, ref a1, ref a3);
        Assert.Equal(Calculo(1).GetA3()[(int)IPCC, (int)TipoImpacto.clima], a3, 9);
    }

    /// <summary>
    /// The land use section: its rows carry the flow's impact per scope in the column GetTotales
    /// adds up, so the element totals are those of the calculation.
    /// </summary>
    [Fact]
    public void CambiosSuelo_TotalesPorAlcanceComoElCalculo()
    {
        foreach (Elemento el in dsa.Elementos)
            el.FlujoDatasetFK!.First().Tipo = TipoSeccion.UsoTerreno;
        using var suelos = new ComunesInformes.InformeCambiosSuelo.InformeVerificacion();

        suelos.CargarInforme(new LocalReport(), dsa, IPCC);

        double total = 0, a1 = 0, a3 = 0;
        suelos.GetTotales(7, "generico", ref total, ref a1, ref a3);
        CResultado interno = Calculo(0);
        Assert.Equal(interno.Get()[(int)IPCC, (int)TipoImpacto.clima], total, 9);
        Assert.Equal(interno.GetA1()[(int)IPCC, (int)TipoImpacto.clima], a1, 9);
        total = a1 = a3 = 0;
        suelos.GetTotales(8, "generico", ref total, ref a1, ref a3);
        Assert.Equal(Calculo(1).GetA3()[(int)IPCC, (int)TipoImpacto.clima], a3, 9);
    }

    /// <summary>
    /// The same for the services section.
    /// </summary>
    [Fact]
    public void Servicios_TotalesPorAlcanceComoElCalculo()
    {
        foreach (Elemento el in dsa.Elementos)
            el.FlujoDatasetFK!.First().Tipo = TipoSeccion.Servicio;
        using var servicios = new ComunesInformes.InformeServicios.InformeVerificacion();

        servicios.CargarInforme(new LocalReport(), dsa, IPCC);

        double total = 0, a1 = 0, a3 = 0;
        servicios.GetTotales(7, "generico", ref total, ref a1, ref a3);
        CResultado interno = Calculo(0);
        Assert.Equal(interno.Get()[(int)IPCC, (int)TipoImpacto.clima], total, 9);
        Assert.Equal(interno.GetA1()[(int)IPCC, (int)TipoImpacto.clima], a1, 9);
        total = a1 = a3 = 0;
        servicios.GetTotales(8, "generico", ref total, ref a1, ref a3);
        Assert.Equal(Calculo(1).GetA3()[(int)IPCC, (int)TipoImpacto.clima], a3, 9);
    }

    /// <summary>
    /// A waste flow whose user dataset is gone (id 99) is left out of the report; the other
    /// flows still load.
    /// </summary>
    [Fact]
    public void Residuos_FlujoSinDatasetSeOmite()
    {
        foreach (Elemento el in dsa.Elementos)
            el.FlujoDatasetFK!.First().Tipo = TipoSeccion.Residuo;
        dsa.Elementos[1].FlujoDatasetFK!.First().IdDataset = 99;
        using var residuos = new ComunesInformes.InformeResiduos.InformeVerificacion();

        residuos.CargarInforme(new LocalReport(), dsa, IPCC);

        double total = 0, a1 = 0, a3 = 0;
        residuos.GetTotales(7, "generico", ref total, ref a1, ref a3);
        Assert.Equal(Calculo(0).Get()[(int)IPCC, (int)TipoImpacto.clima], total, 9);
        Assert.Single((DataSetVerificacion.iResiduoDataTable)residuos.GetReportDataSource("DataSetVerificacion_iResiduo")!.Value);
    }

    /// <summary>
    /// The same for a fuel flow in the emissions section (the only one here: a listed fuel row
    /// names its combustion through the translator, which needs WPF).
    /// </summary>
    [Fact]
    public void Emisiones_FlujoSinDatasetSeOmite()
    {
        FlujoDataset flujo = dsa.Elementos[1].FlujoDatasetFK!.First();
        flujo.Tipo = TipoSeccion.Combustible;
        flujo.CombustibleFK = new Combustible();
        flujo.IdDataset = 99;
        using var emisiones = new ComunesInformes.InformeEmisiones.InformeVerificacion();

        emisiones.CargarInforme(new LocalReport(), dsa, IPCC);

        Assert.Empty((DataSetVerificacion.iEmisionDataTable)emisiones.GetReportDataSource("DataSetVerificacion_Emision")!.Value);
    }

    /// <summary>
    /// The storage section lists its inputs and their calculations once the user's datasets are
    /// read.
    /// </summary>
    [Fact]
    public void Almacen_ConLosDatasetsLeidosSeListanSusEntradas()
    {
        foreach (Elemento el in dsa.Elementos)
        {
            el.FlujoDatasetFK!.First().Tipo = TipoSeccion.Almacen;
            el.FlujoDatasetFK!.First().AlmacenFK = new Almacen();
        }
        using var almacen = new ComunesInformes.InformeAlmacen.InformeVerificacion();

        almacen.CargarInforme(new LocalReport(), dsa, IPCC);

        Assert.Equal(2, ((DataTable)almacen.GetReportDataSource("DataSetVerificacion_Almacen").Value).Rows.Count);
        Assert.NotEqual(0, ((DataTable)almacen.GetReportDataSource("DataSetVerificacion_AlmacenCalculos").Value).Rows.Count);
    }

    void IDisposable.Dispose()
    {
        Globales.Fuentes.Cerrar();
        Globales.FlujosElementales.GCFactores = null;
        Dispose();
    }
}
