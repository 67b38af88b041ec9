/*
 * Plays the sixth maths scene, where a scrolling ship climbs on each tap of the jump button and
 * must reach the bubble with the right answer. Start opens a level and keeps its controller in the
 * shared static level used by every helper. Fly taps or waits one frame at a time to hold a target
 * height; Play feeds it the right bubble's height passed through Dodge, which swaps in a height
 * above or below a nearby asteroid or enemy. The tests check lost hearts, shooting, star effects
 * on scroll speed and reaching the end menu.
 */
using System;
using System.Linq;
using EngineHost;
using UnityEngine;
using Xunit;

public class Matematicas6Tests
{
	static LevelControllerMatematicas6 level;

	static void Start(int n)
	{
		Game.Play("SceneMatematicas6", n, n);
		Game.StartLevel();
		level = Game.Level<LevelControllerMatematicas6>();
	}

	static int Lives { get { return level.GEInstantiateHeartController.GetComponent<HeartsController>().actualLives; } }

	/// <summary>
	/// Positions come from the child carrying the collider, not the object's own transform.
	/// </summary>
	static Vector3 Pos(GameObject o) { return o.GetComponentInChildren<Collider2D>().transform.position; }

	// The first scrolling object with a T that matches.
	static GameObject Find<T>(Func<GameObject, bool> where = null) where T : Component
	{
		// Destroyed entries compare equal to null in Unity and are skipped, as are objects with no
		// T in themselves or their children.
		return level.SpaceObject.Find(o => o != null && o.GetComponentInChildren<T>() != null && (where == null || where(o)));
	}

	static GameObject Bubble(bool right)
	{
		string answer = level.getPlayDescription().Split('-').Last();
		// The answer is the last dash-separated field of the play description; right picks a
		// bubble whose value equals it, otherwise one whose value differs.
		return Find<BubbleControllerMatematicas6>(o => (o.GetComponent<BubbleControllerMatematicas6>().value == answer) == right);
	}

	// Nothing stands between the ship and o in o's lane.
	static bool Clear(GameObject o)
	{
		float x = level.Nave.transform.position.x;
		// True unless another object lies strictly between the ship's x and o's, within 0.6 of o's
		// height.
		return !level.SpaceObject.Exists(b => b != null && b != o && Pos(b).x > x && Pos(b).x < Pos(o).x && Math.Abs(Pos(b).y - Pos(o).y) < 0.6f);
	}

	// The height to fly at: the one given, or above or below an asteroid or enemy about to cross the
	// ship's way there.
	static float Dodge(float height)
	{
		foreach (GameObject o in level.SpaceObject)
		{
			// Only asteroids and enemies are dodged; bubbles and stars are left alone.
			if (o == null || o.GetComponent<BubbleControllerMatematicas6>() != null || o.GetComponent<StarControllerMatematicas6>() != null) continue;
			Vector3 p = Pos(o), n = level.Nave.transform.position;
			// From 0.5 behind to 1.5 ahead of the ship, in the band between ship and target
			// heights widened by 0.7.
			if (p.x > n.x - 0.5f && p.x < n.x + 1.5f && p.y > Math.Min(n.y, height) - 0.7f && p.y < Math.Max(n.y, height) + 0.7f)
				height = (n.y < p.y && p.y > -0.8f) || p.y > 0.2f ? p.y - 0.8f : p.y + 0.8f;
		}
		return height;
	}

	// Taps the jump button to keep the ship at the height given, until done.
	static bool Fly(Func<float> height, Func<bool> done, float seconds = 30)
	{
		// Counts 50 passes per second, each one tap or one frame, and stops early if the level is
		// gone.
		for (int i = 0; i < seconds / 0.02f && level != null && !done(); i++)
		{
			Rigidbody2D ship = level.Nave.rigidbody2D;
			// Taps only while more than 0.15 under the target and rising slower than 1.
			if (ship.transform.position.y < height() - 0.15f && ship.velocity.y < 1) Host.TapObject(GameObject.Find("JumpButton"));
			else Host.Frame();
		}
		return done();
	}

	// Plays as a player would: to the bubble with the right answer, clear of asteroids and enemies.
	static bool Play(Func<bool> until, float seconds = 30)
	{
		// Holds height -2 while no right bubble shows.
		return Fly(() => { GameObject right = Bubble(true); return Dodge(right != null ? right.transform.position.y : -2f); }, until, seconds);
	}

	static void Shoot() { Host.TapObject(GameObject.Find("ShootButton")); }

	// How fast the rightmost asteroid, enemy or bubble moves to the left, in units a second.
	static float Speed()
	{
		// Rightmost asteroid, enemy or bubble; First throws if none is on screen.
		GameObject o = level.SpaceObject.Where(s => s != null && s.GetComponent<StarControllerMatematicas6>() == null).OrderBy(s => -Pos(s).x).First();
		float x = Pos(o).x, t = Time.time;
		// Plays on for 0.2 s and divides the distance moved left by the time that passed.
		Play(() => false, 0.2f);
		return (x - Pos(o).x) / (Time.time - t);
	}

	/// <summary>
	/// Sounds played after the first count recorded ones.
	/// </summary>
	static string[] SoundsSince(int count) { return Host.Sounds.Skip(count).ToArray(); }

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	[InlineData(4)]
	public void EachLevelPlaysFromStartMenuToEndMenu(int n)
	{
		Start(n);
		Assert.True(Play(() => MenuEndController._enabledMenu, 120));
		Assert.True(Game.Shows(Game.Text.ButtonRepeat));
		Assert.Equal(3, MenuEndController.star);
		Assert.True(MenuEndController.score > 0);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void AWrongBubbleOrAnAsteroidCostsAHeart()
	{
		Start(1);
		GameObject wrong = null, asteroid = null;
		// Holds height -2 until a wrong bubble shows, then follows it until it is gone.
		Assert.True(Fly(() => -2f, () => (wrong = Bubble(false)) != null));
		Assert.True(Fly(() => wrong.transform.position.y, () => wrong == null, 10));
		Assert.Equal(2, Lives);
		Assert.Equal(0, level.exerciseNow);
		// Then flies into an asteroid left of x = 0 with nothing in front of it.
		Assert.True(Play(() => (asteroid = Find<AsteroidControllerMatematicas6>(o => Pos(o).x < 0 && Clear(o))) != null));
		Assert.True(Fly(() => Pos(asteroid).y, () => asteroid == null, 10));
		Assert.Equal(1, Lives);
		Assert.NotNull(Host.FindAny("ParticulasGolpe(Clone)"));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void ShootingPopsABubbleAndBreaksAnEnemyOnScreenWithTheirSounds()
	{
		Start(2);
		GameObject bubble = null, enemy = null;
		// Waits for a bubble near height -0.16 and follows it until it is left of 2.6; one shot
		// must pop it.
		Assert.True(Fly(() => -2f, () => (bubble = Find<BubbleControllerMatematicas6>(o => Math.Abs(o.transform.position.y + 0.16f) < 0.1f)) != null));
		Fly(() => bubble.transform.position.y, () => bubble.transform.position.x < 2.6f, 5);
		int sounds = Host.Sounds.Count;
		Shoot();
		Assert.True(Host.RunUntil(() => bubble == null, 1));
		Assert.Contains("ExplosionBurbuja", SoundsSince(sounds));

		// An enemy takes two shots ten frames apart.
		Assert.True(Play(() => (enemy = Find<EnemyControllerMatematicas6>(o => Pos(o).x > 2.7f && Clear(o))) != null, 60));
		Fly(() => enemy.transform.position.y, () => enemy.transform.position.x < 2.6f, 5);
		sounds = Host.Sounds.Count;
		Shoot();
		Host.Frames(10);
		Shoot();
		Assert.True(Host.RunUntil(() => enemy == null, 1));
		Assert.Contains("Explosion", SoundsSince(sounds));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void ShootingAnAsteroidKnocksItBackUntilItScrollsOut()
	{
		Start(1);
		GameObject asteroid = null;
		Assert.True(Play(() => (asteroid = Find<AsteroidControllerMatematicas6>(o => Pos(o).x < 2.6f && Clear(o))) != null));
		// Lines up with the asteroid first; the shot must make sparks and push it right within 0.3
		// s.
		Fly(() => Pos(asteroid).y, () => Math.Abs(level.Nave.transform.position.y - Pos(asteroid).y) < 0.1f, 5);
		int sounds = Host.Sounds.Count;
		Shoot();
		Assert.True(Host.RunUntil(() => Host.FindAny("ChispasGolpe(Clone)") != null, 1));
		float x = Pos(asteroid).x;
		Host.RunSeconds(0.3f);
		Assert.True(Pos(asteroid).x > x);
		Assert.Contains("ImpactoMeteorito", SoundsSince(sounds));
		// It scrolls on to the left block, which breaks it with its group.
		Assert.True(Play(() => asteroid == null, 10));
		Assert.Null(Host.FindAny("AsteroidMatematicas6"));
		// Scrolling out costs no heart.
		Assert.Equal(3, Lives);
	}

	[Fact]
	public void AStarLetsTheNextOneOutAndSlowsOrSpeedsEverythingForAWhile()
	{
		Start(1);
		GameObject star = null;
		// Waits for a star, then for a different one, and flies into that second one.
		Assert.True(Play(() => (star = Find<StarControllerMatematicas6>()) != null, 60));
		GameObject first = star;
		Assert.True(Play(() => (star = Find<StarControllerMatematicas6>()) != null && star != first, 60));
		Assert.True(Fly(() => star.transform.position.y, () => star == null, 10));
		Assert.True(level.effectNow);
		Assert.True(level.slowmoment != level.fastmoment);
		// Scroll speed must read 0.5 when slowed or 5 when fast, to one decimal place, and 1 again
		// once the effect ends.
		Assert.Equal(level.slowmoment ? 0.5f : 5f, Speed(), 1);
		Assert.True(Play(() => !level.effectNow, 6));
		Assert.Equal(1f, Speed(), 1);
	}
}
