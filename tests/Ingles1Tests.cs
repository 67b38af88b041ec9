/*
 * Tests SceneIngles1, whose level 1 is a dialogue and whose levels 2 to 4 use the three-cloud
 * answer controller. The helpers read private fields by reflection (move, jugadasLevel,
 * actualJugadaRespuestas, canclick, exercise) to learn the current move and its correct answer
 * index. They then poll for an open, idle cloud of that level whose answer does or does not match,
 * and tap it. Assertions check hearts, the shown phrases, the sounds the host has logged, the sky
 * sprite and the end menu's stars and player level.
 */
using System.Collections.Generic;
using EngineHost;
using UnityEngine;
using Xunit;

public class Ingles1Tests
{
	/// <summary>
	/// The five cloud objects that are scanned; each cloud's text object has the same name with
	/// Nube replaced by Texto.
	/// </summary>
	static readonly string[] Clouds = { "NubeCentro", "NubeArrIzq", "NubeArrDer", "NubeAbjIzq", "NubeAbjDer" };

	// Opens the game at level n and starts it.
	static MonoBehaviour Start(int n)
	{
		Game.Play("SceneIngles1", n, n);
		Game.StartLevel();
		return Level();
	}

	// The level's controller: the dialogue of level 1, or the three clouds of levels 2 to 4.
	static MonoBehaviour Level()
	{
		// The dialogue controller is tried first; if it is absent, the three-cloud controller is
		// returned.
		MonoBehaviour dialogue = Game.Level<LevelSecuencialControllerIngles1>();
		return dialogue != null ? dialogue : Game.Level<LevelAnswersControllerIngles1>();
	}

	static JugadaRespuestasIngles1 Move(MonoBehaviour level)
	{
		// Both controllers keep the current index in a private move field, but the dialogue holds
		// its moves in jugadasLevel.LevelMoves1 and the cloud levels in actualJugadaRespuestas.
		int move = Game.Field<int>(level, "move");
		if (level is LevelSecuencialControllerIngles1) return Game.Field<JugadasLevelIngles1>(level, "jugadasLevel").LevelMoves1[move];
		return Game.Field<List<JugadaRespuestasIngles1>>(level, "actualJugadaRespuestas")[move];
	}

	/// <summary>
	/// Line breaks become spaces so that wrapped text compares equal to a phrase on one line.
	/// </summary>
	static string Text(string name) { return GameObject.Find(name).GetComponent<TextMesh>().text.Replace("\n", " "); }

	static int Lives(MonoBehaviour level)
	{
		// The dialogue's hearts use HeartsControllerIngles1; otherwise the generic
		// HeartsController is read.
		HeartsControllerIngles1 hearts = level.GetComponentInChildren<HeartsControllerIngles1>();
		return hearts != null ? hearts.actualLives : level.GetComponentInChildren<HeartsController>().actualLives;
	}

	// An open cloud with the right phrase (or a wrong one), once the level takes taps.
	static GameObject Cloud(MonoBehaviour level, bool right)
	{
		GameObject found = null;
		// Polls for up to 15 seconds, resetting found on each pass. A cloud qualifies only while
		// canclick is true, and only if it is open, belongs to this level and plays GloboIdle, and
		// whether its answerindex equals the correct index must match right. When several qualify,
		// the last one scanned is taken.
		Assert.True(Host.RunUntil(() =>
		{
			found = null;
			if (level == null || !Game.Field<bool>(level, "canclick")) return false;
			foreach (string name in Clouds)
			{
				AnswerControllerIngles1 a = GameObject.Find(name).GetComponent<AnswerControllerIngles1>();
				if (a.isAbierto && a.GELevel == level.gameObject && a.animation.IsPlaying("GloboIdle") && (a.answerindex == Move(level).indicerespuestacorrecta) == right) found = a.gameObject;
			}
			return found != null;
		}, 15f), "no cloud");
		return found;
	}

	// Taps the right cloud of each move (a wrong one first at move wrongAt): the voice says the phrase
	// and the robot's bubble shows it; up to the end menu.
	static void PlayToEnd(MonoBehaviour level, int wrongAt = -1)
	{
		// The number of moves is the list's count in the dialogue and the private exercise field
		// in the cloud levels.
		int moves = level is LevelSecuencialControllerIngles1 ? Game.Field<JugadasLevelIngles1>(level, "jugadasLevel").LevelMoves1.Count : Game.Field<int>(level, "exercise");
		for (int i = 0; i < moves; i++)
		{
			JugadaRespuestasIngles1 move = Move(level);
			if (i == wrongAt)
			{
				// A wrong tap must cost exactly one heart and leave the very same move object in
				// place.
				int lives = Lives(level);
				Host.TapObject(Cloud(level, false));
				Assert.Equal(lives - 1, Lives(level));
				Assert.Same(move, Move(level));
			}
			GameObject right = Cloud(level, true);
			// The phrase shown in the right cloud must equal the move's correct answer text.
			string phrase = right.GetComponentInChildren<TextMesh>().text.Replace("\n", " ");
			Assert.Equal(move.respuestas[move.indicerespuestacorrecta], phrase);
			// Only the sounds logged after this tap are searched, through GetRange from the
			// earlier count, for the Respuesta clip of the correct answer.
			int sounds = Host.Sounds.Count;
			Host.TapObject(right);
			Assert.Contains("Respuesta" + move.respuestasaudios[move.indicerespuestacorrecta], Host.Sounds.GetRange(sounds, Host.Sounds.Count - sounds));
			Assert.True(Host.RunUntil(() => Text("TextoPalique") == phrase, 2f));
			// After the last move there is no next move to wait for; the end menu is checked
			// instead.
			if (i < moves - 1) Assert.True(Host.RunUntil(() => Move(level) != move, 10f));
		}
		Assert.True(Game.Shows(Game.Text.ButtonRepeat, 5f));
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	[InlineData(4)]
	public void LevelPlaysFromStartMenuToEndMenu(int n)
	{
		// Level 1 takes one wrong tap at move 1 and the other levels one at move 0, and still ends
		// with three stars. The player's level rises to n+1, capped at 4; for example n=4 leaves
		// it at 4.
		PlayToEnd(Start(n), n == 1 ? 1 : 0);
		Assert.Equal(3, MenuEndController.star);
		Assert.Equal(System.Math.Min(n + 1, 4), PlayerController.getInstance()._level);
		Assert.Empty(Host.Errors);
	}

	static string Sky() { return GameObject.Find("BackgroundLevel").GetComponent<SpriteRenderer>().sprite.name; }

	[Fact]
	public void TheDialogueOpensWithHelloAloneThenKeepsItsFivePhrasesAsTheSkyTurnsToNight()
	{
		LevelSecuencialControllerIngles1 level = (LevelSecuencialControllerIngles1)Start(1);
		GameObject hello = Cloud(level, true);
		Assert.Equal("NubeCentro", hello.name);
		Assert.Equal("Hello!", Text("TextoCentro"));
		// Of all the objects with an answer controller, only the centre cloud is open at the
		// start.
		Assert.Single(Host.Objects.FindAll(o => o.GetComponent<AnswerControllerIngles1>() != null && o.GetComponent<AnswerControllerIngles1>().isAbierto));
		Host.TapObject(hello);
		// The sky sprite expected at each of the five moves after the greeting; the last three are
		// the same.
		string[] skies = { "FondoDia", "FondoTarde", "FondoNoche", "FondoNoche", "FondoNoche" };
		string[] phrases = null;
		for (int move = 1; move <= 5; move++)
		{
			GameObject right = Cloud(level, true);
			string[] shown = System.Array.ConvertAll(Clouds, c => Text(c.Replace("Nube", "Texto")));
			// The five phrases shown at the first move must stay the same for every later move,
			// while the question text follows the move.
			if (phrases == null) phrases = shown;
			Assert.Equal(phrases, shown);
			Assert.Equal(Move(level).pregunta, Text("questiontext"));
			Assert.Equal(skies[move - 1], Sky());
			Host.TapObject(right);
		}
		Assert.True(Game.Shows(Game.Text.ButtonRepeat, 5f));
		// After the dialogue ends, the sky is back to its first sprite.
		Assert.Equal("FondoDia", Sky());
	}

	[Fact]
	public void LostHeartsEndTheDialogueAtTheEndMenuAndRepeatPlaysItAgain()
	{
		LevelSecuencialControllerIngles1 level = (LevelSecuencialControllerIngles1)Start(1);
		for (int i = 0; i < 3; i++) Host.TapObject(Cloud(level, true));
		// After three right answers, the test waits for move 3 before the three wrong taps end the
		// dialogue.
		Assert.True(Host.RunUntil(() => level.move == 3, 10f));
		for (int i = 0; i < 3; i++) Host.TapObject(Cloud(level, false));
		Assert.True(Game.Shows(Game.Text.ButtonRepeat, 3f));
		Assert.Equal(2, MenuEndController.star);
		Assert.Equal(10, MenuEndController.score);
		Assert.Equal("FondoDia", Sky());
		Game.Click(Game.Text.ButtonRepeat);
		Game.StartLevel();
		// The controller is looked up again after Repeat instead of reusing the old reference.
		PlayToEnd(Level());
		Assert.Equal(3, MenuEndController.star);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void LostHeartsInTheThreeCloudLevelsShowTheBubbleThenSolutions()
	{
		MonoBehaviour level = Start(3);
		// Level 3 takes wrong, wrong, right, wrong: the third wrong tap ends the game even with a
		// right answer between them.
		Host.TapObject(Cloud(level, false));
		Host.TapObject(Cloud(level, false));
		Host.TapObject(Cloud(level, true));
		Host.TapObject(Cloud(level, false));
		Assert.True(Host.RunUntil(() => Host.FindAny("GEFinishGame(Clone)") != null, 1f));
		Assert.Equal("Se acabó el juego", Host.FindAny("GEFinishGame(Clone)").GetComponentInChildren<TextMesh>().text);
		Assert.True(Game.Shows("How old are you? - I'm eight years old.", 3f));
		Game.Click("CERRAR");
		Assert.True(Game.Shows(Game.Text.ButtonRepeat));
		Assert.Equal(0, MenuEndController.star);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void TheVoiceRepeatsOnItsButtonAndWaitsThroughThePause()
	{
		MonoBehaviour level = Start(2);
		Cloud(level, true);
		// The question voice is the camera's AudioSource clip, named Pregunta plus the move's
		// preguntaaudio.
		string question = "Pregunta" + Move(level).preguntaaudio;
		AudioSource voice = Camera.main.GetComponent<AudioSource>();
		Assert.Equal(question, voice.clip.name);
		int sounds = Host.Sounds.Count;
		Host.TapObject(GameObject.Find("BotonRepetirIngles1"));
		// The repeat button logs exactly the question clip as the next sound.
		Assert.Equal(question, Host.Sounds[sounds]);
		Assert.True(voice.isPlaying);
		Game.Click("BotonPausaOff");
		Host.RunSeconds(3);
		// While paused for three seconds the voice is not playing; on resume it plays again
		// without logging another sound, so the count grows only by the repeat.
		Assert.False(voice.isPlaying);
		Game.Click("ButtonPlay-button");
		Assert.True(voice.isPlaying);
		Assert.Equal(sounds + 1, Host.Sounds.Count);
	}
}
