/*
 * Drives the Matematicas1 scene through the frame around its levels: the finish bubble, the
 * solutions panel and end menu, the way back through the levels door, the pause menu, re-login
 * after the app resumes, and sending finished plays to a local server. Each test opens a fresh run
 * with Game.Play, builds the level with Game.StartLevel and answers through
 * Matematicas1Tests.SolveExercise. It then steps the host clock with RunUntil or RunSeconds and
 * checks drawn text, the current scene and static controller state such as MenuEndController.star
 * and Time.timeScale.
 */
using System.IO;
using System.Linq;
using EngineHost;
using UnityEngine;
using Xunit;

// The frame every game shares, through game 1.
public class FrameTests
{
	/// <summary>
	/// Returns null while no finish bubble exists, so RunUntil keeps polling instead of failing on
	/// a missing object; otherwise it reads the TextMesh reached through the bubble's getextmesh.
	/// </summary>
	static string FinishText()
	{
		GameObject bubble = GameObject.Find("GEFinishGame(Clone)");
		return bubble == null ? null : bubble.GetComponent<TextFinishGame>().getextmesh.GetComponent<TextMesh>().text;
	}

	[Fact]
	public void LostHeartsOrTimeShowTheBubbleThenSolutionsThenEndMenu()
	{
		Game.Play("SceneMatematicas1-v2");
		Game.StartLevel();
		// Three exercises answered with false, so that the hearts run out and the bubble shows its
		// game-over text within a second.
		for (int i = 0; i < 3; i++) Matematicas1Tests.SolveExercise(false);
		Assert.True(Host.RunUntil(() => FinishText() == "Se acabó el juego", 1f));
		// The solutions panel comes before the end menu: its CERRAR button and the exercise
		// instruction are drawn while the repeat button is not yet shown.
		Assert.True(Game.Shows("CERRAR", 3f));
		Assert.True(Host.IsDrawn("Arrastra a la cesta la bola de su mismo número."));
		Assert.False(Host.IsDrawn(Game.Text.ButtonRepeat));
		Game.Click("CERRAR");
		Assert.True(Game.Shows(Game.Text.ButtonRepeat));
		Assert.Equal(0, MenuEndController.star);

		Game.Click(Game.Text.ButtonRepeat);
		Game.StartLevel();
		// The second round is left untouched, and the 65 seconds of host time give the level clock
		// room to run out.
		Assert.True(Host.RunUntil(() => FinishText() == "Se acabó el tiempo", 65f));
		Assert.True(Game.Shows("CERRAR", 3f));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void BackFromTheEndMenuTheDoorOpensTheGameAgain()
	{
		Game.Play("SceneMatematicas1-v2");
		Game.StartLevel();
		while (Game.Level<LevelController>() != null) Matematicas1Tests.SolveExercise();
		Game.Click(Game.Text.ButtonBack);
		Game.ToScene("SceneLevels");
		Host.TapObject(GameObject.Find("GEDoor"));
		Game.ToScene("SceneMatematicas1-v2", 10f);
		// The start menu's enabled flag is static, so it is polled again after the door reloads
		// the scene.
		Assert.True(Host.RunUntil(() => MenuStartController._enabledMenu, 2f));
		Game.StartLevel();
	}

	[Fact]
	public void PauseStopsTheClockAndItsMenuLeavesTheGame()
	{
		Game.Play("SceneMatematicas1-v2");
		Game.StartLevel();
		LevelController level = Game.Level<LevelController>();
		Game.Click("BotonPausaOff");
		// Pausing works through the time scale: at zero, timeLeft must not move over two seconds
		// of host time.
		Assert.Equal(0f, Time.timeScale);
		float left = level.timeLeft;
		Host.RunSeconds(2f);
		Assert.Equal(left, level.timeLeft);
		Game.Click("ButtonPlay-button");
		Assert.Equal(1f, Time.timeScale);
		Host.RunSeconds(1f);
		Assert.True(level.timeLeft < left);

		Game.Click("BotonPausaOff");
		// Each way out of the pause menu (level button, home button, Escape) must restore the time
		// scale to 1 before the next scene.
		Game.Click("ButtonLevel-button");
		Game.ToScene("SceneLevels", 1f);
		Assert.Equal(1f, Time.timeScale);

		Game.Play("SceneMatematicas1-v2");
		Game.StartLevel();
		Game.Click("BotonPausaOff");
		Game.Click("ButtonHome-button");
		Game.ToScene("SceneMain", 1f);
		Assert.Equal(1f, Time.timeScale);

		Game.Play("SceneMatematicas1-v2");
		Game.StartLevel();
		Game.Click("BotonPausaOff");
		Host.Key(KeyCode.Escape);
		Game.ToScene("SceneLevels", 1f);
		Assert.Equal(1f, Time.timeScale);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void ResumingTheAppAsksToLogInAgain()
	{
		Game.Play("SceneMatematicas1-v2");
		Game.StartLevel();
		// A pause and resume of the app logs the player out and freezes time behind the confirm
		// alert, and accepting it restores both while the level stays built.
		Host.Pause(true);
		Host.Pause(false);
		Assert.Equal(0f, Time.timeScale);
		Assert.False(PlayerController.getInstance()._login);
		Assert.True(Game.Shows(Game.Text.AlertConfirmPlayer));
		Host.Frame();
		Game.Click(Game.Text.ButtonAcceptLowCase);
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Host.RunUntil(() => PlayerController.getInstance()._login, 1f));
		Assert.NotNull(Game.Level<LevelController>());
	}

	[Fact]
	public void FinishedLevelSendsItsPlaysAndTheServerRaisesTheLevel()
	{
		using (PlataformaServer srv = Server.Start())
		{
			srv.SetSubscribed("mario", true);
			string prefs = Game.NewPrefs();
			// The server's stored level is passed as both the level played and the player's level.
			int before = srv.Levels("mario")["bit-sumas-y-restas"];
			Game.Play("SceneMatematicas1-v2", before, before, srv.Url, prefs, "mario", "luna456");
			Game.StartLevel();
			// Plays are counted before the level so that the wait below detects the new one.
			int plays = srv.Plays("mario").Count;
			while (Game.Level<LevelController>() != null) Matematicas1Tests.SolveExercise();
			Assert.True(Host.RunUntil(() => srv.Plays("mario").Count > plays, 3f));
			// The last play sent carries a descripcion made of five dash-separated numbers.
			Assert.Matches("\"descripcion\":\"[0-9]+-[0-9]+-[0-9]+-[0-9]+-[0-9]+\"", srv.Plays("mario").Last());
			Assert.Equal(before + 1, srv.Levels("mario")["bit-sumas-y-restas"]);
			Assert.True(Host.RunUntil(() => GamesManager.getInstance().myGameSelect.Configgamelevel == before + 1, 1f));
			// Once the play has been sent, the player's metrics queue is empty.
			Assert.Empty(PlayerController.getInstance()._enanoActual._metrics);
		}
	}

	[Fact]
	public void OfflinePlaysStayUntilTheNextSend()
	{
		// The prefs path is made outside both server blocks, so the second run reads what the
		// first one stored.
		string prefs = Game.NewPrefs();
		using (PlataformaServer srv = Server.Start())
		{
			srv.SetSubscribed("mario", true);
			Game.Play("SceneMatematicas1-v2", 1, 1, srv.Url, prefs, "mario", "luna456");
		}
		Game.StartLevel();
		while (Game.Level<LevelController>() != null) Matematicas1Tests.SolveExercise();
		Host.RunSeconds(1f);
		Assert.Single(PlayerController.getInstance()._enanoActual._metrics);
		Assert.Contains("descripcion", File.ReadAllText(prefs));

		using (PlataformaServer srv = Server.Start())
		{
			srv.SetSubscribed("mario", true);
			int plays = srv.Plays("mario").Count;
			// A new run on the same prefs sends the stored play after the login accept, exactly
			// one more than before.
			Game.Start(server: srv.Url, prefs: prefs);
			Game.ToScene("SceneLogin");
			Game.Click(Game.Text.ButtonAcceptLowCase);
			Assert.True(Host.RunUntil(() => srv.Plays("mario").Count == plays + 1, 2f));
		}
	}
}
