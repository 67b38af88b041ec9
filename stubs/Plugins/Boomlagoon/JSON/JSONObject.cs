// Stand-in (small working replacement) for the Boomlagoon JSON library's JSONObject, written from its callers.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace Boomlagoon.JSON
{
	// A JSON object: keys in the order they were added, each with one value (adding a key again replaces its value).
	public class JSONObject
	{
		private readonly List<string> keys = new List<string>();
		private readonly Dictionary<string, JSONValue> values = new Dictionary<string, JSONValue>();

		public JSONObject() { }

		// The object written in text, or null when the text is not a well formed JSON object.
		public static JSONObject Parse(string text)
		{
			JSONValue value = JSONParser.Parse(text);
			return value != null && value.Type == JSONValueType.Object ? value.Obj : null;
		}

		// Numbers, strings, booleans, objects and arrays come in through JSONValue's implicit conversions.
		public void Add(string key, JSONValue value)
		{
			if (value == null) value = new JSONValue((string)null);
			if (!values.ContainsKey(key)) keys.Add(key);
			values[key] = value;
		}

		// The value under the key, or null when the key is missing.
		public JSONValue GetValue(string key)
		{
			JSONValue value;
			return values.TryGetValue(key, out value) ? value : null;
		}

		// A string as it is; a number or boolean as its JSON text; null when missing or null.
		public string GetString(string key)
		{
			JSONValue value = GetValue(key);
			if (value == null || value.Type == JSONValueType.Null) return null;
			return value.Type == JSONValueType.String ? value.Str : value.ToString();
		}

		// A number, or a string holding one; 0 otherwise.
		public double GetNumber(string key)
		{
			JSONValue value = GetValue(key);
			if (value == null) return 0;
			if (value.Type == JSONValueType.Number) return value.Number;
			double number;
			if (value.Type == JSONValueType.String && double.TryParse(value.Str, NumberStyles.Float, CultureInfo.InvariantCulture, out number)) return number;
			return 0;
		}

		// A boolean; false otherwise.
		public bool GetBoolean(string key)
		{
			JSONValue value = GetValue(key);
			return value != null && value.Type == JSONValueType.Boolean && value.Boolean;
		}

		// An array; null otherwise.
		public JSONArray GetArray(string key)
		{
			JSONValue value = GetValue(key);
			return value != null && value.Type == JSONValueType.Array ? value.Array : null;
		}

		// Compact JSON text.
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			Write(sb);
			return sb.ToString();
		}

		internal void Write(StringBuilder sb)
		{
			sb.Append('{');
			for (int i = 0; i < keys.Count; i++)
			{
				if (i > 0) sb.Append(',');
				JSONValue.WriteString(sb, keys[i]);
				sb.Append(':');
				values[keys[i]].Write(sb);
			}
			sb.Append('}');
		}
	}
}
