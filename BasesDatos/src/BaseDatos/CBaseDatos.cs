using System.Text.Json;
using BasesDatos.EF.Aire;

namespace BasesDatos;

/// <summary>
/// The one database of a run: the local SQLite file, the online server and the Ecoinvent files.
/// Every service shares it, and every access to it goes between WaitLock and ReleaseLock.
/// </summary>
internal partial class CBaseDatos : IDisposable
{
	/// <summary>
	/// Name of the domain that works on the local file and not on a server.
	/// </summary>
	internal const string DominioLocal = "LOCAL";

	private readonly SemaphoreSlim bloqueo = new(1, 1);
	private bool online = false;

	public string Dominio { get; private set; } = DominioLocal;
	public CSQLite Sqlite { get; } = new();
	public COnline Online { get; }
	public BasesDatos.EF.Ecoinvent.CEcoinvent Ecoinvent { get; } = new();

	internal CBaseDatos()
	{
		Online = new COnline(this);
	}

	public void WaitLock() => bloqueo.Wait();

	public void ReleaseLock() => bloqueo.Release();

	public bool EsOnline() => online;

	/// <summary>
	/// Creates userdata/aire.db when it is missing, with the single rows the session reads, and
	/// opens the Ecoinvent versions found in dbdata.
	/// </summary>
	public bool Iniciar()
	{
		try
		{
			Directory.CreateDirectory("userdata");
			using DBContext c = Sqlite.GetContext();
			if (c.Database.EnsureCreated())
			{
				c.Contadoress.Add(new DataSetsBase.Base.Contadores { Idx = 1, Datos = "", NumLicencia = "", Version = JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText("versionaire.json"))!["VersionBD"] });
				c.Configuraciones.Add(new DataSetsBase.Base.Configuracion { Idx = 1, BaseDatos = DominioLocal });
				c.Usuarios.Add(new DataSetsBase.Base.Usuario { Id = 1, Login = DominioLocal, Password = "" });
				c.SaveChanges();
			}
		}
		catch (Exception e)
		{
			CSQLite.ExMsj(e);
			return false;
		}
		return Ecoinvent.Iniciar();
	}

	/// <summary>
	/// LOCAL works on the local file; any other domain is a database on the server, reached
	/// through Online. The domain stays as it was when the server cannot be reached.
	/// </summary>
	public bool SetDominio(string dominio, bool externo)
	{
		if (dominio == DominioLocal)
		{
			online = false;
			Dominio = dominio;
			Ecoinvent.SetDominioLocal();
			return true;
		}
		if (!Online.Iniciar(dominio, externo))
		{
			return false;
		}
		online = true;
		Dominio = dominio;
		return Ecoinvent.SetDominio(this);
	}

	#region IDisposable
	private bool disposedValue;
	protected virtual void Dispose(bool disposing)
	{
		if (!disposedValue)
		{
			if (disposing)
			{
				Ecoinvent.Dispose();
				Sqlite.Dispose();
				bloqueo.Dispose();
			}
			disposedValue = true;
		}
	}
	public void Dispose()
	{
		Dispose(disposing: true);
		GC.SuppressFinalize(this);
	}
	#endregion
}
