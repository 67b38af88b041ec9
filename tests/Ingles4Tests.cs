using System.Collections.Generic;
using System.Linq;
using EngineHost;
using UnityEngine;
using Xunit;

public class Ingles4Tests
{
	static LevelControllerIngles4 Level { get { return Game.Level<LevelControllerIngles4>(); } }
	static JugadaRespuestasIngles4 Move { get { return Game.Field<List<JugadaRespuestasIngles4>>(Level, "actualJugadaRespuestas")[Level.move]; } }
	static string Question { get { return Game.Field<TextMesh>(Level, "questiontext").text; } }
	static GameObject Hen { get { return Host.FindAny("GEHen"); } }
	static List<GameObject> Eggs { get { return Host.Objects.FindAll(o => o.GetComponent<AnswerControllerIngles4>() != null); } }

	// The eggs grown, one saucer (the last one hit has flown off) and the game running.
	static bool Ready()
	{
		return Level.startGame && !Level.blockButton && Eggs.Count == 4 && Eggs.All(e => e.transform.localScale.x > 0.9f) && Host.FindAll("GEOvni(Clone)").Count == 1;
	}

	// Pulls back from the hen to the point that fires the bullet at where the saucer will be, and lets go.
	static void PullAndShoot()
	{
		GameObject ovni = Game.Field<GameObject>(Level, "GEInstantiateOvni");
		Vector2 o0 = ovni.transform.position;
		Host.Frame();
		Vector2 o1 = ovni.transform.position, ov = (o1 - o0) / Time.deltaTime;
		DragShotMoverIngles4 d = Hen.GetComponent<DragShotMoverIngles4>();
		float k = d.GEBullet.GetComponent<Rigidbody2D>().mass / Time.fixedDeltaTime / d.magMultiplier, dt = Time.fixedDeltaTime;
		Host.PointerDown(Host.ScreenPointOf(Hen));
		// The hen turns toward the pointer and its cannon with it: aim again from where the cannon went.
		for (int i = 0; i < 4; i++)
		{
			Vector2 p0 = d.GECanon.transform.position, v0 = Vector2.zero;
			for (float t = 0.3f; t < 2f && (v0 == Vector2.zero || v0.magnitude * k > d.magBase * 0.95f); t += 0.02f)
				v0 = (o1 + ov * (t + dt) - p0 - Physics2D.gravity * ((t * t + t * dt) / 2)) / t;
			Host.PointerMove(Host.ScreenPointOf((Vector3)((Vector2)Hen.transform.position - v0 * k)));
		}
		Host.PointerUp();
	}

	// Picks the egg with the right answer (or a wrong one) and shoots it into the saucer; gives the
	// question it answered.
	static JugadaRespuestasIngles4 Shoot(bool right)
	{
		Assert.True(Host.RunUntil(Ready, 10f), "not ready to shoot");
		int done = Level.exerciseNow;
		JugadaRespuestasIngles4 move = Move;
		Host.TapObject(Eggs.Find(e => (e.GetComponent<AnswerControllerIngles4>().answerindex == Move.indicerespuestacorrecta) == right));
		Host.RunSeconds(0.9f);
		PullAndShoot();
		Assert.True(Host.RunUntil(() => Level.exerciseNow != done, 3f), "missed");
		return move;
	}

	// Picks the right answer of each question of the bonus round, then waits for the game again.
	static void PlayBonus()
	{
		Game.PlayBonus();
		Assert.Equal(2, Level.scalefactorBonus);
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	[InlineData(4)]
	public void EachLevelPlaysFromStartMenuToEndMenu(int n)
	{
		Game.Play("SceneIngles4", n, 4);
		Game.StartLevel();
		Assert.True(Host.RunUntil(Ready, 10f));
		string asked = Question;
		Shoot(false);
		Assert.Equal(0, Level.score);
		Assert.True(Host.RunUntil(() => Question != asked && Question.Contains("_____"), 3f), "no next question");
		for (int i = 1; i < Level.exercise; i++)
		{
			int score = Level.score;
			JugadaRespuestasIngles4 move = Shoot(true);
			Assert.Equal(i + 1, Level.exerciseNow);
			Assert.True(Level.score > score);
			// The third right in a row clears the question for the bonus round.
			if (i % 3 == 0) PlayBonus();
			else Assert.Contains("<color=lime>" + move.respuestas[move.indicerespuestacorrecta] + "</color>", Question);
		}
		Assert.True(Game.Shows(Game.Text.ButtonRepeat, 5f));
		Assert.Equal(3, MenuEndController.star);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void ShotsWithoutAnEggOrInTheFartZoneFireNothingAndTheGameGoesOn()
	{
		Game.Play("SceneIngles4");
		Game.StartLevel();
		Assert.True(Host.RunUntil(Ready, 10f));
		Host.DragObject(Hen, Hen.transform.position + new Vector3(-1, -1, 0));
		Assert.Equal("Choose an\negg first!", Object.FindObjectOfType<TextoEfimero>().TextGO.GetComponent<TextMesh>().text);
		Host.TapObject(Eggs[0]);
		Host.RunSeconds(0.9f);
		Host.DragObject(Hen, Hen.transform.position + new Vector3(1.5f, -1.5f, 0));
		Assert.Null(Host.FindAny("GEBulletIngles4"));
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Hen.GetComponent<DragShotMoverIngles4>().GEArrow.activeSelf);
		float left = Level.timeLeft;
		Host.RunSeconds(1);
		Assert.True(Level.timeLeft < left);
		PullAndShoot();
		Assert.True(Host.RunUntil(() => Level.exerciseNow == 1, 3f), "missed");
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void WithNoHensLeftTheSaucerGoesHomeAndTheLevelEnds()
	{
		Game.Play("SceneIngles4", 4, 4);
		Game.StartLevel();
		LevelControllerIngles4 level = Level;
		Assert.True(Host.RunUntil(() => level.finished, 60f));
		Assert.True(level.timeLeft > 0);
		Assert.Equal(0, level.exerciseNow);
		Assert.Empty(Host.Objects.FindAll(o => o.GetComponent<ChikenControllerIngles4>() != null));
		Assert.True(Game.Shows("CERRAR", 10f));
		Game.Click("CERRAR");
		Assert.True(Game.Shows(Game.Text.ButtonRepeat, 10f));
		Assert.Empty(Host.Errors);
	}
}
