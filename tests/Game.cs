using System;
using System.IO;
using EngineHost;
using PlayerHost;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Starts the Player's program on a fresh engine with its own PlayerPrefs file, as a new run would.
public static class Game
{
	public static string NewPrefs()
	{
		return Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".json");
	}

	public static LanguageController Text { get { return LanguageController.getInstance(); } }

	// Runs until the scene is loaded and drawn once.
	public static void ToScene(string scene, float seconds = 30f)
	{
		Xunit.Assert.True(Host.RunUntil(() => Host.Scene == scene, seconds), "still in " + Host.Scene);
		Host.Frame();
	}

	public static void Click(string text, int nth = 0)
	{
		Xunit.Assert.True(Host.ClickGUI(text, nth), "no control \"" + text + "\" on screen");
	}

	public static bool Shows(string text, float seconds = 2f)
	{
		return Host.RunUntil(() => Host.IsDrawn(text), seconds);
	}

	// Logs in from the form of SceneLogin.
	public static void LogIn(string user, string password)
	{
		Host.TypeInto(0, user);
		Host.TypeInto(1, password);
		Click(Text.ButtonAccess);
	}

	// Lucía, made subscribed by the test's own call, logs in and reaches the main menu.
	public static PlataformaServer InMain(string prefs = null)
	{
		PlataformaServer srv = Server.Start();
		srv.SetSubscribed("lucia", true);
		Start(server: srv.Url, prefs: prefs);
		ToScene("SceneLogin");
		LogIn("lucia", "sol123");
		ToScene("SceneMain", 2f);
		return srv;
	}

	public static void Start(string scene = "SceneLoad", RuntimePlatform platform = RuntimePlatform.WindowsPlayer, string prefs = null, string server = null)
	{
		Options o = new Options { Scene = scene, Platform = platform, Prefs = prefs ?? NewPrefs(), Server = server };
		Environment.SetEnvironmentVariable("PLATAFORMA_URL", server);
		Program.Start(o, null);
	}
}
