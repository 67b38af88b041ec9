// Stand-in (small working replacement) for the Boomlagoon JSON library's JSONValue, written from its callers.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace Boomlagoon.JSON
{
	// One JSON value: a string, number, object, array, boolean or null (a null string, object or array gives null).
	public class JSONValue
	{
		public JSONValueType Type { get; private set; }
		public string Str { get; private set; }
		public double Number { get; private set; }
		public bool Boolean { get; private set; }
		public JSONObject Obj { get; private set; }
		public JSONArray Array { get; private set; }

		public JSONValue(string str) { Str = str; Type = str == null ? JSONValueType.Null : JSONValueType.String; }
		public JSONValue(double number) { Number = number; Type = JSONValueType.Number; }
		public JSONValue(bool boolean) { Boolean = boolean; Type = JSONValueType.Boolean; }
		public JSONValue(JSONObject obj) { Obj = obj; Type = obj == null ? JSONValueType.Null : JSONValueType.Object; }
		public JSONValue(JSONArray array) { Array = array; Type = array == null ? JSONValueType.Null : JSONValueType.Array; }

		public static implicit operator JSONValue(string str) { return new JSONValue(str); }
		public static implicit operator JSONValue(double number) { return new JSONValue(number); }
		public static implicit operator JSONValue(bool boolean) { return new JSONValue(boolean); }
		public static implicit operator JSONValue(JSONObject obj) { return new JSONValue(obj); }
		public static implicit operator JSONValue(JSONArray array) { return new JSONValue(array); }

		// Compact JSON text of the value (a string comes quoted and escaped).
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			Write(sb);
			return sb.ToString();
		}

		internal void Write(StringBuilder sb)
		{
			switch (Type)
			{
			case JSONValueType.String: WriteString(sb, Str); break;
			case JSONValueType.Number:
				// JSON has no NaN or Infinity: they are written as null, which reads back as 0.
				if (double.IsNaN(Number) || double.IsInfinity(Number)) sb.Append("null");
				else sb.Append(Number.ToString("R", CultureInfo.InvariantCulture));
				break;
			case JSONValueType.Boolean: sb.Append(Boolean ? "true" : "false"); break;
			case JSONValueType.Object: Obj.Write(sb); break;
			case JSONValueType.Array: Array.Write(sb); break;
			default: sb.Append("null"); break;
			}
		}

		internal static void WriteString(StringBuilder sb, string s)
		{
			sb.Append('"');
			foreach (char c in s)
			{
				switch (c)
				{
				case '"': sb.Append("\\\""); break;
				case '\\': sb.Append("\\\\"); break;
				case '\b': sb.Append("\\b"); break;
				case '\f': sb.Append("\\f"); break;
				case '\n': sb.Append("\\n"); break;
				case '\r': sb.Append("\\r"); break;
				case '\t': sb.Append("\\t"); break;
				default:
					if (c < ' ') sb.Append("\\u").Append(((int)c).ToString("x4"));
					else sb.Append(c);
					break;
				}
			}
			sb.Append('"');
		}
	}
}
