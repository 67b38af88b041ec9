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

	// Clicks the control once it is on screen.
	public static void Click(string text, int nth = 0)
	{
		Host.RunUntil(() => Host.FindControl(text, nth) != null, 1f);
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

	// Opens a game scene as JUGAR does (the catalogue entry selected, the player's level set), at the
	// given level, and waits for its start menu.
	// With a user, logs in on the server first.
	public static void Play(string scene, int level = 1, int playerLevel = 1, string server = null, string prefs = null, string user = null, string password = null)
	{
		Start(server: server, prefs: prefs);
		ToScene("SceneLogin");
		if (user != null)
		{
			LogIn(user, password);
			ToScene("SceneMain");
		}
		GamesManager.getInstance().myGameSelect = GamesManager.getInstance().myListSystemGames.Find(j => j.Configscenegame == scene);
		PlayerController.getInstance()._level = playerLevel;
		PlayerController.getInstance()._levelActualPlay = level;
		Host.LoadScene(scene);
		Xunit.Assert.True(Host.RunUntil(() => MenuStartController._enabledMenu, 2f));
		Host.Frame();
	}

	// The start menu's Play: the level is built.
	public static void StartLevel()
	{
		Click("StartPlay-button");
		Xunit.Assert.True(Host.RunUntil(() => GameObject.Find("Level") != null, 2f), "no level");
		Host.Frame();
	}

	// A bonus round of the three-answer layout (two answers) played right to its end: the camera comes back to the game.
	public static void PlayBonus()
	{
		for (int e = 0; e < 5; e++)
		{
			BonusIngles2 bonus = null;
			Xunit.Assert.True(Host.RunUntil(() => (bonus = UnityEngine.Object.FindObjectOfType<BonusIngles2>()) != null && Host.FindAll("GEAnswerBonus(Clone)").Count == 2 && !bonus.blockButton, 5f), "no bonus exercise");
			Host.TapObject(Host.FindAll("GEAnswerBonus(Clone)").Find(b => b.GetComponent<AnswerControllerBonusIngles2>().answerindex == 0));
		}
		Xunit.Assert.True(Host.RunUntil(() => UnityEngine.Object.FindObjectOfType<BonusIngles2>() == null && Camera.main.transform.position == new Vector3(0, 0, -10), 5f));
	}

	// A field of the game's object that the script keeps to itself.
	public static T Field<T>(object o, string name)
	{
		return (T)o.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic).GetValue(o);
	}

	public static T Level<T>() where T : Component
	{
		GameObject level = GameObject.Find("Level");
		return level == null ? null : level.GetComponent<T>();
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
		// Without a server, the platform is a closed port of this machine.
		Options o = new Options { Scene = scene, Platform = platform, Prefs = prefs ?? NewPrefs(), Server = server ?? "http://127.0.0.1:9/" };
		Program.Start(o, null);
	}
}
