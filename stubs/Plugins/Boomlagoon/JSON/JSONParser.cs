// Stand-in (small working replacement) for the Boomlagoon JSON library's parsing, written from its callers.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace Boomlagoon.JSON
{
	// Reads JSON text (RFC 8259) into values; gives null for text that is not well formed.
	internal class JSONParser
	{
		private readonly string s;
		private int p;

		private JSONParser(string text) { s = text; }

		public static JSONValue Parse(string text)
		{
			if (text == null) return null;
			JSONParser parser = new JSONParser(text);
			try
			{
				JSONValue value = parser.ReadValue();
				parser.SkipSpace();
				return parser.p == text.Length ? value : null;
			}
			catch (FormatException) { return null; }
		}

		private void SkipSpace()
		{
			// A byte order mark is skipped like white space.
			while (p < s.Length && (s[p] == ' ' || s[p] == '\t' || s[p] == '\n' || s[p] == '\r' || s[p] == '\uFEFF')) p++;
		}

		private FormatException Bad() { return new FormatException("bad JSON at " + p); }

		private void Expect(string word)
		{
			if (string.CompareOrdinal(s, p, word, 0, word.Length) != 0) throw Bad();
			p += word.Length;
		}

		private JSONValue ReadValue()
		{
			SkipSpace();
			if (p >= s.Length) throw Bad();
			char c = s[p];
			switch (c)
			{
			case '{': return new JSONValue(ReadObject());
			case '[': return new JSONValue(ReadArray());
			case '"': return new JSONValue(ReadString());
			case 't': Expect("true"); return new JSONValue(true);
			case 'f': Expect("false"); return new JSONValue(false);
			case 'n': Expect("null"); return new JSONValue((string)null);
			}
			if (c == '-' || (c >= '0' && c <= '9')) return new JSONValue(ReadNumber());
			throw Bad();
		}

		private JSONObject ReadObject()
		{
			JSONObject obj = new JSONObject();
			p++;
			SkipSpace();
			if (p < s.Length && s[p] == '}') { p++; return obj; }
			while (true)
			{
				SkipSpace();
				if (p >= s.Length || s[p] != '"') throw Bad();
				string key = ReadString();
				SkipSpace();
				Expect(":");
				obj.Add(key, ReadValue());
				SkipSpace();
				if (p >= s.Length) throw Bad();
				if (s[p++] == '}') return obj;
				if (s[p - 1] != ',') throw Bad();
			}
		}

		private JSONArray ReadArray()
		{
			JSONArray array = new JSONArray();
			p++;
			SkipSpace();
			if (p < s.Length && s[p] == ']') { p++; return array; }
			while (true)
			{
				array.Add(ReadValue());
				SkipSpace();
				if (p >= s.Length) throw Bad();
				if (s[p++] == ']') return array;
				if (s[p - 1] != ',') throw Bad();
			}
		}

		private string ReadString()
		{
			StringBuilder sb = new StringBuilder();
			p++;
			while (true)
			{
				if (p >= s.Length) throw Bad();
				char c = s[p++];
				if (c == '"') return sb.ToString();
				if (c < ' ') throw Bad();
				if (c != '\\') { sb.Append(c); continue; }
				if (p >= s.Length) throw Bad();
				char e = s[p++];
				switch (e)
				{
				case '"': case '\\': case '/': sb.Append(e); break;
				case 'b': sb.Append('\b'); break;
				case 'f': sb.Append('\f'); break;
				case 'n': sb.Append('\n'); break;
				case 'r': sb.Append('\r'); break;
				case 't': sb.Append('\t'); break;
				case 'u':
					int code;
					if (p + 4 > s.Length || !int.TryParse(s.Substring(p, 4), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out code)) throw Bad();
					sb.Append((char)code);
					p += 4;
					break;
				default: throw Bad();
				}
			}
		}

		// -?(0|[1-9][0-9]*)(.[0-9]+)?([eE][+-]?[0-9]+)?
		private double ReadNumber()
		{
			int start = p;
			if (s[p] == '-') p++;
			if (p < s.Length && s[p] == '0') p++;
			else if (Digits() == 0) throw Bad();
			if (p < s.Length && s[p] == '.') { p++; if (Digits() == 0) throw Bad(); }
			if (p < s.Length && (s[p] == 'e' || s[p] == 'E'))
			{
				p++;
				if (p < s.Length && (s[p] == '+' || s[p] == '-')) p++;
				if (Digits() == 0) throw Bad();
			}
			return double.Parse(s.Substring(start, p - start), NumberStyles.Float, CultureInfo.InvariantCulture);
		}

		private int Digits()
		{
			int start = p;
			while (p < s.Length && s[p] >= '0' && s[p] <= '9') p++;
			return p - start;
		}
	}
}
