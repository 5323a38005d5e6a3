namespace BasesDatos;

internal partial class CBaseDatos
{
	/// <summary>
	/// Client side of the online mode: each call names the server function ("&lt;Class&gt;&lt;Method&gt;")
	/// and gets its answer. This build has no server connection yet, so Iniciar refuses every
	/// server domain and the calls fail with an error that names the function.
	/// </summary>
	internal class COnline(CBaseDatos bd)
	{
		private readonly CBaseDatos bd = bd;

		/// <summary>
		/// Connects to the database of dominio on the server (externo: the one set in the local
		/// configuration).
		/// </summary>
		public bool Iniciar(string dominio, bool externo) => false;

		public bool Get<T>(string funcion, out T resultado, CancellationTokenSource? ts = null)
		{
			resultado = default!;
			throw SinServidor("Get", typeof(T).Name, funcion);
		}

		public bool Put(string funcion, params object[] entrada)
		{
			throw SinServidor("Put", "", funcion);
		}

		public bool Post<T>(string funcion, out T resultado, params object[] entrada)
		{
			resultado = default!;
			throw SinServidor("Post", typeof(T).Name, funcion);
		}

		private static Exception SinServidor(string verbo, string tipo, string funcion)
			=> new InvalidOperationException($"No server connection\n\nCBaseDatos.Online.cs/{verbo}/{tipo}/{funcion}");
	}
}
