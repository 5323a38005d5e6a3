namespace BasesDatos;

internal partial class CBaseDatos
{
	/// <summary>
	/// Client side of the online mode: each call names the server function ("&lt;Class&gt;&lt;Method&gt;")
	/// and gets its answer from the server part (API31907), which works on the MySQL database named
	/// after the domain, on the server set in the local configuration.
	/// </summary>
	internal class COnline(CBaseDatos bd)
	{
		private readonly CBaseDatos bd = bd;

		private static string Idioma => Traductor.ResC.EnEspañol ? "es" : "en";

		/// <summary>
		/// Connects to the database of dominio on the server (externo: the one set in the local
		/// configuration).
		/// </summary>
		public bool Iniciar(string dominio, bool externo)
		{
			if (!ServidorExterno.Main.Iniciar(dominio)) return false;
			ServidorExterno.Main.AsignarUsuario();
			return true;
		}

		public bool Get<T>(string funcion, out T resultado, CancellationTokenSource? ts = null)
		{
			resultado = ServidorExterno.Main.Instance.Get<T>(funcion, Idioma);
			return true;
		}

		public bool Put(string funcion, params object[] entrada)
		{
			ServidorExterno.Main.Instance.Put(funcion, Idioma, entrada);
			return true;
		}

		public bool Post<T>(string funcion, out T resultado, params object[] entrada)
		{
			resultado = ServidorExterno.Main.Instance.Post<T>(funcion, Idioma, entrada);
			return true;
		}
	}
}
