// Stand-in for the game's platform server: the HTTP endpoints WebServiceController calls, on 127.0.0.1,
// over a JSON data file read at start and rewritten after every change. Tokens and subscriptions live in
// memory only; every player is unsubscribed unless a test calls SetSubscribed.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading;
using System.Web;

public sealed class PlataformaServer : IDisposable
{
	static readonly JsonSerializerOptions Wire = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
	static readonly JsonSerializerOptions Disk = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping, WriteIndented = true, IndentCharacter = '\t', IndentSize = 1 };
	static readonly string[] Api = { "GET api/get-enano-info", "POST api/set-user-variables", "POST api/set-metricas", "GET api/get-logros", "POST api/get-ranking", "POST api/set-avatar", "POST api/get-juegos" };
	readonly string dataFile;
	readonly JsonObject data;
	readonly HttpListener listener = new HttpListener();
	readonly Dictionary<string, string> tokens = new Dictionary<string, string>();
	readonly HashSet<string> subscribed = new HashSet<string>();
	readonly object gate = new object();
	Thread loop;
	bool disposed;

	public string Url { get; }

	public PlataformaServer(string dataFile, int port)
	{
		if (port < 1 || port > 65535) throw new ArgumentOutOfRangeException(nameof(port));
		this.dataFile = Path.GetFullPath(dataFile);
		data = JsonNode.Parse(File.ReadAllText(this.dataFile)).AsObject();
		Url = "http://127.0.0.1:" + port + "/";
		listener.Prefixes.Add(Url);
	}

	public void Start()
	{
		listener.Start();
		loop = new Thread(Serve) { IsBackground = true, Name = "Plataforma" };
		loop.Start();
	}

	public void Stop() { Dispose(); }

	public void Dispose()
	{
		if (disposed) return;
		disposed = true;
		listener.Close();
		loop?.Join(2000);
	}

	// Test-only: the one way a player becomes subscribed; kept in memory, never written to the file.
	public void SetSubscribed(string username, bool isSubscribed)
	{
		lock (gate) { Known(username); if (isSubscribed) subscribed.Add(username); else subscribed.Remove(username); }
	}

	// The plays stored for a player (the data file's and those received by set-metricas), as JSON text.
	public IReadOnlyList<string> Plays(string username)
	{
		lock (gate) return Items(Known(username), "partidas").Select(p => p.ToJsonString(Wire)).ToList();
	}

	public string Avatar(string username) { lock (gate) return Str(Known(username), "avatar"); }

	// Every catalogue game's slug with the player's level in it (1 when never played).
	public IReadOnlyDictionary<string, int> Levels(string username)
	{
		lock (gate) { JsonObject u = Known(username); return Games().ToDictionary(g => Str(g, "slug"), g => (int)Num(Progress(u, g, false)["nivel"])); }
	}

	// The last version and plataforma received by set-user-variables (empty when none).
	public IReadOnlyDictionary<string, string> Variables(string username)
	{
		lock (gate) { JsonObject v = Known(username)["variables"] as JsonObject; return v == null ? new Dictionary<string, string>() : v.ToDictionary(kv => kv.Key, kv => Str(v, kv.Key)); }
	}

	void Serve()
	{
		while (true)
		{
			HttpListenerContext ctx;
			try { ctx = listener.GetContext(); } catch (Exception) { return; }
			try { Handle(ctx); } catch (Exception) { try { ctx.Response.Abort(); } catch (Exception) { } }
		}
	}

	void Handle(HttpListenerContext ctx)
	{
		string body;
		using (StreamReader r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) body = r.ReadToEnd();
		int status = 200;
		JsonNode answer;
		lock (gate)
		{
			try { answer = Route(ctx.Request.HttpMethod + " " + ctx.Request.Url.AbsolutePath.Trim('/'), ctx.Request.QueryString["access_token"], body, ref status); }
			catch (Exception ex) { status = 500; answer = new JsonObject { ["error"] = 500, ["mensaje"] = ex.Message }; }
		}
		byte[] bytes = Encoding.UTF8.GetBytes(answer.ToJsonString(Wire));
		ctx.Response.StatusCode = status;
		ctx.Response.ContentType = "application/json; charset=utf-8";
		ctx.Response.ContentLength64 = bytes.Length;
		ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
		ctx.Response.Close();
	}

	JsonNode Route(string route, string token, string body, ref int status)
	{
		NameValueCollection form = HttpUtility.ParseQueryString(route.EndsWith("set-metricas") ? "" : body);
		if (route == "POST oauth/v2/token") return Login(form, ref status);
		if (Array.IndexOf(Api, route) < 0) { status = 404; return Error(404); }
		string name;
		JsonObject u = token != null && tokens.TryGetValue(token, out name) ? User(name) : null;
		// get-enano-info reports a bad token in a 200 body, as the client reads it; the others fail.
		if (u == null) { if (route != Api[0]) status = 401; return Error(401); }
		switch (route)
		{
			case "GET api/get-enano-info":
				return new JsonObject
				{
					["nombre"] = Str(u, "nombre"), ["apellido1"] = Str(u, "apellido1"), ["edad"] = (int)Num(u["edad"]),
					["avatar"] = Str(u, "avatar"), ["avataresDesbloqueados"] = (int)Num(u["avataresDesbloqueados"]), ["id"] = (int)Num(u["id"]),
					["suscripcion"] = subscribed.Contains(Str(u, "username")),
					["juegos"] = new JsonArray(Games().Select(g => { JsonObject p = Progress(u, g, false); return (JsonNode)new JsonObject { ["nombre"] = Str(g, "slug"), ["nivel"] = p["nivel"].DeepClone(), ["niveles"] = p["niveles"].DeepClone() }; }).ToArray())
				};
			case "POST api/set-user-variables":
				u["variables"] = new JsonObject { ["version"] = form["version"] ?? "", ["plataforma"] = form["plataforma"] ?? "" };
				Save();
				return u["variables"].DeepClone();
			case "POST api/set-metricas":
				return Metrics(u, body, ref status);
			case "GET api/get-logros":
				return Logros(u, false);
			case "POST api/get-ranking":
				string curso = form["curso"] ?? "";
				return new JsonArray(Users().Where(x => curso != "" && Str(x, "curso") == curso).OrderByDescending(Score).ThenBy(x => Str(x, "nombre"), StringComparer.Ordinal)
					.Select(x => (JsonNode)new JsonObject { ["nombre"] = Str(x, "nombre"), ["puntuacion"] = Score(x), ["avatar"] = Str(x, "avatar"), ["colegio"] = Str(x, "colegio"), ["medallas"] = Logros(x, true) }).ToArray());
			case "POST api/set-avatar":
				string avatar = form["avatar"];
				if (string.IsNullOrEmpty(avatar) || (form["id"] != null && form["id"] != Str(u, "id"))) { status = 400; return Error(400); }
				u["avatar"] = avatar;
				Save();
				return new JsonObject { ["id"] = (int)Num(u["id"]), ["avatar"] = avatar };
			default:
				return new JsonArray(Games().Select(g => (JsonNode)new JsonObject { ["nombre"] = Str(g, "nombre"), ["url"] = Str(g, "url"), ["descripcion"] = Str(g, "descripcion"), ["icono"] = Str(g, "icono") }).ToArray());
		}
	}

	JsonNode Login(NameValueCollection form, ref int status)
	{
		JsonObject u = User(form["username"]);
		if (u == null || form["password"] != Str(u, "password") || form["grant_type"] != "password")
		{
			status = 400;
			return new JsonObject { ["error"] = "invalid_grant", ["error_description"] = "Invalid username and password combination" };
		}
		string token = Convert.ToHexString(RandomNumberGenerator.GetBytes(20)).ToLowerInvariant();
		tokens[token] = Str(u, "username");
		return new JsonObject { ["access_token"] = token };
	}

	// Stores the plays and opens levels as PlayerController.LevelUp does: 2 or more stars on the player's
	// current level opens the next, up to the game's last; answers each named game's reached level.
	JsonNode Metrics(JsonObject u, string body, ref int status)
	{
		JsonArray plays = null;
		try { plays = JsonNode.Parse(body, null, new JsonDocumentOptions { AllowTrailingCommas = true })?["metricas"] as JsonArray; } catch (Exception) { }
		if (plays == null) { status = 400; return Error(400); }
		if (!(u["partidas"] is JsonArray stored)) u["partidas"] = stored = new JsonArray();
		List<JsonObject> named = new List<JsonObject>();
		foreach (JsonObject play in plays.OfType<JsonObject>())
		{
			stored.Add(play.DeepClone());
			JsonObject g = Games().FirstOrDefault(x => Str(x, "slug") == Str(play, "juego"));
			if (g == null) continue;
			if (!named.Contains(g)) named.Add(g);
			JsonObject p = Progress(u, g, true);
			JsonArray stars = (JsonArray)p["niveles"];
			int level = (int)Num(play["nivel"]), nivel = (int)Num(p["nivel"]);
			double got = Num(play["estrellas"]);
			if (level >= 1 && level <= stars.Count && got > Num(stars[level - 1])) stars[level - 1] = (int)got;
			if (level == nivel && got >= 2 && nivel < Max(g)) p["nivel"] = nivel + 1;
		}
		Save();
		return new JsonObject { ["juegos"] = new JsonArray(named.Select(g => (JsonNode)new JsonObject { ["slug"] = Str(g, "slug"), ["nivel"] = (int)Num(Progress(u, g, false)["nivel"]) }).ToArray()) };
	}

	// A player's level and best stars per level in a game, filled out to the game's levels; stored when create.
	JsonObject Progress(JsonObject u, JsonObject g, bool create)
	{
		int max = Max(g);
		JsonObject old = (u["juegos"] as JsonObject)?[Str(g, "slug")] as JsonObject;
		JsonArray stars = new JsonArray();
		for (int i = 0; i < max; i++) stars.Add((int)Num((old?["niveles"] as JsonArray)?.ElementAtOrDefault(i)));
		JsonObject p = new JsonObject { ["nivel"] = Math.Clamp((int)Num(old?["nivel"]), 1, max), ["niveles"] = stars };
		if (create)
		{
			if (!(u["juegos"] is JsonObject all)) u["juegos"] = all = new JsonObject();
			all[Str(g, "slug")] = p;
		}
		return p;
	}

	static JsonArray Logros(JsonObject u, bool onlyWon)
	{
		return new JsonArray(Items(u, "logros").Where(l => !onlyWon || Bool(l["conseguido"]))
			.Select(l => (JsonNode)new JsonObject { ["nombre"] = Str(l, "nombre"), ["url"] = Str(l, "url"), ["descripcion"] = Str(l, "descripcion"), ["conseguido"] = Bool(l["conseguido"]), ["juego-slug"] = Str(l, "juego-slug") }).ToArray());
	}

	static int Score(JsonObject u) { return (int)Math.Round(Items(u, "partidas").Sum(p => Num(p["score"]))); }
	static int Max(JsonObject g) { int n = (int)Num(g["niveles"]); return n > 0 ? n : 4; }
	static JsonObject Error(int code) { return new JsonObject { ["error"] = code }; }
	static IEnumerable<JsonObject> Items(JsonObject o, string key) { return (o[key] as JsonArray ?? new JsonArray()).OfType<JsonObject>(); }
	IEnumerable<JsonObject> Users() { return Items(data, "usuarios"); }
	IEnumerable<JsonObject> Games() { return Items(data, "juegos"); }
	JsonObject User(string name) { return name == null ? null : Users().FirstOrDefault(x => Str(x, "username") == name); }
	JsonObject Known(string name) { return User(name) ?? throw new ArgumentException("unknown user: " + name); }

	void Save()
	{
		string tmp = dataFile + ".tmp";
		File.WriteAllText(tmp, data.ToJsonString(Disk) + "\n", new UTF8Encoding(false));
		File.Move(tmp, dataFile, true);
	}

	static string Str(JsonObject o, string key)
	{
		JsonValue v = o[key] as JsonValue;
		return v == null ? "" : v.TryGetValue(out string s) ? s : v.ToJsonString();
	}

	static bool Bool(JsonNode n) { return n is JsonValue v && v.TryGetValue(out bool b) && b; }

	// Numbers may come as JSON numbers or, as Partida.ToString writes them, quoted in any culture ("2,5").
	static double Num(JsonNode n)
	{
		if (!(n is JsonValue v)) return 0;
		if (v.TryGetValue(out double d)) return d;
		if (v.TryGetValue(out int i)) return i;
		return v.TryGetValue(out string s) && double.TryParse(s.Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : 0;
	}
}
