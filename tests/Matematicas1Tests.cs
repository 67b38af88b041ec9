using EngineHost;
using UnityEngine;
using Xunit;

public class Matematicas1Tests
{
	// Drags a ball of the level onto a basket: the right value when right, another otherwise.
	static void Drop(GameObject[] balls, GameObject basket, bool right)
	{
		int value = basket.GetComponent<BasketControllerMatematicas1>().getValue();
		GameObject ball = System.Array.Find(balls, b => (b.GetComponent<BallControllerMatematicas1>().ballValue == value) == right);
		Host.DragObject(ball, basket.transform.position);
		Host.Frames(10);
	}

	[Fact]
	public void LevelOnePlaysFromStartMenuToEndMenu()
	{
		Game.Play("SceneMatematicas1-v2");
		Game.StartLevel();
		Level1ControllerMatematicas1 level = Game.Level<Level1ControllerMatematicas1>();
		HeartsController hearts = level.GetComponentInChildren<HeartsController>();
		Host.RunUntil(() => level.isReady);
		Drop(level.balls, level.baskets[0], false);
		Assert.Equal(0, level.exerciseNow);
		Assert.Equal(2, hearts.actualLives);
		for (int i = 0; i < 10; i++)
		{
			Host.RunUntil(() => level.isReady);
			Drop(level.balls, level.baskets[0], true);
		}
		Assert.True(Game.Shows(Game.Text.ButtonRepeat, 3f));
		Assert.Equal(3, MenuEndController.star);
		Assert.Equal(3, Host.Drawn.FindAll(c => c.Image == "Star").Count);
		Assert.True(Host.IsDrawn(Game.Text.ButtonNext));
		Assert.Equal(2, PlayerController.getInstance()._level);
		Assert.Empty(Host.Errors);
	}
}
