// Stand-in for the JsonFx JSON reader: parses with System.Text.Json and returns JsonFx's shapes (Dictionary<string, object>[] for an array of objects).
using System.Collections.Generic;
using System.Text.Json;

namespace JsonFx.Json
{
	public static class JsonReader
	{
		static readonly JsonDocumentOptions options = new JsonDocumentOptions { AllowTrailingCommas = true, CommentHandling = JsonCommentHandling.Skip };

		public static object Deserialize(string value)
		{
			if (string.IsNullOrWhiteSpace(value)) return null;
			using (JsonDocument doc = JsonDocument.Parse(value.TrimStart('\uFEFF'), options)) return Convert(doc.RootElement);
		}

		static object Convert(JsonElement e)
		{
			switch (e.ValueKind) {
			case JsonValueKind.Object:
				var d = new Dictionary<string, object>();
				foreach (JsonProperty p in e.EnumerateObject()) d[p.Name] = Convert(p.Value);
				return d;
			case JsonValueKind.Array:
				var items = new List<object>();
				bool allObjects = true;
				foreach (JsonElement i in e.EnumerateArray()) { items.Add(Convert(i)); allObjects &= i.ValueKind == JsonValueKind.Object; }
				if (!allObjects) return items.ToArray();
				var rows = new Dictionary<string, object>[items.Count];
				for (int n = 0; n < rows.Length; n++) rows[n] = (Dictionary<string, object>)items[n];
				return rows;
			case JsonValueKind.String: return e.GetString();
			case JsonValueKind.Number:
				int i32; long i64;
				if (e.TryGetInt32(out i32)) return i32;
				if (e.TryGetInt64(out i64)) return i64;
				return e.GetDouble();
			case JsonValueKind.True: return true;
			case JsonValueKind.False: return false;
			default: return null;
			}
		}
	}
}
