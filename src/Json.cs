using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

/// <summary>
/// Reads a JSON object into a dictionary. An array of objects becomes Dictionary&lt;string, object&gt;[],
/// an object a Dictionary&lt;string, object&gt;, a number a long or double. Text that is not a JSON
/// object gives null.
/// </summary>
public static class Json
{
	public static Dictionary<string, T> Read<T>(string json)
	{
		try
		{
			using (JsonDocument doc = JsonDocument.Parse(json))
			{
				if (doc.RootElement.ValueKind != JsonValueKind.Object)
					return null;
				return doc.RootElement.EnumerateObject().ToDictionary(p => p.Name, p => (T)_Value(p.Value));
			}
		}
		catch (JsonException)
		{
			return null;
		}
	}

	private static object _Value(JsonElement e)
	{
		switch (e.ValueKind)
		{
		case JsonValueKind.Object:
			return e.EnumerateObject().ToDictionary(p => p.Name, p => _Value(p.Value));
		case JsonValueKind.Array:
			if (e.EnumerateArray().All(v => v.ValueKind == JsonValueKind.Object))
				return e.EnumerateArray().Select(v => (Dictionary<string, object>)_Value(v)).ToArray();
			return e.EnumerateArray().Select(_Value).ToArray();
		case JsonValueKind.String:
			return e.GetString();
		case JsonValueKind.Number:
			long l;
			return e.TryGetInt64(out l) ? (object)l : e.GetDouble();
		case JsonValueKind.True:
		case JsonValueKind.False:
			return e.GetBoolean();
		default:
			return null;
		}
	}
}
