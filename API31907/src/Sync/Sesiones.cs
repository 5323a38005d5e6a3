/*
 * Tracks which users are connected, grouped by domain, in a static registry shared by every
 * instance. Each domain keeps its own map from connection id to user record, guarded by a one-slot
 * semaphore, while the outer domain map is guarded by locking it. Adding and checking create a
 * domain on first use. Removal and the status dump copy the domain list under the lock, then take
 * each domain's semaphore in turn. The dataset-change accessors take no semaphore themselves,
 * leaving exclusion to the GetLockConexionesAsync/SoltarLockConexiones pair.
 */
using static DataSetsBase.DatasetsUsuario;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace API_3_19_0_7.Sync;

public class Sesiones : ISesiones
{
    /// <summary>
    /// Per-domain state. The semaphore is not reentrant, so code holding it through
    /// GetLockConexionesAsync must not call AñadirAsync, EstaConectadoAsync or QuitarAsync for that
    /// domain, or it waits forever.
    /// </summary>
    class Dominio
    {
        public SemaphoreSlim semaforo = new SemaphoreSlim(1, 1);
        public Dictionary<string, UsuarioConectado> conexiones = new Dictionary<string, UsuarioConectado>();
    }
    private static readonly Dictionary<string, Dominio> dominios = new Dictionary<string, Dominio>();
    #region tools
    public async Task<bool> AñadirAsync(string connId, string dominio, string sId)
    {
        var dom = GetDominio(dominio, true);
        await dom.semaforo.WaitAsync();

        // Ids must fit in a ushort: "42" is accepted, while "70000" or "-1" return false. Every
        // early exit releases the semaphore itself.
        if (!ushort.TryParse(sId, out var id))
        {
            dom.semaforo.Release();
            return false;
        }

        // Only one connection per user id is allowed in a domain, so a second connection for the
        // same user is refused.
        if (dominio == "" || sId == "" || dom.conexiones.Any(x => x.Value.Dominio==dominio && x.Value.IdUsuario == id))
        {
            dom.semaforo.Release();
            return false;
        }

        try
        {
            // Add throws on a duplicate connection id, and finally still releases the semaphore.
            dom.conexiones.Add(connId, new UsuarioConectado { Dominio = dominio, IdUsuario = id });
        }
        finally
        {
            dom.semaforo.Release();
        }
        return true;
    }
    public async Task QuitarAsync(string connId)
    {
        List<Dominio> doms = new List<Dominio>();
        lock (dominios)
        {
            foreach (var dd in dominios) { doms.Add(dd.Value); };
        }
        foreach (var dom in doms)
        {
            await dom.semaforo.WaitAsync();
            if (dom.conexiones.Remove(connId))
            {
                dom.semaforo.Release();
                // The search stops at the first domain that held the connection id.
                break;
            }
            dom.semaforo.Release();
        }
    }
    public async Task<bool> EstaConectadoAsync(string dominio, ushort id)
    {
        var dom = GetDominio(dominio, true);
        await dom.semaforo.WaitAsync();
        bool ret = dom.conexiones.Any(x => x.Value.Dominio == dominio && x.Value.IdUsuario == id);
        dom.semaforo.Release();
        return ret;
    }
    private static Dominio GetDominio(string dominio, bool init = false)
    {
        lock (dominios)
        {
            if (init)
            {
                if (!dominios.TryGetValue(dominio, out Dominio dom))
                {
                    dom = new Dominio();
                    dominios.Add(dominio, dom);
                }
                return dom;
            }
            // Without init, an unknown domain makes the indexer throw KeyNotFoundException.
            return dominios[dominio];
        }
    }
    public async Task GetLockConexionesAsync(string dominio)
    {
        var dom = GetDominio(dominio);
        await dom.semaforo.WaitAsync();
    }
    public void SoltarLockConexiones(string dominio)
    {
        var dom = GetDominio(dominio);
        dom.semaforo.Release();
    }
    public CRefrescoOnline? GetCambiosDatasets(string dominio, ushort id)
    {
        var dom = GetDominio(dominio);
        return dom.conexiones.Values.FirstOrDefault(x => x.IdUsuario == id)?.CambiosDatasets;
    }
    public IEnumerable<UsuarioConectado> GetUsuariosConectados(string dominio)
    {
        var dom = GetDominio(dominio);
        // This is a deferred query: it reads the dictionary when enumerated, not when returned.
        return dom.conexiones.Select(x => x.Value);
    }
    public void ResetCambiosDatasets(string dominio, ushort id)
    {
        var dom = GetDominio(dominio);
        var userData = dom.conexiones.Values.FirstOrDefault(x => x.IdUsuario == id);
        if (userData != null)
        {
            userData.CambiosDatasets = new();
        }
    }
    public static async Task<List<string>> CheckEstado()
    {
        List<string> ret = new List<string>();
        List<Dominio> doms = new List<Dominio>();
        lock (dominios)
        {
            foreach (var dd in dominios) { doms.Add(dd.Value); };
        }
        foreach(var dom in doms)
        {
            await dom.semaforo.WaitAsync();
            foreach (var uCon in dom.conexiones)
                ret.Add($"{uCon.Value.Dominio} : {uCon.Value.IdUsuario}");
            dom.semaforo.Release();
        }
        return ret;
    }
    #endregion tools
}
/// <summary>
/// Per-connection user record. ResetCambiosDatasets replaces CambiosDatasets with a fresh instance.
/// </summary>
public class UsuarioConectado
{
    public ushort IdUsuario { get; set; }
    public string Dominio { get; set; }
    public CRefrescoOnline CambiosDatasets { get; set; } = new CRefrescoOnline();
    public SortedSet<ushort> ACVs { get; set; } = new SortedSet<ushort>();
}
