/*
 * Installs a downloaded package. 7za extracts it into .\dbdata, the version's external database is
 * restarted, the Ecoinvent source is preloaded, one version also has its composition regenerated,
 * and then the package is deleted. A failure deletes the version's ecoinvent .db files and returns
 * a bracketed code with a translated message. Success or cancellation returns an empty string.
 * Cancelar cancels the token and polls until cerrable is set.
 */
namespace BDExternas;
using System.Diagnostics;

class CInstalar(uint version, IProgress<int> estado)
{
	const string pathBD = ".\\dbdata";
	readonly IProgress<int> estado = estado;
	readonly CancellationTokenSource cancelar = new();
	readonly uint version = version;
	bool cerrable;
	public async void Cancelar()
	{
		cancelar?.Cancel();
		while (!cerrable)
			await Task.Delay(500);
	}
	public async Task<string> Iniciar()
	{
		// -3 marks extraction and -4 marks regeneration, continuing the negative stage codes the
		// download uses.
		estado.Report(-3);
		if (!cancelar.IsCancellationRequested)
		{
			if (!await Descomprimir())
			{
				cerrable = true;
				return $"[1] {Traductor.ResC.Cadena("There was an error installing external databases")}";
			}
		}
		if (!cancelar.IsCancellationRequested && !PasarelaBD.CBDExternas.ReiniciarBD(version))
		{
			BorrarNueva();
			cerrable = true;
			return $"[2] {Traductor.ResC.Cadena("There was an error installing external databases")}";
		}
		if (cancelar.IsCancellationRequested)
			BorrarNueva();
		else
		{
			Globales.Fuentes.GCFuentes.Ecoinvent.Precargar();
			if (version == GEnums.VersionEcoinvent._30800)
			{
				estado.Report(-4);
				CRegenarComposicion rc = new();
				byte res = rc.Procesar(estado);
				if (res != 0)
				{
					PasarelaBD.CBDExternas.CerrarBD(GEnums.VersionEcoinvent._30800);
					BorrarNueva();
					return $"[3.{res}] {Traductor.ResC.Cadena("There was an error installing external databases")}";
				}
			}
			try
			{ File.Delete($"{pathBD}\\bde{version:x6}_new.7z"); }
			catch
			{ }
		}
		cerrable = true;
		return "";
	}
	private async Task<bool> Descomprimir()
	{
		// 255 counts as failure unless the process exits without cancellation.
		int exitCode = 255;
		using (Process p = new())
		{
			p.StartInfo.FileName = ".\\terceros\\7za.exe";
			// -aoa and -y overwrite existing files without prompting.
			p.StartInfo.Arguments = $"x -aoa -o\"{pathBD}\" -y -bd -bb0 \"{pathBD}\\bde{version:x6}_new.7z\"";
			p.StartInfo.UseShellExecute = false;
			p.StartInfo.CreateNoWindow = true;
			try
			{
				_ = p.Start();
				await p.WaitForExitAsync(cancelar.Token);
				if (!cancelar.IsCancellationRequested)
					exitCode = p.ExitCode;
			}
			catch (TaskCanceledException)
			{
				// Kill(true) ends the whole process tree, and WaitForExit lets it finish before
				// BorrarNueva runs.
				p.Kill(true);
				p.WaitForExit();
			}
			catch { }
		}
		if (exitCode != 0)
			BorrarNueva();
		// Cancellation counts as success, so Iniciar deletes the new files and returns an empty
		// string instead of error [1].
		return cancelar.IsCancellationRequested || exitCode is 0;
	}
	private void BorrarNueva()
	{
		try
		{ File.Delete($"{pathBD}\\ecoinvent{version:x6}.db"); }
		catch
		{ }
		try
		{ File.Delete($"{pathBD}\\ecoinventc{version:x6}.db"); }
		catch
		{ }
	}
}
