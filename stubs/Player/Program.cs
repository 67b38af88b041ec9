// The Player: the example that does the host's part. It registers what the scenes and prefabs would
// hold, loads the first scene and runs frames from an input script, printing what happens.
using System;
using System.Collections.Generic;
using System.IO;
using EngineHost;
using UnityEngine;

namespace PlayerHost
{
	public sealed class Options
	{
		public string Scene = "SceneLoad";
		public RuntimePlatform Platform = RuntimePlatform.WindowsPlayer;
		public int Seed = 1;
		public string Prefs = Path.Combine(Path.GetTempPath(), "player-prefs.json");
		public string Server = "http://127.0.0.1:5080/";
		public string Script;
		public bool Quiet;

		public static Options Parse(string[] args)
		{
			Options o = new Options();
			for (int i = 0; i < args.Length; i++)
			{
				string v = i + 1 < args.Length ? args[i + 1] : "";
				switch (args[i])
				{
					case "--scene": o.Scene = v; i++; break;
					case "--platform": o.Platform = (RuntimePlatform)Enum.Parse(typeof(RuntimePlatform), v, true); i++; break;
					case "--seed": o.Seed = int.Parse(v); i++; break;
					case "--prefs": o.Prefs = v; i++; break;
					case "--server": o.Server = v; i++; break;
					case "--quiet": o.Quiet = true; break;
					default: o.Script = args[i]; break;
				}
			}
			return o;
		}
	}

	public static class Program
	{
		// A fresh engine with every scene and prefab registered, and the first scene loaded.
		public static void Start(Options o, Action<string> print)
		{
			if (o.Server != null) Environment.SetEnvironmentVariable("PLATAFORMA_URL", o.Server);
			Host.Reset(o.Prefs, o.Seed, 1024, 768, o.Platform, typeof(SceneLoad).Assembly);
			Host.Printer = print;
			Scenes.RegisterAll();
			Host.LoadScene(o.Scene);
		}

		public static int Main(string[] args)
		{
			Options o = Options.Parse(args);
			Start(o, o.Quiet ? (Action<string>)null : Console.WriteLine);
			TextReader input = o.Script == null ? Console.In : new StreamReader(o.Script);
			string line;
			while ((line = input.ReadLine()) != null && !Host.QuitRequested)
			{
				line = line.Trim();
				if (line.Length == 0 || line.StartsWith("#")) continue;
				Console.WriteLine("> " + line);
				try { Script.Run(line, Console.WriteLine); }
				catch (Exception ex) { Console.WriteLine("! " + ex.Message); }
			}
			Host.Quit();
			return Host.Errors.Count == 0 ? 0 : 1;
		}
	}

	// The input script: one command a line.
	public static class Script
	{
		public const string Help =
			"wait <seconds> | frames <n> | click <text> [n] | tapgui <x> <y> | type <field> <text> | tap <object> | tapat <x> <y> | " +
			"drag <object> <x> <y> (world) | swipe <x1> <y1> <x2> <y2> (screen) | key <escape> | axis <name> <value> | pause | resume | " +
			"until <scene> [seconds] | print | objects";

		public static void Run(string line, Action<string> print)
		{
			string[] w = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			string rest = line.Length > w[0].Length ? line.Substring(w[0].Length).Trim() : "";
			switch (w[0])
			{
				case "wait": Host.RunSeconds(F(w[1])); break;
				case "frames": Host.Frames(int.Parse(w[1])); break;
				case "click":
					{
						int n = 0;
						string text = rest;
						int sp = rest.LastIndexOf(' ');
						if (sp > 0 && int.TryParse(rest.Substring(sp + 1), out n)) text = rest.Substring(0, sp); else n = 0;
						if (!Host.ClickGUI(text, n)) print("! no control \"" + text + "\" on screen");
						break;
					}
				case "tapgui": Host.TapGUI(new Vector2(F(w[1]), F(w[2]))); break;
				case "type": Host.TypeInto(int.Parse(w[1]), rest.Substring(w[1].Length).Trim()); break;
				case "tap":
					{
						GameObject go = GameObject.Find(rest);
						if (go == null) print("! no object " + rest); else Host.TapObject(go);
						break;
					}
				case "tapat": Host.Tap(new Vector2(F(w[1]), F(w[2]))); break;
				case "drag":
					{
						GameObject go = GameObject.Find(w[1]);
						if (go == null) print("! no object " + w[1]); else Host.DragObject(go, new Vector3(F(w[2]), F(w[3]), go.transform.position.z));
						break;
					}
				case "swipe": Host.Drag(new Vector2(F(w[1]), F(w[2])), new Vector2(F(w[3]), F(w[4]))); break;
				case "key": Host.Key(w[1] == "escape" ? KeyCode.Escape : (KeyCode)Enum.Parse(typeof(KeyCode), w[1], true)); break;
				case "axis": Host.SetAxis(w[1], F(w[2])); break;
				case "pause": Host.Pause(true); Host.Frame(); break;
				case "resume": Host.Pause(false); Host.Frame(); break;
				case "until":
					if (!Host.RunUntil(() => Host.Scene == w[1], w.Length > 2 ? F(w[2]) : 30f)) print("! still in " + Host.Scene);
					Host.Frame();
					break;
				case "print":
					print("== " + Host.Scene + " t=" + Time.time.ToString("F2"));
					foreach (DrawnControl c in Host.Drawn) if (c.Kind != "texture" && (c.Text != "" || c.Kind != "label")) print("   " + c);
					break;
				case "objects":
					foreach (GameObject go in Host.Objects) if (go.transform.parent == null) print("   " + go.name + (go.activeSelf ? "" : " (inactive)") + " " + go.transform.position);
					break;
				default: print("! " + Help); break;
			}
		}

		static float F(string s) { return float.Parse(s, System.Globalization.CultureInfo.InvariantCulture); }
	}
}
