/*
 * Main is a process-wide instance that Iniciar must build before anything else uses it. Iniciar
 * pairs one session store with one AireOnline dispatcher. It then copies the external server
 * settings from the local SQLite configuration into the static connection properties of
 * DBContextCifradoOnline. Get, Put and Post each open a fresh database context and lend it to the
 * dispatcher. Each runs the call on a pool thread and waits for it up to a fixed timeout. Any
 * failure is rethrown as a plain Exception whose message ends with a location line naming the
 * operation and function.
 */
using API_3_19_0_7.BasesDatos.EF.Aire;
using API_3_19_0_7.Controladores;
using API_3_19_0_7.Controladores.Sesion;
using System;
using System.Linq;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

namespace ServidorExterno;
internal class DtoSalida<T>
{
    public T Datos { get; set; }
}
public class Main
{
    public static Main Instance { get; set; }
    /// <summary>
    /// Timeout in milliseconds for each dispatched call: 180000 ms is three minutes.
    /// </summary>
    private const int httpTimeout = 180000;
    /// <summary>
    /// The Web defaults keep case-insensitive property matching, while the null naming policy keeps
    /// property names as declared instead of camel-casing them.
    /// </summary>
    private static readonly JsonSerializerOptions jOpt = new(JsonSerializerDefaults.Web)
    {
        PropertyNamingPolicy = null
    };
    private ServidorExterno.Controladores.AireOnline aire;
    private API_3_19_0_7.Sync.Sesiones sesion;

    /// <summary>
    /// Iniciar el programa
    /// </summary>
    public static bool Iniciar(string dominio)
    {
        // The session store is created first because the dispatcher takes it in its constructor on
        // the next line.
        Instance = new()
        {
            sesion = new()
        };
        Instance.aire = new(Instance.sesion);
        return GetConfiguracion(dominio);
    }
    public static void AsignarUsuario()
    {
        // Registers connection "1" in domain "1" with session "1", the same literal ids the
        // dispatcher passes to its controllers, and blocks until it finishes.
        Instance.sesion.AñadirAsync("1", "1", "1").Wait();
    }
    /// <summary>
    /// Obtener la configuración
    /// </summary>
    private static bool GetConfiguracion(string dominio)
    {
        try
        {
            using BaseDatosLocal.DbContextSQLite db = new();
            // First throws on an empty configuration table, and .Value throws on a missing port;
            // either way the catch returns false. Properties assigned before the failing step keep
            // their new values.
            var conf = db.Configuraciones.First();
            DBContextCifradoOnline.Host = conf.ExtServidor;
            DBContextCifradoOnline.Puerto = conf.ExtPuerto.Value;
            DBContextCifradoOnline.Usuario = conf.ExtUsuario;
            DBContextCifradoOnline.Contraseña = conf.ExtContraseña;
            // The lower-cased domain is used as the MySQL database name.
            DBContextCifradoOnline.Bd = dominio.ToLower();
            return true;
        }
        catch { }
        return false;
    }

    /// <summary>
    /// Recibir datos black-box
    /// </summary>
    public T Get<T>(string funcion, string idioma)
    {
        try
        {
            using DBContextCifradoOnline db = new();
            // The dispatcher keeps this context only for this call, since it is disposed when the
            // using block ends after the wait.
            aire.SetContext(db);
            CancellationTokenSource cancellation = new();
            var tsk = Task.Run(() => aire.Get(funcion, idioma, 0), cancellation.Token);
            // When the wait times out, an AggregateException wrapping a TaskCanceledException is
            // thrown so the first catch reports a server timeout. A fault inside the task surfaces
            // from Wait as an AggregateException carrying the task's own exception.
            if (!tsk.Wait(httpTimeout)) { cancellation.Cancel(); throw new AggregateException(new TaskCanceledException()); }
            // The dispatcher result is serialized and read back as DtoSalida<T>, so its Datos is
            // rebuilt as T from its JSON shape. A JSON null gives "Null result".
            return (JsonSerializer.Deserialize<DtoSalida<T>>(JsonSerializer.Serialize(tsk.Result)) ?? throw new Exception("Null result")).Datos;
        }
        catch (AggregateException e) when (e.InnerException is TaskCanceledException)
        {
            throw new Exception($"Server timeout\n\nCBaseDatos.Online.cs/Get/{typeof(T).Name}/{funcion}");
        }
        catch (Exception e)
        {
            // Only the messages of the caught exception and of its direct inner exception are
            // carried over, followed by the location line.
            throw new Exception($"{e.Message}{(e.InnerException != null ? $"\n{e.InnerException.Message}" : "")}\n\nCBaseDatos.Online.cs/Get/{typeof(T).Name}/{funcion}");
        }
    }


    /// <summary>
    /// Guardar datos black-box
    /// </summary>
    public void Put(string funcion, string idioma, object[] entrada)
    {
        try
        {
            using DBContextCifradoOnline db = new();
            aire.SetContext(db);
            CancellationTokenSource cancellation = new();
            // The inputs are serialized with jOpt and reparsed as one JsonElement per input
            // object, so the controllers receive JSON rather than CLR objects. For example, new
            // object[] { 5, "a" } becomes two elements, 5 and "a".
            var dto = JsonSerializer.Deserialize<JsonElement[]>(JsonSerializer.Serialize(entrada, jOpt));
            var tsk = Task.Run(() => aire.Put(funcion, idioma, dto), cancellation.Token);
            // Put returns nothing; success only means the call finished within the timeout.
            if (!tsk.Wait(httpTimeout)) { cancellation.Cancel(); throw new AggregateException(new TaskCanceledException()); }
        }
        catch (AggregateException e) when (e.InnerException is TaskCanceledException)
        {
            // Put has no result type, so the type segment of the location is empty.
            throw new Exception($"Server timeout\n\nCBaseDatos.Online.cs/Put//{funcion}");
        }
        catch (Exception e)
        {
            throw new Exception($"{e.Message}{(e.InnerException != null ? $"\n{e.InnerException.Message}" : "")}\n\nCBaseDatos.Online.cs/Put//{funcion}");
        }
    }


    /// <summary>
    /// Postguardar datos black-box
    /// </summary>
    public T Post<T>(string funcion, string idioma, object[] entrada)
    {
        try
        {
            using DBContextCifradoOnline db = new();
            aire.SetContext(db);
            CancellationTokenSource cancellation = new();
            var dto = JsonSerializer.Deserialize<JsonElement[]>(JsonSerializer.Serialize(entrada, jOpt));
            var tsk = Task.Run(() => aire.Post(funcion, idioma, dto), cancellation.Token);
            if (!tsk.Wait(httpTimeout)) { cancellation.Cancel(); throw new AggregateException(new TaskCanceledException()); }
            return (JsonSerializer.Deserialize<DtoSalida<T>>(JsonSerializer.Serialize(tsk.Result)) ?? throw new Exception("Null result")).Datos;
        }
        catch (AggregateException e) when (e.InnerException is TaskCanceledException)
        {
            throw new Exception($"Server timeout\n\nCBaseDatos.Online.cs/Post/{typeof(T).Name}/{funcion}");
        }
        catch (Exception e)
        {
            throw new Exception($"{e.Message}{(e.InnerException != null ? $"\n{e.InnerException.Message}" : "")}\n\nCBaseDatos.Online.cs/Post/{typeof(T).Name}/{funcion}");
        }
    }
}
