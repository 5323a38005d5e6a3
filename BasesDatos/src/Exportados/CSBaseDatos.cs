using BasesDatos.Exportados;

namespace Globales;

/// <summary>
/// Holds the database services of the run. PasarelaBD reaches them through GCBaseDatos between
/// Crear and Cerrar.
/// </summary>
public static class CSBaseDatos
{
	internal static CExportados GCBaseDatos { get; private set; }

	/// <summary>
	/// Builds the services over one database and starts it; false when the start fails.
	/// </summary>
	public static bool Crear()
	{
		GCBaseDatos = new CExportados();
		return GCBaseDatos.Iniciar();
	}

	public static void Cerrar()
	{
		GCBaseDatos?.Dispose();
		GCBaseDatos = null;
	}
}
