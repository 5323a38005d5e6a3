using System.Text.Json;
using System.Text.Json.Serialization;

namespace DataSetsBase;

/// <summary>
/// Clase que se usa en las propiedades de los Model a la hora de serializar "Diccionarios observables" en JSON.
/// </summary>
internal class JSONDict<T> : JsonConverter<Dictionary<uint, Object>> where T : class
{
	override public void Write(Utf8JsonWriter writer, Dictionary<uint, Object> value, JsonSerializerOptions options)
	{
		JsonSerializer.Serialize(writer, value, options);
	}

	/// <summary>
	/// Reads an object whose property names are decimal uint keys; a name that is not a valid uint
	/// makes uint.Parse throw, and a repeated key makes Add throw.
	/// </summary>
	override public Dictionary<uint, Object> Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
	{
		// Values are read with the default converter for T, so custom converters registered in the
		// passed options are not applied to T itself.
		var jsonConverter = (JsonConverter<T>)JsonSerializerOptions.Default.GetConverter(typeof(T));

		Dictionary<uint, Object> dic = new Dictionary<uint, Object>();
		while (reader.Read())
		{
			if (reader.TokenType == JsonTokenType.EndObject)
			{
				break;
			}

			uint key = uint.Parse(reader.GetString()!);
			// Moves from the property name to its value token before the value converter reads it.
			reader.Read();
			dic.Add(key, jsonConverter.Read(ref reader, typeof(T), options)!);
		}

		return dic;
	}
}
