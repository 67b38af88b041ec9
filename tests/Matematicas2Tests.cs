/*
 * Plays the clock game, in which three robot slots each hold one answer behind a door and the
 * player taps the one with the right time. Robot polls for up to 15 seconds for a slot whose
 * answer index does or does not match the current move's correct index and whose door is in the
 * wanted state; Move reads that current move from the level's private list by level.move. Tests
 * cover right and wrong taps, losing all hearts and repeating, and how analog robots draw their
 * times and door backgrounds.
 */
using System.Collections.Generic;
using EngineHost;
using UnityEngine;
using Xunit;

public class Matematicas2Tests
{
	/// <summary>
	/// Slot i pairs with the object Door(i + 1)Background in the analog test.
	/// </summary>
	static readonly string[] Slots = { "RobotIzq", "RobotCentro", "RobotDer" };

	static JugadaRespuestasMatematicas2 Move(LevelAnswersControllerMatematicas2 level)
	{
		return Game.Field<List<JugadaRespuestasMatematicas2>>(level, "actualJugadaRespuestas")[level.move];
	}

	// The robot slot showing the right answer (or a wrong one), once its door is open (or closed).
	static GameObject Robot(LevelAnswersControllerMatematicas2 level, bool right, bool open = true)
	{
		GameObject found = null;
		Assert.True(Host.RunUntil(() =>
		{
			// While blockButton is set no slot is chosen.
			if (level.blockButton) return false;
			found = System.Array.Find(Slots, s =>
			{
				NuevoRobotMatematicas2 r = GameObject.Find(s).GetComponent<NuevoRobotMatematicas2>();
				// A slot counts only once its GELevel is set; comparing ClosedDoor with open means
				// open false picks a slot whose door is still closed.
				return r.GELevel != null && (r.answerindex == Move(level).indicerespuestacorrecta) == right && r.GEDoor.GetComponent<StatusDoor>().ClosedDoor != open;
			}) is string name ? GameObject.Find(name) : null;
			return found != null;
		}, 15f), "no robot");
		return found;
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	[InlineData(4)]
	public void LevelPlaysFromStartMenuToEndMenu(int n)
	{
		Game.Play("SceneMatematicas2", n, n);
		Game.StartLevel();
		LevelAnswersControllerMatematicas2 level = Game.Level<LevelAnswersControllerMatematicas2>();
		HeartsController hearts = level.GetComponentInChildren<HeartsController>();
		// The right robot is tapped while its door is closed and the exercise stays at 0, so that
		// tap does not answer; the wrong tap then costs a heart without advancing.
		Host.TapObject(Robot(level, true, false));
		Host.Frames(5);
		Assert.Equal(0, level.exerciseNow);
		Host.TapObject(Robot(level, false));
		Host.Frames(5);
		Assert.Equal(0, level.exerciseNow);
		Assert.Equal(2, hearts.actualLives);
		PlayToEnd(level);
		Assert.True(level.score > 0);
		Assert.Equal(3, MenuEndController.star);
		// The saved level is one above the level played, capped at 4, so level 4 leaves it at 4.
		Assert.Equal(System.Math.Min(n + 1, 4), PlayerController.getInstance()._level);
		Assert.Empty(Host.Errors);
	}

	// Taps the right robot of each time asked (on the clock or said by the robot), up to the end menu.
	static void PlayToEnd(LevelAnswersControllerMatematicas2 level)
	{
		for (int i = 1; i <= level.exercise; i++)
		{
			GameObject right = Robot(level, true);
			JugadaRespuestasMatematicas2 move = Move(level);
			// Type 1 questions show the clock RelojPregunta; others print the question, compared
			// with newlines turned into spaces.
			if (move.tipopregunta == 1) Assert.NotNull(GameObject.Find("RelojPregunta"));
			else Assert.Equal(move.pregunta, GameObject.Find("questiontextSuperior").GetComponent<TextMesh>().text.Replace("\n", " "));
			Host.TapObject(right);
			Assert.Equal(i, level.exerciseNow);
			// Before each next exercise the current move must change to another object; after the
			// last one the end menu is awaited instead.
			if (i < level.exercise) Assert.True(Host.RunUntil(() => Move(level) != move, 5f));
		}
		Assert.True(Game.Shows(Game.Text.ButtonRepeat, 5f));
	}

	[Fact]
	public void ThreeWrongRobotsEndTheLevelAndRepeatPlaysAllTheTimesAgain()
	{
		Game.Play("SceneMatematicas2", 2, 2);
		Game.StartLevel();
		LevelAnswersControllerMatematicas2 level = Game.Level<LevelAnswersControllerMatematicas2>();
		// Three wrong taps with a right one between them still end the game, so the wrongs need
		// not come in a row.
		Host.TapObject(Robot(level, false));
		Host.TapObject(Robot(level, false));
		Host.TapObject(Robot(level, true));
		Host.TapObject(Robot(level, false));
		Assert.True(Host.RunUntil(() => Host.FindAny("GEFinishGame(Clone)") != null, 1f));
		Assert.Equal("Se acabó el juego", Host.FindAny("GEFinishGame(Clone)").GetComponentInChildren<TextMesh>().text);
		Assert.True(Game.Shows("CERRAR", 5f));
		Game.Click("CERRAR");
		Assert.True(Game.Shows(Game.Text.ButtonRepeat, 5f));
		// Losing leaves zero stars; repeat reloads the start menu and a full right play then earns
		// three.
		Assert.Equal(0, MenuEndController.star);
		Game.Click(Game.Text.ButtonRepeat);
		Assert.True(Host.RunUntil(() => Host.FindControl("StartPlay-button") != null, 3f));
		Game.StartLevel();
		PlayToEnd(Game.Level<LevelAnswersControllerMatematicas2>());
		Assert.Equal(3, MenuEndController.star);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void AnalogRobotsShowTheirTimeAndDoorsTheTimeOfDay()
	{
		Game.Play("SceneMatematicas2", 4, 4);
		Game.StartLevel();
		LevelAnswersControllerMatematicas2 level = Game.Level<LevelAnswersControllerMatematicas2>();
		for (int k = 0; k < 3; k++)
		{
			GameObject right = Robot(level, true);
			for (int i = 0; i < 3; i++)
			{
				NuevoRobotMatematicas2 r = GameObject.Find(Slots[i]).GetComponent<NuevoRobotMatematicas2>();
				// Each answer is read as hour and minute around a colon.
				string[] time = Move(level).respuestas[r.answerindex].Split(':');
				int h = int.Parse(time[0]), m = int.Parse(time[1]);
				ClockAnalogRobotito clock = r.Robot.GetComponent<ClockAnalogRobotito>();
				// Hands turn 30 degrees per hour and 6 per minute, within one degree; for 3:15
				// both sit at −90.
				Assert.True(Quaternion.Angle(clock.hour.transform.localRotation, Quaternion.Euler(0, 0, -h * 30)) < 1);
				Assert.True(Quaternion.Angle(clock.minutes.transform.localRotation, Quaternion.Euler(0, 0, -m * 6)) < 1);
				// Hours 7 to 15 use the first background, 16 to 19 the second and all others the
				// third.
				string background = h >= 7 && h <= 15 ? "spriteDoorBackground1" : h > 15 && h < 20 ? "spriteDoorBackground2" : "spriteDoorBackground3";
				Assert.Equal(background, GameObject.Find("Door" + (i + 1) + "Background").GetComponent<SpriteRenderer>().sprite.name);
			}
			Host.TapObject(right);
		}
	}
}
