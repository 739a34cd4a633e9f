// Stand-in for JsonFx's JsonWriter: the library is not rebuilt; Serialize hands on to System.Text.Json.
namespace JsonFx.Json
{
	public static class JsonWriter
	{
		public static string Serialize(object value) { return System.Text.Json.JsonSerializer.Serialize(value); }
	}
}
