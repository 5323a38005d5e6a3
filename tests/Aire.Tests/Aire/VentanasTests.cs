/*
 * Runs, over the local database fixture, what the program's tool windows do below their WPF layer:
 * a search across studies, pointing flows at another dataset, copying a study onto a new Ecoinvent
 * version, and saving the server configuration. Each test makes studies with NuevoEntorno,
 * activates them, saves elements with CACV.GuardarElemento, then reloads through Cargar or the
 * session's Entornos to check what was stored. The constructor makes the unit table when none
 * exists and a new session for each test, which the session calls need.
 */
using Aire.Tests.PasarelaBD;
using DataSetsBase;
using DataSetsBase.ACV;
using DataSetsBase.Base;
using GEnums;
using Globales;
using PasarelaBD;
using static Globales.Sesion;
using static Globales.Unidades;

namespace Aire.Tests.AireTests;

/// <summary>
/// What the program's tool windows call below them, done as their handlers do it (the windows
/// themselves are WPF). Opening a study, its list and its tags are tested in PasarelaBD and Sesion; the
/// convert-to-dataset save names WPF types below the window (BDFuentes CBucles, BasesDatos CFuentes.Guardar).
/// </summary>
[Collection(nameof(BaseDatosLocal))]
public class VentanasTests : BaseDatosLocalTest
{
    /// <summary>
    /// Unit ids stored in IduCantidad; the replace test checks that each flow keeps its own.
    /// </summary>
    private const short KG = 33, T = 22;

    public VentanasTests()
    {
        // Units are made only while GCUnidades is null, so later tests in the same process reuse
        // them; the session is made again for every test.
        if (GCUnidades == null)
            Assert.True(Globales.Unidades.Crear());
        Globales.Sesion.Crear();
    }

    private static Elemento Elemento(ushort idEntorno, ushort id, string nombre)
        => new() { IdEntorno = idEntorno, Id = id, Nombre = nombre, Tipo = TipoElemento.Generico };

    /// <summary>
    /// Cargar fills the DatasetACV by ref; a false result fails the test.
    /// </summary>
    private static DatasetACV Cargar(ushort id)
    {
        DatasetACV ds = new();
        Assert.True(CEntornos.Cargar(id, ref ds));
        return ds;
    }

    [Fact]
    public void Buscar_EncuentraElElementoEnTodosLosEstudiosVisibles()
    {
        NuevoEntorno(1);
        NuevoEntorno(2);
        NuevoEntorno(3);
        // Only studies 1 and 2 are active, so study 3's element "acero" must not be found.
        Assert.True(CEntornos.Activar([1, 2]));
        Assert.True(CACV.GuardarElemento(Elemento(1, 1, "Perfil de ACERO")));
        Assert.True(CACV.GuardarElemento(Elemento(2, 1, "Vidrio")));
        Assert.True(CACV.GuardarElemento(Elemento(2, 2, "Acero inoxidable")));
        Assert.True(CACV.GuardarElemento(Elemento(3, 1, "acero")));

        // As VBuscar searches all studies: each listed one is opened read-only, searched and released.
        List<Entorno> estudios = [];
        Assert.True(Sesion.Entornos.CEntornos.LeerLista(estudios));
        List<(ushort, ushort)> encontrados = [];
        foreach (var e in estudios)
        {
            // Each study is released with the same flag it was opened with, and GetAbierto then
            // reports it closed, so the search leaves no study open.
            Assert.True(GCSesion.Entornos.Abrir(e.Id, true, false));
            // Contiene matches "Perfil de ACERO" and "Acero inoxidable" regardless of case, and
            // not "Vidrio".
            encontrados.AddRange(GCSesion.Entornos.Get(e.Id).Elementos.Where(x => x.Nombre.Contiene("acero")).Select(x => (e.Id, x.Id)));
            GCSesion.Entornos.Liberar(e.Id, true);
            Assert.False(GCSesion.Entornos.GetAbierto(e.Id));
        }
        // Order() sorts the pairs, so the check does not depend on the order the studies are
        // listed in.
        Assert.Equal([((ushort)1, (ushort)1), ((ushort)2, (ushort)2)], encontrados.Order());
    }

    [Fact]
    public void Reemplazar_ApuntaLosFlujosDelDatasetAlNuevoYConservaSuUnidad()
    {
        DatasetsUsuario dsu = new();
        Assert.True(CFuentes.IniciarCache(ref dsu));
        // Both caches are started before Crear1 makes the three datasets.
        Assert.True(CFuentes.Factores.IniciarCache());
        Assert.True(CFuentes.Datasets.Crear1(TipoSeccion.MateriaPrima, TipoFuente.HuellaCarbono, "Acero", out var acero));
        Assert.True(CFuentes.Datasets.Crear1(TipoSeccion.MateriaPrima, TipoFuente.HuellaCarbono, "Acero reciclado", out var reciclado));
        Assert.True(CFuentes.Datasets.Crear1(TipoSeccion.MateriaPrima, TipoFuente.HuellaCarbono, "Vidrio", out var vidrio));
        NuevoEntorno(1);
        Assert.True(CEntornos.Activar([1]));
        var a = Elemento(1, 1, "Perfil");
        // Element 1 has an acero flow of 2 KG and a vidrio flow of 3 KG; element 2 has an acero
        // flow of 5 T.
        a.FlujoDatasetFK = [
            new FlujoDataset { Id = 1, Nombre = "a", Tipo = TipoSeccion.MateriaPrima, IdDataset = acero.Id, Cantidad = 2, IduCantidad = KG },
            new FlujoDataset { Id = 2, Nombre = "b", Tipo = TipoSeccion.MateriaPrima, IdDataset = vidrio.Id, Cantidad = 3, IduCantidad = KG }];
        var b = Elemento(1, 2, "Chapa");
        b.FlujoDatasetFK = [new FlujoDataset { Id = 1, Nombre = "c", Tipo = TipoSeccion.MateriaPrima, IdDataset = acero.Id, Cantidad = 5, IduCantidad = T }];
        Assert.True(CACV.GuardarElemento(a));
        Assert.True(CACV.GuardarElemento(b));

        // As VReemplazar builds its changes for a dataset: each flow of the searched one, unit kept.
        List<ISeccionElemento> cambios = [.. Cargar(1).Elementos.SelectMany(x => x.FlujoDatasetFK).Where(x => x.IdDataset == acero.Id)
            .Select(x => new FlujoDataset { Id = x.Id, IdElemento = x.IdElemento, IdEntorno = x.IdEntorno, IduCantidad = GCUnidades.UNIDADNULA, IdDataset = reciclado.Id })];
        // Two changes, one per acero flow across both elements; the vidrio flow gets none.
        Assert.Equal(2, cambios.Count);
        Assert.True(CACV.Reemplazar(cambios));

        var flujos = Cargar(1).Elementos.SelectMany(x => x.FlujoDatasetFK).OrderBy(x => x.IdElemento).ThenBy(x => x.Id)
            .Select(x => (x.IdDataset, x.Cantidad, x.IduCantidad));
        // Both acero flows now point at reciclado with their own quantity and unit, 2 KG and 5 T,
        // while the vidrio flow is unchanged.
        Assert.Equal([(reciclado.Id, 2d, KG), (vidrio.Id, 3d, KG), (reciclado.Id, 5d, T)], flujos);
    }

    [Fact]
    public void ActualizarEcoinvent_LaCopiaLlevaLosProcesosNuevosYElOriginalSigueIgual()
    {
        // Each id holds a version value in its upper 32 bits and a process number in the lower
        // ones.
        ulong v38 = (0x30800UL << 32) + 5, v310 = (0x30A00UL << 32) + 9;
        // Both ids are stored first, so flows can refer to either one.
        Sql($"INSERT INTO ECOINVENT_ID (id) VALUES ({v38}), ({v310})");
        NuevoEntorno(1);
        Assert.True(CEntornos.Activar([1]));
        var el = Elemento(1, 1, "Caldera");
        el.FlujoEcoinventFK = [new FlujoEcoinvent { Id = 1, Nombre = "gas", IdEcoinvent = v38, Cantidad = 1000, IduCantidad = KG }];
        Assert.True(CACV.GuardarElemento(el));

        // As VVersiones: a copy under a new study (made as CEntornos.Nuevo leaves it), opened,
        // its flows pointed at the new version's processes by the correspondence, then activated.
        NuevoEntorno(2);
        // Study 2 already exists, and study 1 is copied over it under the new name.
        Assert.True(CEntornos.CrearCopia(1, 2, "Estudio v3.10"));
        Assert.True(GCSesion.Entornos.Abrir(2, false, false));
        var dsa = GCSesion.Entornos.Get(2);
        var f = dsa.Elementos.Single().FlujoEcoinventFK.Single();
        f.IdEcoinvent = v310;
        // The quantity goes from 1000 to 1000 × 0.001 = 1, the value checked on the copy.
        f.Cantidad *= 0.001;
        Assert.True(CEntornos.ActualizarEcoinvent(dsa));
        // Released before activating, so the study is not left open.
        GCSesion.Entornos.Liberar(2, false);
        Assert.True(CEntornos.Activar([2]));

        List<Entorno> estudios = [];
        Assert.True(Sesion.Entornos.CEntornos.LeerLista(estudios));
        Assert.Equal("Estudio v3.10", estudios.Single(x => x.Id == 2).Nombre);
        var nuevo = Cargar(2).Elementos.Single().FlujoEcoinventFK.Single();
        Assert.Equal((v310, 1d), (nuevo.IdEcoinvent, nuevo.Cantidad));
        // The original still points at v38: the change went only to the copy.
        Assert.Equal(v38, Cargar(1).Elementos.Single().FlujoEcoinventFK.Single().IdEcoinvent);
    }

    [Fact]
    public void ConfiguracionBD_GuardaElServidorSinTocarElDominioYVuelvePorDefecto()
    {
        // The domain name is saved on its own; the server save that follows keeps it.
        CSesion.GuardarConfiguraciónBD("EMPRESA");
        Assert.True(CSesion.GuardarConfiguraciónExt(new Configuracion { ExtServidor = "bd.example", ExtPuerto = 3307, ExtUsuario = "ana", ExtContraseña = "x" }));
        Assert.True(CSesion.LeerConfiguración(out var conf));
        Assert.Equal(("bd.example", (ushort?)3307, "ana", "x", "EMPRESA"), (conf.ExtServidor, conf.ExtPuerto, conf.ExtUsuario, conf.ExtContraseña, conf.BaseDatos));

        // "By default" saves a configuration with no server.
        Assert.True(CSesion.GuardarConfiguraciónExt(new Configuracion()));
        // After an empty Configuracion the server reads null, while the domain is still "EMPRESA".
        Assert.True(CSesion.LeerConfiguración(out conf));
        Assert.Equal((null, "EMPRESA"), (conf.ExtServidor, conf.BaseDatos));
    }
}
