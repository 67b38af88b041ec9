// Stand-in (small working replacement) for the Boomlagoon JSON library's JSONArray, written from its callers.
using System;
using System.Collections.Generic;
using System.Text;

namespace Boomlagoon.JSON
{
	// A JSON array of values.
	public class JSONArray
	{
		private readonly List<JSONValue> values = new List<JSONValue>();

		public JSONArray() { }

		// A copy holding the same values; a null array gives an empty one.
		public JSONArray(JSONArray array)
		{
			if (array != null) values.AddRange(array.values);
		}

		// The array written in text, or null when the text is not a well formed JSON array.
		public static JSONArray Parse(string text)
		{
			JSONValue value = JSONParser.Parse(text);
			return value != null && value.Type == JSONValueType.Array ? value.Array : null;
		}

		public int Length { get { return values.Count; } }

		public JSONValue this[int index] { get { return values[index]; } }

		// Objects, arrays, strings, numbers and booleans come in through JSONValue's implicit conversions.
		public void Add(JSONValue value)
		{
			values.Add(value ?? new JSONValue((string)null));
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
			sb.Append('[');
			for (int i = 0; i < values.Count; i++)
			{
				if (i > 0) sb.Append(',');
				values[i].Write(sb);
			}
			sb.Append(']');
		}
	}
}
