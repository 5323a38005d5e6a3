using DataSetsBase.Fuentes;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace DataSetsBase;

/// <summary>
/// Clase que almacena la información que posteriormente se pasará a JSON a la hora de exportar el fichero del estudio
/// </summary>
public class ModeloExportar
{
	/// <summary>
	/// Read-only, so the exported file always carries this version string and no caller can
	/// overwrite it.
	/// </summary>
	public string VERSION { get; } = "3.18.0.0";
	public bool Ecoinvent15804 { get; set; } = false;
	/// <summary>
	/// Typed as object so any dataset shape can be serialized as its runtime type.
	/// </summary>
	public object? Datasets { get; set; } = null;
	public List<Object> ACVs { get; set; } = [];
}
