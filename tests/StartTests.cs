/*
 * Starts the game, expecting the login scene within two seconds, 18 catalogued system games and no
 * login yet.
 */
using EngineHost;
using Xunit;

public class StartTests
{
	[Fact]
	public void FirstSceneBuildsCatalogueAndOpensLogin()
	{
		Game.Start();
		Assert.True(Host.RunUntil(() => Host.Scene == "SceneLogin", 2f));
		Assert.Equal(18, GamesManager.getInstance().myListSystemGames.Count);
		Assert.False(PlayerController.getInstance()._login);
		Assert.Empty(Host.Errors);
	}
}
