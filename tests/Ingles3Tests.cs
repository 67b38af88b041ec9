using System.Collections.Generic;
using EngineHost;
using UnityEngine;
using Xunit;

public class Ingles3Tests
{
	static SaucepanControllerIngles3 Pan()
	{
		return Object.FindObjectOfType<SaucepanControllerIngles3>();
	}

	static TextMesh Board(string text)
	{
		return GameObject.Find("BlackBoard").transform.Find(text).GetComponent<TextMesh>();
	}

	// The thrown word at this place of the sentence, or the star (place -1).
	static GameObject Find(int place)
	{
		GameObject star = GameObject.Find("Star");
		if (place < 0) return star == null ? null : star.transform.root.gameObject;
		AnswerControllerIngles3 word = System.Array.Find(Object.FindObjectsOfType<AnswerControllerIngles3>(), a => a.name.StartsWith("food") && a.answerindex == place);
		return word == null ? null : word.gameObject;
	}

	static bool OnScreen(GameObject item)
	{
		Vector3 v = Camera.main.WorldToViewportPoint(item.transform.position);
		return v.x > 0.05f && v.x < 0.95f && v.y > 0.1f && v.y < 0.9f;
	}

	// Where the swipe crosses the item: its middle, or the ring of the star's trigger beyond its picture.
	static Vector3 Point(GameObject item)
	{
		return item.GetComponent<Collider2D>().bounds.center + (item.name == "Star" ? Vector3.right * 0.8f : Vector3.zero);
	}

	// On screen, and no other collider in front or beside comes near the point the swipe crosses.
	static bool Clear(GameObject item)
	{
		Vector3 p = Point(item);
		return OnScreen(item) && !System.Array.Exists(Object.FindObjectsOfType<Collider2D>(), o => o.transform.root != item.transform && o.transform.position.z <= p.z
			&& Mathf.Abs(o.bounds.center.x - p.x) < o.bounds.extents.x + 0.3f && Mathf.Abs(o.bounds.center.y - p.y) < o.bounds.extents.y + 0.3f);
	}

	// Once the item shows clear, a swipe from a corner with no food across it (staying on it for
	// some frames) and back.
	static GameObject Cut(int place, int frames = 1)
	{
		GameObject item = null;
		Assert.True(Host.RunUntil(() => (item = Find(place)) != null && Clear(item), 30f));
		Vector2 corner = new Vector2(2, Screen.height - 2);
		Host.PointerDown(corner);
		for (int i = 0; i < frames; i++) Host.PointerMove(Host.ScreenPointOf(Point(item)));
		Host.PointerMove(corner);
		Host.PointerUp();
		return item;
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	[InlineData(4)]
	public void EachLevelPlaysFromStartMenuToEndMenu(int n)
	{
		Game.Play("SceneIngles3", n, n);
		Game.StartLevel();
		Level1Ingles3 level = Game.Level<Level1Ingles3>();
		HeartsController hearts = level.GetComponentInChildren<HeartsController>();
		SaucepanControllerIngles3 pan = Pan();

		// A word out of order costs a life and stays off the blackboard.
		Cut(1);
		Assert.Equal(2, hearts.actualLives);
		Assert.Equal(" ", Board("Text").text);
		Assert.True(Host.RunUntil(() => !pan.failed, 3f));

		// Each sentence cut in order is built on the blackboard, scores, is heard and does not come again.
		HashSet<string> seen = new HashSet<string>();
		for (int e = 0; e < level.exercise; e++)
		{
			Assert.True(Host.RunUntil(() => Find(0) != null, 20f));
			JugadaRespuestasGeneral jugada = pan.jugada;
			Assert.True(seen.Add(jugada.pregunta));
			Assert.Contains(new[] { "Positive", "Negative", "Interrogative" }[jugada.tipo], Board("PrincipalText").text);
			int score = level.score;
			for (int k = 0; k < jugada.respuestas.Count; k++) Cut(k);
			Assert.Equal(" " + string.Join(" ", jugada.respuestas) + " ", Board("Text").text);
			Assert.Equal(e + 1, level.exerciseNow);
			Assert.Contains("Ingles3Frase" + jugada.preguntaaudio, Host.Sounds);
			Assert.True(e == 0 || level.score > score);
		}
		Assert.True(Game.Shows(Game.Text.ButtonRepeat, 5f));
		Assert.Equal(3, MenuEndController.star);
		Assert.Empty(Host.Errors);
	}

	// Within the shake after a wrong word no cut counts; the third wrong word ends the game.
	[Fact]
	public void ThreeWordsOutOfOrderEndTheGame()
	{
		Game.Play("SceneIngles3");
		Game.StartLevel();
		HeartsController hearts = Game.Level<Level1Ingles3>().GetComponentInChildren<HeartsController>();
		// A swipe that lingers on a wrong word costs one life.
		Cut(1, 10);
		Assert.Equal(2, hearts.actualLives);
		for (int i = 0; i < 2; i++)
		{
			Assert.True(Host.RunUntil(() => !Pan().failed, 3f));
			Cut(1);
		}
		Assert.True(Host.RunUntil(() => Host.FindAny("GEFinishGame(Clone)") != null, 2f));
		Assert.Equal("Se acabó el juego", Host.FindAny("GEFinishGame(Clone)").GetComponent<TextFinishGame>().getextmesh.GetComponent<TextMesh>().text);
		Assert.True(Host.RunUntil(() => MenuSolutionsController._enabledMenuSolutions, 5f));
		Assert.Empty(Host.Errors);
	}

	// The star widens or narrows the saucepan for ten seconds; a fallen star is gone and another
	// comes, while a fallen word is thrown up again.
	[Fact]
	public void TheStarChangesTheSaucepanAndFallenItemsComeBack()
	{
		Game.Play("SceneIngles3");
		Game.StartLevel();
		Transform saucepan = Pan().transform.parent;
		GameObject star = Cut(-1);
		Host.RunSeconds(0.6f);
		Assert.Contains(saucepan.localScale.x, new[] { 0.8f, 1.2f });
		Assert.Equal(1.5f, saucepan.localScale.y);
		Assert.True(Host.RunUntil(() => star == null, 15f));
		Assert.True(Host.RunUntil(() => Find(-1) != null, 2f));
		Assert.True(Host.RunUntil(() => saucepan.localScale.x == 1f, 10f));

		GameObject word = null;
		Assert.True(Host.RunUntil(() => (word = Find(0)) != null, 10f));
		Assert.True(Host.RunUntil(() => word.transform.position.y < -7f, 15f));
		Assert.True(Host.RunUntil(() => OnScreen(word), 5f));
		Assert.Empty(Host.Errors);
	}
}
