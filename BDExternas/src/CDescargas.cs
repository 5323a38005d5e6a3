/*
 * Downloads a package for a version in stages, each marked by a file suffix. Bytes are written to
 * .parcial, a complete file is renamed to .hash, and it becomes the plain .7z only after its
 * CRC-64 matches the version's entry in HASH_ECO. Iniciar repeats DescargarAsync and CheckHash,
 * waiting a minute after a failed download, until the check passes or Parar cancels. Progress is
 * reported as a percentage, or as -1 and -2 for the download and hash stages. Parar polls until
 * Iniciar sets cerrable.
 */
namespace BDExternas;
using System.IO.Hashing;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;

public class CDescargas
{
	readonly IProgress<int> estado;
	CancellationTokenSource parar;
	bool cerrable;
	readonly uint version;
	/// <summary>
	/// Holds the expected CRC-64 for each version as uppercase hex. A version with no entry here
	/// passes the check whatever its hash is.
	/// </summary>
	static readonly (uint, string)[] HASH_ECO =
		[
			(198656, "74C828B1775F1422"),
			(198913, "8FC9460C17434835"),
			(199168, "CE3D70B817C5A1B4"),
			(199424, "FEA21505C3066AFF"),
			(199680, "78E15A9F9A671900"),
		];
	/// <summary>
	/// Holds the revision suffix added to the package name in the download address. A version with
	/// no entry throws inside the try blocks, so DisponibleAsync returns false and a download
	/// attempt fails.
	/// </summary>
	static readonly Dictionary<uint, string> REVISIONES = new()
	{
		[198656] = "r7",
		[198913] = "r7",
		[199168] = "r7",
		[199424] = "r7",
		[199680] = "r7",
	};
	internal CDescargas(uint version, IProgress<int> estado)
	{
		this.estado = estado;
		this.version = version;
	}
	/// <summary>
	/// Checks availability by requesting the package and reading one byte of the body. A non-200
	/// status, a timeout or any exception returns false.
	/// </summary>
	public static async Task<bool> DisponibleAsync(uint version)
	{
		try
		{
			using HttpClientHandler handler = new()
			{
				DefaultProxyCredentials = CredentialCache.DefaultNetworkCredentials,

			};
			using HttpClient hcli = new(handler)
			{
				Timeout = TimeSpan.FromMilliseconds(7000),
			};
			using HttpResponseMessage response = await hcli.GetAsync(
				$"https://downloads.example/licencias/bdexternas{version:x6}{REVISIONES[version]}.7z",
				HttpCompletionOption.ResponseHeadersRead);
			if (response.StatusCode != HttpStatusCode.OK)
				throw new Exception();
			using var binReader = new BinaryReader(response.Content.ReadAsStream());
			_ = binReader.ReadBytes(1);
		}
		catch
		{
			return false;
		}
		return true;
	}
	internal async Task Iniciar()
	{
		parar = new();
		while (true)
		{
			// After a failed download it waits 60 seconds. Cancelling during the wait ends the
			// delay early and then breaks out of the loop below.
			if (!await Task.Run(DescargarAsync))
			{
				try
				{ await Task.Delay(60000, parar.Token); }
				catch (TaskCanceledException)
				{ }
				if (!parar.IsCancellationRequested)
					continue;
			}
			if (parar.IsCancellationRequested)
				break;
			estado.Report(-1);
			// A failed check deletes the .hash file, so the next pass starts the download again
			// from byte 0.
			if (await Task.Run(CheckHash))
				break;
		}
		cerrable = true;
	}
	/// <summary>
	/// As async void it hands control back at the first await, and then polls every 500 ms until
	/// Iniciar ends.
	/// </summary>
	internal async void Parar()
	{
		parar?.Cancel();
		while (!cerrable)
			await Task.Delay(500);
	}
	private async Task<bool> DescargarAsync()
	{
		// inicio is both the resume offset and the running byte count. tam stays -1 until the
		// total size is known.
		long inicio = 0;
		long tam = -1;
		if (File.Exists($".\\dbdata\\bde{version:x6}_new.7z.parcial"))
		{
			try
			{
				FileInfo fInfo = new($".\\dbdata\\bde{version:x6}_new.7z.parcial");
				inicio = fInfo.Length;
			}
			catch
			{
				return false;
			}
		}
		// An existing .hash or .7z means the bytes are complete. A .7z is renamed back to .hash so
		// that it is verified again.
		if (File.Exists($".\\dbdata\\bde{version:x6}_new.7z.hash"))
			return true;
		if (File.Exists($".\\dbdata\\bde{version:x6}_new.7z"))
		{
			try
			{ File.Move($".\\dbdata\\bde{version:x6}_new.7z", $".\\dbdata\\bde{version:x6}_new.7z.hash", true); }
			catch
			{ return false; }
			return true;
		}
		estado.Report(-1);
		bool fin = false;
		while (!parar.IsCancellationRequested && !fin)
		{
			try
			{
				using HttpClientHandler handler = new()
				{
					DefaultProxyCredentials = CredentialCache.DefaultNetworkCredentials,

				};
				using HttpClient hcli = new(handler)
				{
					Timeout = TimeSpan.FromMilliseconds(7000),
				};
				// Resumes from the length of the partial file using an open-ended Range header.
				if (inicio > 0)
					hcli.DefaultRequestHeaders.Range = new(inicio, null);
				using HttpResponseMessage response = await hcli.GetAsync(
					$"https://downloads.example/licencias/bdexternas{version:x6}{REVISIONES[version]}.7z",
					HttpCompletionOption.ResponseHeadersRead);
				// Any other status is accepted on a first request; on a resume only 200 or 206 is
				// accepted, and 416 means the partial file already holds the whole package.
				if (inicio > 0 && response.StatusCode == HttpStatusCode.RequestedRangeNotSatisfiable)
				{
					tam = inicio;
					break;
				}
				if (response.StatusCode != HttpStatusCode.OK && inicio > 0 && response.StatusCode != HttpStatusCode.PartialContent)
					throw new Exception(response.ReasonPhrase);
				using FileStream fileStream = new($".\\dbdata\\bde{version:x6}_new.7z.parcial", FileMode.Append, FileAccess.Write);
				// The total is the remaining length plus the bytes already held. For example, 4000
				// held and 6000 remaining give a tam of 10000, so progress starts at 40.
				tam = response.Content.Headers.ContentLength.Value + inicio;
				estado.Report((int)(inicio * 100 / tam));
				using var binReader = new BinaryReader(response.Content.ReadAsStream());
				byte[] buffer = new byte[16384];
				while (!parar.IsCancellationRequested)
				{
					int bytesRead = binReader.Read(buffer, 0, 16384);
					if (bytesRead != 0)
					{
						fileStream.Write(buffer, 0, bytesRead);
						// Flushing after each block keeps the length of the partial file equal to
						// the bytes received, and the next resume uses that length as its offset.
						fileStream.Flush();
						inicio += bytesRead;
						estado.Report((int)(inicio * 100 / tam));
					}
					if (bytesRead == 0)
					{
						fin = true;
						break;
					}
				}
			}
			catch (InvalidOperationException iOE)
			{
				if (iOE.Message.Contains("(416) Requested Range Not Satisfiable"))
					break;
				return false;
			}
			catch
			{
				return false;
			}
		}
		// The file moves to .hash only when the byte count equals the expected size. Otherwise
		// true is still returned, and the missing .hash makes CheckHash fail, which leads to
		// another pass.
		if (!parar.IsCancellationRequested)
			if (inicio == tam)
			{
				try
				{
					File.Move($".\\dbdata\\bde{version:x6}_new.7z.parcial", $".\\dbdata\\bde{version:x6}_new.7z.hash", true);
				}
				catch
				{
					return false;
				}
			}
		return true;
	}
	private async Task<bool> CheckHash()
	{
		estado.Report(-2);
		try
		{
			using (FileStream fs = new($".\\dbdata\\bde{version:x6}_new.7z.hash", FileMode.Open, FileAccess.Read, FileShare.Read, 1048576, FileOptions.SequentialScan))
			{
				Crc64 crc = new();
				byte[] buffer = new byte[1 * 1024 * 1024];
				int bytesRead;
				while ((bytesRead = await fs.ReadAsync(buffer.AsMemory(), parar.Token)) > 0)
				{
					crc.Append(buffer.AsSpan(0, bytesRead));
				}
				string hash = Convert.ToHexString(crc.GetCurrentHash());
				foreach (var (udv, udh) in HASH_ECO)
				{
					if (udv == version)
					{
						if (udh == hash)
							break;
						else
							throw new Exception("Hash incorrecto");
					}
				}
			}
			// Only a verified file gets the plain .7z name that CInstalar extracts and
			// PuedeContinuar looks for.
			File.Move($".\\dbdata\\bde{version:x6}_new.7z.hash", $".\\dbdata\\bde{version:x6}_new.7z", true);
		}
		catch (TaskCanceledException)
		{
			return false;
		}
		catch
		{
			try
			{ File.Delete($".\\dbdata\\bde{version:x6}_new.7z.hash"); }
			catch
			{ }
			return false;
		}
		return true;
	}
}
