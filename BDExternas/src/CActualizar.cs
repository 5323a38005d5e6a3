/*
 * Runs an update in two stages, a download and then an install. Each stage is created under the
 * lock only if Cerrar has not run yet. Cerrar stops the download, then either refuses while an
 * install object exists or, when forced, cancels that install.
 */
namespace BDExternas;
public class CActualizar(uint version, IProgress<int> estado)
{
	uint version = version;
	IProgress<int> estado = estado;

	CDescargas descarga;
	CInstalar instalar;
	bool cerrar;
	public async Task<string> Iniciar()
	{
		lock (this)
		{
			if (!cerrar)
				descarga = new(version, estado);
		}
		if (descarga is not null)
			await descarga?.Iniciar();
		lock (this)
		{
			if (!cerrar)
				instalar = new(version, estado);
		}
		return instalar is not null ? await instalar?.Iniciar()! : "";
	}
	public static bool PuedeContinuar(uint version)
	{
		return File.Exists($".\\dbdata\\bde{version:x6}_new.7z.parcial")
			|| File.Exists($".\\dbdata\\bde{version:x6}_new.7z.hash")
			|| File.Exists($".\\dbdata\\bde{version:x6}_new.7z");
	}
	public bool Cerrar(bool forzar)
	{
		lock (this)
		{
			cerrar = true;
			descarga?.Parar();
			descarga = null;
			// Without forzar, an install that has started keeps running, and false tells the
			// caller the update was not closed.
			if (instalar != null && !forzar)
				return false;
			if (forzar)
				instalar?.Cancelar();
		}
		return true;
	}
}
