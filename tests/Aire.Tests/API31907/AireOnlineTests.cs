/*
 * Drives the server's dispatcher, Main.Instance through Servidor, with the function names,
 * language code and argument arrays the client sends, against the domain database that
 * ServidorOnlineTest drops and rebuilds before each test. Each test chains Put, Post and Get calls
 * so that a later read checks what an earlier write left in MariaDB. The areas covered are
 * counters, creating, copying and locking studies, dataset compositions and the change notices
 * sent to other sessions, connections, login, language, and the rejection of unknown function
 * names. Answers are read as typed objects or, where only a few properties matter, as raw
 * JsonElement.
 */
using System.Text.Json;
using DataSetsBase;
using DataSetsBase.ACV;
using DataSetsBase.Fuentes;
using DataSetsBase.Fuentes_Comunes;
using GEnums;

namespace Aire.Tests.API31907Tests;

/// <summary>
/// The online jobs through the server's own entry, with the names and arguments the client sends.
/// </summary>
[Collection(nameof(ServidorOnline))]
public class AireOnlineTests : ServidorOnlineTest
{
    [MariaDbFact]
    public void Contadores_SeEscribenYSeLeen()
    {
        // The state check must answer true before any write, so the writes below run on a server
        // that Main.Iniciar and AsignarUsuario left ready.
        Assert.True(Servidor.Get<bool>("CEstadoComprobar", "es"));
        Servidor.Put("CContadoresActualizarDatos_Set", "es", ["datos"]);
        Servidor.Put("CContadoresSetNumeroLicencia", "es", ["AE-0001"]);

        // Read as JsonElement, so only the property names Datos and NumLicencia have to match;
        // both values written by the two separate Put calls come back in this one answer.
        JsonElement leido = Servidor.Get<JsonElement>("CContadoresLeerDatos", "es");

        Assert.Equal("datos", leido.GetProperty("Datos").GetString());
        Assert.Equal("AE-0001", leido.GetProperty("NumLicencia").GetString());
    }

    [MariaDbFact]
    public void Estudio_SeCreaGuardaActivaYLista()
    {
        // The database is new for each test, so the first study made gets id 1.
        ushort id = Servidor.Post<ushort>("CEntornoSQLNuevo", "es", [false]);
        Assert.Equal(1, id);
        // A new study stays out of the list until CEntornoActivar runs below.
        Assert.DoesNotContain(Servidor.Post<List<Entorno>>("CEntornoLeerLista", "es", [true]), x => x.Id == id);

        // Only the ACV part of the load answer is read, through DtoDatasetACVPrueba.
        Entorno etn = Servidor.Post<DtoDatasetACVPrueba>("CEntornoSQLCargar", "es", [id]).ACV.Entorno;
        Assert.Equal("Nuevo ciclo de vida 1", etn.Nombre);
        etn.Nombre = "Planta";
        // The tag goes as a new Etiqueta with no id, so the save creates it: the returned link
        // carries tag id 1, and the tag list then holds "acero".
        etn.EntornoACVEtiquetaFK = [new Entorno2Etiqueta { IdEntorno = id, EtiquetaNav = new Etiqueta { Nombre = "acero" } }];
        var etiquetas = Servidor.Post<List<Entorno2Etiqueta>>("CDatasetAireGuardarElementoEntorno", "es", [etn]);
        Servidor.Put("CEntornoActivar", "es", [new List<ushort> { id }]);

        // After activation exactly one study is listed, and it has the saved name.
        Entorno listado = Assert.Single(Servidor.Post<List<Entorno>>("CEntornoLeerLista", "es", [true]));
        Assert.Equal("Planta", listado.Nombre);
        Assert.Equal(1, Assert.Single(etiquetas).IdEtiqueta);
        Assert.Equal("acero", Assert.Single(Servidor.Get<List<Etiqueta>>("CEntornoLeerEtiquetas", "es")).Nombre);
    }

    [MariaDbFact]
    public void Estudio_SeCopiaSobreElNuevoSinDuplicarSuEquivalencia()
    {
        ushort origen = Servidor.Post<ushort>("CEntornoSQLNuevo", "es", [false]);
        ushort copia = Servidor.Post<ushort>("CEntornoSQLNuevo", "es", [false]);

        // The target study must already exist; the origin's content is written over it under the
        // name "Copia".
        Servidor.Put("CEntornoCrearCopia", "es", [origen, copia, "Copia"]);
        Servidor.Put("CEntornoActivar", "es", [new List<ushort> { copia }]);

        Entorno listado = Assert.Single(Servidor.Post<List<Entorno>>("CEntornoLeerLista", "es", [true]));
        // The listed study is the target, with its own id and version 0, not the origin.
        Assert.Equal((copia, "Copia", (byte)0), (listado.Id, listado.Nombre, listado.Version));
        // Exactly one unit equivalence after the copy, so the target's own equivalence and the
        // origin's are not both kept.
        Assert.Single(Servidor.Post<DtoDatasetACVPrueba>("CEntornoSQLCargar", "es", [copia]).ACV.Entorno.EquivalenciaUnidadFK);
    }

    [MariaDbFact]
    public void Estudio_SeBloqueaParaElUsuarioConectado()
    {
        ushort id = Servidor.Post<ushort>("CEntornoSQLNuevo", "es", [true]);

        // An empty string is the answer for a granted lock; unlocking follows so the study is not
        // left held.
        Assert.Equal("", Servidor.Post<string>("CEntornoBloquear", "es", [id, (byte)0]));
        Servidor.Put("CEntornoDesbloquear", "es", [id]);
    }

    [MariaDbFact]
    public void FactoresYFlujos_SeLeenTrasCrearUnDataset()
    {
        // The enum arguments go as bytes, as the client sends them.
        Dataset acero = Servidor.Post<Dataset>("CFuentesCrear1", "es", [(byte)TipoSeccion.MateriaPrima, (byte)TipoFuente.HuellaCarbono, "Acero"]);
        // The whole factor cache is sent back with CFuentesGuardarComposicion;
        // OnlineCambios.CompuestosYFactores names which datasets changed, here only acero.
        DatasetsUsuario factores = Servidor.Get<DatasetsUsuario>("CFactoresIniciarCache", "es");
        // Compound 7725 is the FlujoElementalId row the fixture seeds.
        factores.Flujos.Compuestos = [new DatasetCompuesto { IdDataset = acero.Id, Id = 1, IdCompuesto = 7725, Cantidad = 2, IduCantidad = 1 }];
        factores.OnlineCambios.CompuestosYFactores = [acero.Id];
        Servidor.Put("CFuentesGuardarComposicion", "es", [factores]);

        // The flows cache is read fresh from the server, so the check sees the stored composition,
        // not the object that was sent.
        DatasetsUsuario flujos = Servidor.Get<DatasetsUsuario>("CFlujosIniciarCache", "es");

        Assert.True(factores.GetMetodo(Metodos.IPCC2013).ContainsKey(acero.Id));
        DatasetCompuesto c = Assert.Single(flujos.Flujos.Compuestos);
        Assert.Equal((acero.Id, 7725u, 2.0), (c.IdDataset, c.IdCompuesto, c.Cantidad));
    }

    [MariaDbFact]
    public async Task Composicion_SeAvisaAOtroUsuarioConElIdDelDataset()
    {
        Dataset acero = Servidor.Post<Dataset>("CFuentesCrear1", "es", [(byte)TipoSeccion.MateriaPrima, (byte)TipoFuente.HuellaCarbono, "Acero"]);
        // A second user of the server's domain ("1", as the dispatcher names it) connects after the dataset is made.
        var sesiones = new API_3_19_0_7.Sync.Sesiones();
        // Connection "2" is not yet in use, so the add succeeds.
        Assert.True(await sesiones.AñadirAsync("2", "1", "2"));
        try
        {
            DatasetsUsuario factores = Servidor.Get<DatasetsUsuario>("CFactoresIniciarCache", "es");
            factores.Flujos.Compuestos = [new DatasetCompuesto { IdDataset = acero.Id, Id = 5, IdCompuesto = 7725, Cantidad = 2, IduCantidad = 1 }];
            factores.OnlineCambios.CompuestosYFactores = [acero.Id];
            Servidor.Put("CFuentesGuardarComposicion", "es", [factores]);

            // The other session's pending changes hold exactly the saved dataset's id; the !
            // asserts that a result exists.
            Assert.Equal([acero.Id], sesiones.GetCambiosDatasets("1", 2)!.CompuestosYFactores);
        }
        finally
        {
            // Removed even when an assert fails, so the extra connection does not stay registered
            // for later tests.
            await sesiones.QuitarAsync("2");
        }
    }

    [MariaDbFact]
    public async Task Sesion_UnaConexionRepetidaNoDejaElDominioBloqueado()
    {
        // Connection "1" of domain "1" is the one Main.AsignarUsuario registered for user 1.
        var sesiones = new API_3_19_0_7.Sync.Sesiones();
        // Reusing connection "1" throws ArgumentException; the lines below check that the failed
        // add left the domain usable.
        await Assert.ThrowsAsync<ArgumentException>(() => sesiones.AñadirAsync("1", "1", "2"));

        Task<bool> conectado = sesiones.EstaConectadoAsync("1", 1);
        // The 5 second delay bounds the wait: if the domain stayed blocked, Assert.Same fails
        // instead of hanging the run.
        Assert.Same(conectado, await Task.WhenAny(conectado, Task.Delay(5000)));
        Assert.True(await conectado);
    }

    [MariaDbFact]
    public void Usuario_ConClaveErroneaOYaConectadoNoRecibeId()
    {
        // A wrong password gets a null Id and a null Usuario; the right password for "ana",
        // already connected by the fixture, names the user but still gets a null Id.
        JsonElement mala = Servidor.Post<JsonElement>("CUsuarioConectar", "es", ["ana", "otra"]);
        JsonElement conectado = Servidor.Post<JsonElement>("CUsuarioConectar", "es", ["ana", "clave"]);

        Assert.Equal(JsonValueKind.Null, mala.GetProperty("Id").ValueKind);
        Assert.Equal(JsonValueKind.Null, mala.GetProperty("Usuario").ValueKind);
        Assert.Equal(JsonValueKind.Null, conectado.GetProperty("Id").ValueKind);
        Assert.Equal("ana", conectado.GetProperty("Usuario").GetString());
    }

    [MariaDbFact]
    public void Usuario_GuardaYLeeSuIdioma()
    {
        Servidor.Put("CUsuarioGuardarIdioma", "es", [(byte)2]);

        // Read back as a nullable byte, so the test would tell a stored value from none.
        Assert.Equal((byte)2, Servidor.Get<byte?>("CUsuarioLeerIdioma", "es"));
    }

    [MariaDbFact]
    public void FuncionDesconocida_SeRechaza()
    {
        // An unknown name throws a plain Exception whose message is in the requested language,
        // "es" for this Get and "en" for the Post.
        var get = Assert.Throws<Exception>(() => Servidor.Get<bool>("CEntornoNoExiste", "es"));
        var post = Assert.Throws<Exception>(() => Servidor.Post<bool>("CUsuarioNoExiste", "en", [1]));

        Assert.Contains("Función no válida: CEntornoNoExiste", get.Message);
        Assert.Contains("Invalid funcion: CUsuarioNoExiste", post.Message);
    }

    /// <summary>
    /// The shape of the server's SQLCargar answer, as the client reads it.
    /// </summary>
    public class DtoDatasetACVPrueba
    {
        public DatasetACV ACV { get; set; }
    }
}
