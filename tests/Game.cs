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

	public static void Start(string scene = "SceneLoad", RuntimePlatform platform = RuntimePlatform.WindowsPlayer, string prefs = null, string server = null)
	{
		Options o = new Options { Scene = scene, Platform = platform, Prefs = prefs ?? NewPrefs(), Server = server };
		Environment.SetEnvironmentVariable("PLATAFORMA_URL", server);
		Program.Start(o, null);
	}
}
