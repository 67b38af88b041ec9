/*
 * Drives the main menu of the built game after a login made by Game.InMain, using planet taps,
 * button clicks and keys, then checks the result through what Host reports drawn, the MenuManager
 * screen index, the GamesManager, PlayerController and SystemConfig singletons, and the server or
 * prefs file. Tap moves on only after the camera controller clears controlMove, so later clicks
 * reach the screen the camera came to. Most tests keep the InMain server in a using block; the
 * offline progress test lets it be disposed and restarts with the same prefs and url, and the
 * GamesDrop test starts its own scene with no login or server.
 */
using System.Collections.Generic;
using System.IO;
using EngineHost;
using UnityEngine;
using Xunit;

// The main menu, the level screen and the GamesDrop screens, driven through the Player's scenes.
public class MainMenuTests
{
	/// <summary>
	/// Looked up on every read rather than cached, so it returns the MenuManager of whichever scene
	/// is loaded now.
	/// </summary>
	static MenuManager Menu { get { return Object.FindObjectOfType<MenuManager>(); } }

	// Taps a planet and waits for the camera to arrive.
	static void Tap(string planet)
	{
		Host.TapObject(GameObject.Find(planet));
		// The wait ends when controlMove goes false, bounded at ten seconds; the extra frame lets
		// the arrived screen draw before it is checked.
		Assert.True(Host.RunUntil(() => !CameraControllerMain.getInstance().controlMove, 10f));
		Host.Frame();
	}

	/// <summary>
	/// Matches controls by image name, for screens with no text such as the help background.
	/// </summary>
	static bool Shows(string image) { return Host.Drawn.Exists(c => c.Image == image); }

	[Fact]
	public void ChooseCourseAndSubjectThenBackToTheGalaxy()
	{
		using (Game.InMain())
		{
			Tap("Primaria2");
			// Screen 1 follows a course planet tap; screen 0 is the galaxy, restored after the
			// exit button.
			Assert.Equal(1, Menu.screenActual);
			Assert.True(Host.IsDrawn("2º Primaria"));
			Tap("Lengua");
			Assert.True(Host.IsDrawn("Bit Sílabas II"));
			Assert.Single(GamesManager.getInstance().myListGamesSubject);
			Game.Click("ButtonCloseGames");
			Game.Click("ButtonExitGalaxy");
			// The camera coming back below x = 1 marks the return to the galaxy before the screen
			// index is read.
			Assert.True(Host.RunUntil(() => Camera.main.transform.position.x < 1, 2f));
			Assert.Equal(0, Menu.screenActual);
			Assert.True(Host.IsDrawn(Game.Text.AlertPrimaria));
		}
	}

	[Fact]
	public void PlayShowsLoadingThenTheLevelScreenWhoseDoorOpensTheGame()
	{
		using (Game.InMain())
		{
			Tap("Primaria2");
			Tap("Lengua");
			Game.Click(Game.Text.ButtonPlay);
			Assert.True(Host.IsDrawn(Game.Text.AlertLoadingGame));
			Game.ToScene("SceneLevels");
			// The level screen title is the course and the game name joined by a newline.
			Assert.True(Host.IsDrawn("2º Primaria\nBit Sílabas II"));
			Game.Click("BotonVolverOn");
			Game.ToScene("SceneMain");
			Assert.True(Host.IsDrawn("Bit Sílabas II"));
			Game.Click(Game.Text.ButtonPlay);
			Game.ToScene("SceneLevels");
			// BotonVolverOn and Escape both lead back to SceneMain from the level screen; only
			// tapping GEDoor loads the game scene, given up to ten seconds.
			Host.Key(KeyCode.Escape);
			Game.ToScene("SceneMain");
			Game.Click(Game.Text.ButtonPlay);
			Game.ToScene("SceneLevels");
			Host.TapObject(GameObject.Find("GEDoor"));
			Game.ToScene("SceneLengua2", 10f);
			Assert.Empty(Host.Errors);
		}
	}

	// Back from the background in a game, the player changes user: the login screen runs again.
	[Fact]
	public void ChangingUserInAGameUnfreezesTime()
	{
		using (Game.InMain())
		{
			Tap("Primaria2");
			Tap("Lengua");
			Game.Click(Game.Text.ButtonPlay);
			Game.ToScene("SceneLevels");
			// Pausing and resuming the host acts as a return from the background; two frames let
			// the game react before the change-player button is clicked.
			Host.Pause(true);
			Host.Pause(false);
			Host.Frames(2);
			Game.Click(Game.Text.ButtonChangeLowCase);
			Game.Click(Game.Text.ButtonAcceptLowCase, 1);
			Game.ToScene("SceneLogin");
			// Time must run at normal speed once the login scene is back.
			Assert.Equal(1f, Time.timeScale);
		}
	}

	[Fact]
	public void ProfileShowsNameAndAchievements()
	{
		using (Game.InMain())
		{
			Game.Click("ButtonProfile");
			Assert.True(Game.Shows("Primeras sumas"));
			Assert.True(Host.IsDrawn("Lucía García"));
			Assert.True(Host.IsDrawn("Bit Sumas y Restas"));
		}
	}

	[Fact]
	public void ChooseAnUnlockedAvatarOrSeeTheProblemWithTheServerDown()
	{
		string prefs = Game.NewPrefs();
		using (PlataformaServer srv = Game.InMain(prefs))
		{
			Game.Click("ButtonProfile");
			// The right arrow steps to the next avatar and disappears at the last one; confirming
			// must reach the server, _enanoActual and the prefs file.
			Game.Click("FlechaDer-button");
			Assert.Null(Host.FindControl("FlechaDer-button"));
			Game.Click(Game.Text.AlertChoosingAvatar);
			Assert.True(Host.RunUntil(() => srv.Avatar("lucia") == "uploads/avatares/4", 1f));
			Host.Frame();
			Assert.Equal("uploads/avatares/4", PlayerController.getInstance()._enanoActual.Avatarurl);
			Assert.Contains("uploads/avatares/4", File.ReadAllText(prefs));
			// Disposing the server in the middle of the test leaves the game with nothing to
			// answer, so the next avatar choice must show AlertChangingAvatarProblems.
			srv.Dispose();
			Game.Click("FlechaIzq-button");
			Game.Click(Game.Text.AlertChoosingAvatar);
			Assert.True(Game.Shows(Game.Text.AlertChangingAvatarProblems));
		}
	}

	[Fact]
	public void RankingListsTheCoursePlayersBestFirst()
	{
		using (Game.InMain())
		{
			Tap("Primaria1");
			Game.Click("ButtonRanking-button");
			Assert.True(Game.Shows("Carmen"));
			List<DrawnControl> drawn = Host.Drawn;
			// Ranking entries are drawn best first, so their order in Host.Drawn gives the ranking
			// order.
			Assert.True(drawn.FindIndex(c => c.Text == "Lucía") < drawn.FindIndex(c => c.Text == "Mario"));
			Assert.True(drawn.FindIndex(c => c.Text == "Mario") < drawn.FindIndex(c => c.Text == "Carmen"));
			// Tapping an entry shows that player's school.
			Host.TapGUI(drawn.Find(c => c.Text == "Carmen").ScreenRect.center);
			Assert.True(Game.Shows("CEIP Río Ebro"));
		}
	}

	[Fact]
	public void SoundAndMusicToggle()
	{
		using (Game.InMain())
		{
			AudioSource music = GameObject.Find("SoundManagerBackGround").GetComponent<AudioManager>().MusicSource;
			Assert.True(music.isPlaying);
			Game.Click("BotonMusicaOn");
			Host.RunSeconds(1f);
			// With music off for a second, both the setting and the playing source must be off;
			// the or makes either one fail the test.
			Assert.False(SystemConfig.getInstance().MusicaActiva || music.isPlaying);
			Game.Click("BotonMusicaOn");
			Assert.True(music.isPlaying);
			Game.Click("BotonAudioOn");
			// Sound effects are measured by counting Host.Sounds: with audio off a profile click
			// adds none, and once back on it adds at least one.
			int sounds = Host.Sounds.Count;
			Game.Click("ButtonProfile");
			Assert.Equal(sounds, Host.Sounds.Count);
			Game.Click("BotonAudioOn");
			Game.Click("ButtonProfile");
			Assert.True(SystemConfig.getInstance().SoundFXActivos && Host.Sounds.Count > sounds);
		}
	}

	[Fact]
	public void HelpOpensAndAnyClickClosesIt()
	{
		using (Game.InMain())
		{
			Tap("Primaria2");
			Tap("Lengua");
			Host.Key(KeyCode.Escape);
			Host.Key(KeyCode.Escape);
			Game.Click("ButtonHelp");
			Assert.True(Shows("BackgroundHelp2"));
			// The help opened after the two Escape presses must close on a single tap anywhere,
			// here at (512, 40).
			Host.TapGUI(new Vector2(512, 40));
			Assert.False(Shows("BackgroundHelp2"));
		}
	}

	[Fact]
	public void LogOutReturnsToLogin()
	{
		using (Game.InMain())
		{
			// The exit button logs out, clearing _login and showing the access button again.
			Game.Click("ButtonExit");
			Game.ToScene("SceneLogin");
			Assert.False(PlayerController.getInstance()._login);
			Assert.True(Game.Shows(Game.Text.ButtonAccess));
		}
	}

	// A first run saves a play; the next, with the server down, brings the player and the play back.
	[Fact]
	public void ProgressIsKeptForTheNextRunOffline()
	{
		// The url is kept outside the using block so the second run can point at the same address
		// after the server has been disposed.
		string prefs = Game.NewPrefs(), url;
		using (PlataformaServer srv = Game.InMain(prefs))
		{
			url = srv.Url;
			// A play with empty lists is appended to the metrics and SaveGame stores it before the
			// server goes away.
			PlayerController.getInstance()._enanoActual._metrics.Add(new Partida { Juego = "bit-silabas-ii", Nivel = 1, Score = 90, Atributos = new List<Atributo>(), Jugadas = new List<Jugada>() });
			PlayerController.getInstance().SaveGame();
		}
		Game.Start(server: url, prefs: prefs);
		Game.ToScene("SceneLogin");
		// Accepting the relogin confirm with the server gone must still log in from prefs and
		// bring back the saved play as the first metric.
		Game.Click(Game.Text.ButtonAcceptLowCase);
		Game.ToScene("SceneMain", 2f);
		Host.RunSeconds(0.5f);
		PlayerController pc = PlayerController.getInstance();
		Assert.True(pc._login);
		Assert.True(Host.IsDrawn("Lucía"));
		Assert.Equal("bit-silabas-ii", pc._enanoActual._metrics[0].Juego);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void GamesDropPlaysTheGameThenRepeatsOrRegisters()
	{
		// The GamesDrop start scene is loaded directly, with no login or server, and shows the
		// game title in quotes.
		Game.Start("SceneMenuGamesDropStart");
		Host.Frame();
		Assert.Contains(Host.Drawn, c => c.Text.StartsWith("\"Bit Sumas y Restas\""));
		Game.Click(Game.Text.ButtonPlay);
		Game.ToScene("SceneMatematicas1-v2");
		// The end scene is loaded right after the game scene opens, so the register and repeat
		// buttons are tested without playing.
		Host.LoadScene("SceneMenuGamesDropEnd");
		Host.Frame();
		Game.Click(Game.Text.ButtonRegister);
		Assert.Contains("http://plataforma.kidsacademy.example/register", Host.OpenedUrls);
		Game.Click(Game.Text.ButtonRepeat);
		Game.ToScene("SceneMatematicas1-v2");
		// Repeat reopens the game with 18 system games loaded.
		Assert.Equal(18, GamesManager.getInstance().myListSystemGames.Count);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void MenuRobotSpeaksAfterItsTapsAndIsClosedByAnother()
	{
		using (Game.InMain())
		{
			GameObject robot = GameObject.Find("RobotGalaxia");
			// Ten taps leave the robot silent; only the eleventh makes it speak.
			for (int i = 0; i < 10; i++) Host.TapObject(robot);
			Assert.Null(robot.GetComponentInChildren<NubePensamientoController>());
			Host.TapObject(robot);
			NubePensamientoController bubble = robot.GetComponentInChildren<NubePensamientoController>();
			Host.RunSeconds(1f);
			Assert.True(bubble.isAbierto);
			Assert.Equal("Toca un planeta\npara elegir tu curso", bubble.TextIzq.text);
			Host.TapObject(robot);
			Host.RunSeconds(1.1f);
			// Unity's overloaded == reports a destroyed component as null, so this checks that the
			// other tap destroyed the bubble.
			Assert.True(bubble == null);
			Assert.Empty(Host.Errors);
		}
	}
}
