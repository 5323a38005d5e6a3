/*
 * Builds one CBaseDatos and passes it to every service object it exposes, so session, counters,
 * state, user, environment, external databases, datasets and sources all share the same database
 * access. Iniciar forwards to that shared object, and Dispose drops the service references before
 * disposing it.
 */
using BasesDatos.ACV;

namespace BasesDatos.Exportados;
internal class CExportados : IDisposable
{
	private readonly CBaseDatos bd;
	public BasesDatos.Sesion.CSesion Sesion;
	public BasesDatos.Sesion.CContadores Contadores;
	public BasesDatos.IniciarAire.CEstado Estado;
	public BasesDatos.Sesion.CUsuario Usuario;
	public BasesDatos.Entorno.CEntorno Entorno;
	public BasesDatos.Entorno.CBDExternas BDExternas;
	public BasesDatos.ACV.CDatasetAire DatasetAire;
	public BasesDatos.Fuentes.CFuentes Fuentes;

	internal CExportados()
	{
		bd = new CBaseDatos();
		Sesion = new Sesion.CSesion(bd);
		Contadores = new Sesion.CContadores(bd);
		Estado = new IniciarAire.CEstado(bd);
		Usuario = new Sesion.CUsuario(bd);
		Entorno = new BasesDatos.Entorno.CEntorno(bd);
		BDExternas = new BasesDatos.Entorno.CBDExternas(bd);
		DatasetAire = new ACV.CDatasetAire(bd);
		Fuentes = new BasesDatos.Fuentes.CFuentes(bd);
	}

	#region IDisposable
	private bool disposedValue;
	protected virtual void Dispose(bool disposing)
	{
		if (!disposedValue)
		{
			if (disposing)
			{
				// The references are cleared before the shared database is disposed below; the
				// service objects themselves are not disposed here.
				Sesion = null!;
				Contadores = null!;
				Estado = null!;
				Usuario = null!;
				Entorno = null!;
				BDExternas = null!;
				DatasetAire = null!;
				Fuentes = null!;

				bd?.Dispose();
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

	internal bool Iniciar()
	{
		return bd.Iniciar();
	}
}
