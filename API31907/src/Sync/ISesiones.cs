/*
 * Tracks connected sessions per domain: adding and removing connections, connection checks by user
 * id, a per-domain lock, and per-user dataset changes that are read and then reset.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DataSetsBase;
using static DataSetsBase.DatasetsUsuario;

namespace API_3_19_0_7.Sync;

public interface ISesiones
{
    Task<bool> AñadirAsync(string connId, string dominio, string sId);
    Task QuitarAsync(string connId);
    Task<bool> EstaConectadoAsync(string dominio, ushort id);
    /// <summary>
    /// Each await of this call should be paired with SoltarLockConexiones for the same domain.
    /// </summary>
    Task GetLockConexionesAsync(string dominio);
    void SoltarLockConexiones(string dominio);
    CRefrescoOnline? GetCambiosDatasets(string dominio, ushort id);
    IEnumerable<UsuarioConectado> GetUsuariosConectados(string dominio);
    void ResetCambiosDatasets(string dominio, ushort id);
}
