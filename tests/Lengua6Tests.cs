using System;
using System.Collections.Generic;
using System.Linq;
using EngineHost;
using UnityEngine;
using Xunit;

public class Lengua6Tests
{
	static Level1Lengua6 level;
	static HeartsController hearts;
	static int[][] groups = { new[] { 5, 6 }, new[] { 7, 8, 9 }, new[] { 10, 11 }, new[] { 12, 13, 14 }, new[] { 15, 16, 17 }, new[] { 18, 19, 20 }, new[] { 21, 22, 23 } };

	// Opens level n from JUGAR (or, with 0, the level on screen again) and starts it.
	static void Start(int n)
	{
		if (n > 0) Game.Play("SceneLengua6", n, 4);
		Game.StartLevel();
		level = Game.Level<Level1Lengua6>();
		last.Clear();
		hearts = level.GEInstantiateHeartController.GetComponent<HeartsController>();
	}

	static int Category(GameObject chain) { return chain.GetComponentInChildren<AnswerControllerLengua6>().answerindex; }
	static bool Right(GameObject o) { return o.name.StartsWith("tribelula") && Category(o) == o.GetComponentInChildren<BadHitControllerLengua6>().jugadaCorrecta; }
	static bool Wrong(GameObject o) { return o.name.StartsWith("tribelula") && !Right(o); }
	static bool Fly(GameObject o) { return o.name.StartsWith("Picus"); }
	static bool Star(GameObject o) { return o.name.StartsWith("Star"); }
	static List<GameObject> Catchable() { return Host.Objects.FindAll(o => o.transform.parent == null && (o.name.StartsWith("tribelula") || Fly(o) || Star(o))); }

	static float Angle(Vector3 v) { return Mathf.Atan2(v.y, v.x) * Mathf.Rad2Deg; }
	static float Turn(float a, float b) { float d = (b - a) % 360; return d > 180 ? d - 360 : d < -180 ? d + 360 : d; }

	// Each part the tongue can catch, where it will be when the tip (36 units a second) gets there.
	static Dictionary<Collider2D, Vector3> last = new Dictionary<Collider2D, Vector3>();
	static List<KeyValuePair<GameObject, Vector3>> Parts(Vector3 from)
	{
		var parts = Catchable().SelectMany(o => o.GetComponentsInChildren<Collider2D>().Where(c => c.enabled).Select(c => new KeyValuePair<GameObject, Collider2D>(o, c))).ToList();
		var ahead = parts.Select(kv =>
		{
			Vector3 p = kv.Value.bounds.center, q;
			Vector3 v = last.TryGetValue(kv.Value, out q) ? (p - q) / 0.02f : Vector3.zero;
			return new KeyValuePair<GameObject, Vector3>(kv.Key, p + v * ((p - from).magnitude / 36f + 0.04f));
		}).ToList();
		last = parts.ToDictionary(kv => kv.Value, kv => kv.Value.bounds.center);
		return ahead;
	}

	// Presses Bulgo and lets go when its tongue, a frame on, points at a wanted part with nothing else on
	// its way; after three seconds without one (or with none on screen), when it points aside at nothing.
	// Returns what the tongue caught, with whether it was wanted then, or null; waits for the round's end
	// (or null if the level ends).
	static string Shoot(Func<GameObject, bool> wanted)
	{
		Assert.True(Host.RunUntil(() => GameObject.Find("Bulgo(Clone)") != null || level.waitToFinish, 10), "no Bulgo");
		Host.RunSeconds(1.1f);
		if (level.waitToFinish) return null;
		GameObject bulgo = GameObject.Find("Bulgo(Clone)");
		bool none = wanted == null || !Catchable().Exists(o => wanted(o));
		Transform tongue = bulgo.transform.Find("Tongue"), box = tongue.Find("TongueSprite/TongueAnim/boxColl");
		Host.PointerDown(Host.ScreenPointOf(bulgo));
		for (int i = 0; ; i++)
		{
			Assert.True(i < 1000, "no shot");
			if (level.waitToFinish) { Host.PointerUp(); return null; }
			float a = Angle(tongue.up), z = bulgo.transform.eulerAngles.z;
			Host.Frame();
			float w = Turn(a, Angle(tongue.up));
			Vector3 from = tongue.position, dir = Quaternion.Euler(0, 0, w) * tongue.up;
			var ahead = Parts(from).Select(kv => new { o = kv.Key, along = Vector3.Dot(kv.Value - from, dir), off = Vector3.Cross(dir, kv.Value - from).magnitude })
				.Where(x => x.along > 0 && x.along < 9.5f).ToList();
			// Not where the sweep turns.
			if (w == 0 || Math.Abs(Turn(a, z + 170)) < 4 || Math.Abs(Turn(a, z + 10)) < 4) continue;
			bool give = none || i > 150;
			var target = give ? null : ahead.Where(x => wanted(x.o) && x.off < 0.25f).OrderBy(x => x.along).FirstOrDefault();
			if (target != null ? !ahead.Any(x => !wanted(x.o) && x.along < target.along + 0.5f && x.off < 0.8f) : give && Math.Abs(Turn(z + 90, a + w)) > 60 && !ahead.Any(x => x.off < 1.4f)) break;
		}
		Host.PointerUp();
		string caught = null;
		Host.RunUntil(() =>
		{
			if (box.childCount > 0) caught = box.GetChild(0).name + (wanted != null && wanted(box.GetChild(0).gameObject) ? "" : " (unwanted)");
			return caught != null || !box.GetComponent<Collider2D>().enabled;
		}, 1);
		Assert.True(Host.RunUntil(() => bulgo == null, 5), "the round does not end");
		return caught;
	}

	// Shoots round after round until the tongue catches something, which must be wanted.
	static string Catch(Func<GameObject, bool> wanted)
	{
		string caught;
		do { Assert.False(level.waitToFinish, "the level ended"); caught = Shoot(wanted); } while (caught == null);
		Assert.DoesNotContain("unwanted", caught);
		return caught;
	}

	[Fact]
	public void EachLevelPlaysFromStartMenuToEndMenu()
	{
		for (int n = 1; n <= 4; n++)
		{
			Start(n);
			Catch(Wrong);
			Assert.Equal(2, hearts.actualLives);
			Catch(Fly);
			Assert.Equal(1, hearts.actualLives);
			Assert.Equal(0, level.exerciseNow);
			for (int i = 1; i <= 10; i++)
			{
				Catch(Right);
				Assert.Equal(i, level.exerciseNow);
			}
			Assert.True(Game.Shows(Game.Text.ButtonRepeat, 3f));
			Assert.Equal(3, MenuEndController.star);
			Assert.True(Host.RunUntil(() => Catchable().Count == 0, 5));
			Assert.Null(GameObject.Find("Bulgo(Clone)"));
			Assert.Empty(Host.Errors);
		}
	}

	// A star, in a round out of ten, gives the bonus its name tells (1 slow aim, 2 quick aim, 3 a heart),
	// and the aim is back to its speed 10 s on; catching it scores nothing. Missing every other round, the
	// level is played again until a star comes.
	[Fact]
	public void AStarGivesItsBonus()
	{
		Start(1);
		string star = null;
		for (int n = 0; star == null; n++)
		{
			Assert.True(n < 4, "no star");
			if (n > 0)
			{
				Assert.True(Game.Shows(Game.Text.ButtonRepeat, 10f));
				Game.Click(Game.Text.ButtonRepeat);
				Start(0);
			}
			Catch(Fly);
			while (star == null && !level.waitToFinish) star = Shoot(Star);
		}
		Assert.DoesNotContain("unwanted", star);
		float speed = level.TongueInitVelocity;
		Assert.Equal(2, hearts.actualLives + (star == "Star3" ? -1 : 0));
		Assert.Equal(star == "Star1" ? speed * 2 : star == "Star2" ? speed / 2 : speed, level.TongueVelocity);
		Host.RunSeconds(10);
		Assert.Equal(speed, level.TongueVelocity);
		Assert.Equal(0, level.exerciseNow);
		Assert.Empty(Host.Errors);
	}

	// The tongue out and back with nothing: no score, no heart, and a new Bulgo with new chains.
	[Fact]
	public void AMissEndsTheRoundWithoutScoreOrHeart()
	{
		Start(2);
		List<GameObject> chains = Catchable().FindAll(o => o.name.StartsWith("tribelula"));
		Assert.Equal(3, chains.Count);
		Assert.Null(Shoot(null));
		Assert.Equal(0, level.exerciseNow);
		Assert.Equal(3, hearts.actualLives);
		Assert.True(chains.All(c => c == null));
		Assert.True(Host.RunUntil(() => GameObject.Find("Bulgo(Clone)") != null, 2));
		Assert.Equal(3, Catchable().Count(o => o.name.StartsWith("tribelula")));
		Assert.Empty(Host.Errors);
	}

	// Each round the cloud names the category of chain 0; the other chains come from its group (any
	// chain for 1-4); each chain shows, one a segment, the forms of an entry of its category.
	[Fact]
	public void EachRoundNamesItsCategoryAndDrawsItsChainsFromItsGroup()
	{
		string[] names = "RAÍZ DESINENCIAS REGULAR IRREGULAR SIMPLES COMPUESTOS 1ªCONJUGACION 2ªCONJUGACION 3ªCONJUGACION SINGULAR PLURAL 1ªPERSONA 2ªPERSONA 3ªPERSONA INFINITIVOS GERUNDIOS PARTICIPIO PRESENTE PASADO FUTURO INDICATIVO SUBJUNTIVO IMPERATIVO".Split(' ');
		for (int n = 1; n <= 3; n++)
		{
			Start(n);
			for (int round = 0; round < 5; round++)
			{
				Host.RunSeconds(1.5f);
				List<GameObject> chains = Catchable().FindAll(o => o.name.StartsWith("tribelula"));
				int correct = chains[0].GetComponentInChildren<BadHitControllerLengua6>().jugadaCorrecta;
				Assert.Equal(correct, Category(GameObject.Find("tribelula0")));
				Assert.Contains(names[correct - 1], GameObject.Find("Nube(Clone)").GetComponentsInChildren<TextMesh>().Select(t => t.text));
				int[] group = groups.FirstOrDefault(g => g.Contains(correct));
				foreach (GameObject chain in chains)
				{
					Assert.True(group == null || group.Contains(Category(chain)));
					List<string> shown = chain.GetComponentsInChildren<TextMesh>().Select(t => t.text).OrderBy(t => t).ToList();
					Assert.Contains(level.actualJugadaRespuestas, j => j.tipopalabra == Category(chain) && j.respuestas.OrderBy(t => t).SequenceEqual(shown));
				}
				Catch(Right);
			}
		}
		Assert.Empty(Host.Errors);
	}
}
