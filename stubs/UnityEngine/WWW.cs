// Stand-in for the Unity engine's WWW and WWWForm: real HTTP (GET, urlencoded form POST, raw body with
// headers), started at once and finished before the next frame begins, so a request takes one frame
// of game time. error is null on success, else Unity's text starting with the status code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public sealed class WWWForm
	{
		readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
		public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value ?? "")); }
		public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }
		public byte[] data
		{
			get
			{
				List<string> parts = new List<string>();
				foreach (KeyValuePair<string, string> f in fields) parts.Add(WWW.EscapeURL(f.Key) + "=" + WWW.EscapeURL(f.Value));
				return Encoding.UTF8.GetBytes(string.Join("&", parts));
			}
		}
		public Hashtable headers
		{
			get { Hashtable h = new Hashtable(); h["Content-Type"] = "application/x-www-form-urlencoded"; return h; }
		}
	}

	public sealed class WWW : IDisposable
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(20) };
		internal static readonly List<WWW> inFlight = new List<WWW>();
		readonly Task task;
		string body = "", err;
		byte[] raw = new byte[0];
		Dictionary<string, string> respHeaders = new Dictionary<string, string>();

		public string url { get; private set; }

		public WWW(string url) : this(url, null, null, "GET") { }
		public WWW(string url, WWWForm form) : this(url, form.data, form.headers, "POST") { }
		public WWW(string url, byte[] postData) : this(url, postData, null, "POST") { }
		public WWW(string url, byte[] postData, Hashtable headers) : this(url, postData, headers, "POST") { }
		public WWW(string url, byte[] postData, Dictionary<string, string> headers) : this(url, postData, ToTable(headers), "POST") { }

		WWW(string url, byte[] postData, Hashtable headers, string method)
		{
			this.url = url;
			HttpRequestMessage req = new HttpRequestMessage(method == "GET" ? HttpMethod.Get : HttpMethod.Post, url);
			string contentType = "application/x-www-form-urlencoded";
			if (headers != null)
				foreach (DictionaryEntry h in headers)
				{
					if (string.Equals(h.Key.ToString(), "Content-Type", StringComparison.OrdinalIgnoreCase)) contentType = h.Value.ToString();
					else req.Headers.TryAddWithoutValidation(h.Key.ToString(), h.Value.ToString());
				}
			if (method == "POST")
			{
				req.Content = new ByteArrayContent(postData ?? new byte[0]);
				req.Content.Headers.TryAddWithoutValidation("Content-Type", contentType);
			}
			EngineHost.Host.Emit("http", method + " " + url + (postData != null && postData.Length > 0 ? " " + Encoding.UTF8.GetString(postData) : ""));
			task = Send(req);
			lock (inFlight) inFlight.Add(this);
		}

		static Hashtable ToTable(Dictionary<string, string> d)
		{
			Hashtable h = new Hashtable();
			if (d != null) foreach (KeyValuePair<string, string> kv in d) h[kv.Key] = kv.Value;
			return h;
		}

		async Task Send(HttpRequestMessage req)
		{
			try
			{
				using (HttpResponseMessage resp = await client.SendAsync(req).ConfigureAwait(false))
				{
					raw = await resp.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
					body = Encoding.UTF8.GetString(raw);
					foreach (KeyValuePair<string, IEnumerable<string>> h in resp.Headers) respHeaders[h.Key.ToUpperInvariant()] = string.Join(",", h.Value);
					int code = (int)resp.StatusCode;
					respHeaders["STATUS"] = "HTTP/1.1 " + code + " " + resp.ReasonPhrase;
					if (code >= 400) err = code + " " + resp.ReasonPhrase;
				}
			}
			catch (Exception ex)
			{
				err = ex is TaskCanceledException ? "Timeout" : "Couldn't connect to host" + (ex.InnerException != null ? ": " + ex.InnerException.Message : "");
			}
		}

		// Called by the frame loop: every request started last frame is answered before this one.
		internal static void Settle()
		{
			WWW[] all;
			lock (inFlight) { all = inFlight.ToArray(); inFlight.Clear(); }
			foreach (WWW w in all)
			{
				// The frame waits here until each request answers, up to 25 seconds, so the reply
				// is ready one frame later, unlike Unity, where a request runs over as many frames
				// as it needs.
				try { w.task.Wait(TimeSpan.FromSeconds(25)); } catch (AggregateException) { }
				EngineHost.Host.Emit("http", "-> " + (w.err ?? "200 OK") + " " + w.url + (w.err == null ? " " + w.body : ""));
			}
		}

		public bool isDone { get { return task.IsCompleted; } }
		/// <summary>
		/// Progress jumps from 0 to 1, unlike Unity, which reports the progress of the download.
		/// </summary>
		public float progress { get { return isDone ? 1f : 0f; } }
		public string error { get { return isDone ? err : null; } }
		public string text { get { return isDone ? body : ""; } }
		public byte[] bytes { get { return isDone ? raw : new byte[0]; } }
		public Dictionary<string, string> responseHeaders { get { return respHeaders; } }
		/// <summary>
		/// This always gives a new blank 2×2 texture named after the URL, unlike Unity, which
		/// decodes the downloaded image.
		/// </summary>
		public Texture2D texture { get { Texture2D t = new Texture2D(2, 2); t.name = url; return t; } }
		/// <summary>
		/// The request is neither aborted nor freed, unlike Unity, where Dispose stops it.
		/// </summary>
		public void Dispose() { }

		public static string EscapeURL(string s) { return Uri.EscapeDataString(s ?? "").Replace("%20", "+"); }
		public static string UnEscapeURL(string s) { return Uri.UnescapeDataString((s ?? "").Replace("+", " ")); }
	}
}
