/*
 * Exercises the login scene end to end against a PlataformaServer started for each test, driving
 * the game through the Game and Host helpers and checking the PlayerController singleton, the
 * GamesManager and the prefs file. Tests that need a remembered player go through SecondRun, which
 * completes one login with a shared prefs path and then restarts the game at SceneLogin so the
 * second run reads what the first one saved. Every server sits in a using block and is disposed
 * when its test ends, including when an assertion throws.
 */
using System.IO;
using EngineHost;
using UnityEngine;
using Xunit;

public class LoginTests
{
	[Fact]
	public void LoginWithUserAndPasswordOpensMainMenuWhenSubscribed()
	{
		using (PlataformaServer srv = Server.Start())
		{
			// The account is marked subscribed before logging in; the refusal test shows that an
			// unsubscribed account gets AlertErrorSuscription instead of reaching SceneMain.
			srv.SetSubscribed("lucia", true);
			// A fresh prefs path is handed to Game.Start so that the final checks can read what
			// the login wrote into it.
			string prefs = Game.NewPrefs();
			Game.Start(server: srv.Url, prefs: prefs);
			Game.ToScene("SceneLogin");
			Game.LogIn("lucia", "sol123");
			Game.ToScene("SceneMain", 2f);
			PlayerController pc = PlayerController.getInstance();
			Assert.True(pc._login);
			Assert.Equal("Lucía", pc._enanoActual.FirstName);
			Assert.False(string.IsNullOrEmpty(pc._access_token));
			// The level the server holds for this game key must equal the Configgamelevel that
			// GamesManager loaded for the same key.
			Assert.Equal(srv.Levels("lucia")["bit-sumas-y-restas"], GamesManager.getInstance().myListSystemGames.Find(g => g.Configtitle == "bit-sumas-y-restas").Configgamelevel);
			Assert.Contains("lucia", File.ReadAllText(prefs));
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void LoginIsRefusedWithEmptyFieldsWrongPasswordOrNoSubscription()
	{
		using (PlataformaServer srv = Server.Start())
		{
			Game.Start(server: srv.Url);
			Game.ToScene("SceneLogin");
			// With both fields empty, the access button raises AlertUserPass; each alert is
			// dismissed with the accept button before the next attempt.
			Game.Click(Game.Text.ButtonAccess);
			Assert.True(Game.Shows(Game.Text.AlertUserPass));
			Game.Click(Game.Text.ButtonAcceptLowCase);
			Game.LogIn("lucia", "wrong");
			Assert.True(Game.Shows(Game.Text.AlertErrorUserPassowrd));
			Assert.True(string.IsNullOrEmpty(PlayerController.getInstance()._access_token));
			Game.Click(Game.Text.ButtonAcceptLowCase);
			// The right password is still refused here because this server never had the account
			// marked subscribed.
			Game.LogIn("lucia", "sol123");
			Assert.True(Game.Shows(Game.Text.AlertErrorSuscription));
			// One more second of running shows that the subscription alert does not let the scene
			// move on later.
			Host.RunSeconds(1f);
			Assert.Equal("SceneLogin", Host.Scene);
			Assert.False(PlayerController.getInstance()._login);
		}
	}

	// A first run logs in; the next run starts at the relogin screen of that player.
	static PlataformaServer SecondRun(string prefs)
	{
		// Game.InMain with this prefs path does the first run up to the main menu, and its server
		// is kept so the restart talks to the same accounts.
		PlataformaServer srv = Game.InMain(prefs);
		Game.Start(server: srv.Url, prefs: prefs);
		Game.ToScene("SceneLogin");
		return srv;
	}

	[Fact]
	public void LogInAgainAsTheLastPlayer()
	{
		string prefs = Game.NewPrefs();
		using (PlataformaServer srv = SecondRun(prefs))
		{
			// The remembered player is offered in AlertConfirmPlayer with the username drawn;
			// accepting logs in without typing, and the token must arrive within one second of
			// SceneMain.
			Assert.True(Game.Shows(Game.Text.AlertConfirmPlayer));
			Assert.True(Host.IsDrawn("lucia"));
			Game.Click(Game.Text.ButtonAcceptLowCase);
			Game.ToScene("SceneMain", 2f);
			Assert.True(Host.RunUntil(() => !string.IsNullOrEmpty(PlayerController.getInstance()._access_token), 1f));
		}
	}

	[Fact]
	public void TheSubscriptionAlertBlocksTheMenuBehindIt()
	{
		string prefs = Game.NewPrefs();
		using (PlataformaServer srv = SecondRun(prefs))
		{
			// Unsubscribing after the first run lets the relogin pass the confirm step but stops
			// it with the subscription alert in SceneMain.
			srv.SetSubscribed("lucia", false);
			Game.Click(Game.Text.ButtonAcceptLowCase);
			Game.ToScene("SceneMain", 2f);
			Assert.True(Game.Shows(Game.Text.AlertErrorSuscription));
			// While the alert is up, the profile click must not open the profile, so the full name
			// is still not drawn a second later.
			Game.Click("ButtonProfile");
			Host.RunSeconds(1f);
			Assert.False(Host.IsDrawn("Lucía García"));
			Game.Click(Game.Text.ButtonAcceptLowCase);
			Game.ToScene("SceneLogin");
		}
	}

	[Fact]
	public void ChangePlayerAndPickARememberedOne()
	{
		string prefs = Game.NewPrefs();
		using (PlataformaServer srv = SecondRun(prefs))
		{
			// The change button shows the empty login form; the remembered username is only a
			// label until it is tapped.
			Game.Click(Game.Text.ButtonChangeLowCase);
			Assert.True(Game.Shows(Game.Text.ButtonAccess));
			Assert.Null(Host.FindControl("lucia"));
			Host.TapGUI(Host.Drawn.Find(c => c.Kind == "label" && c.Text == "lucia").ScreenRect.center);
			// One frame lets the tapped label fill the user field before it is read; the
			// remembered avatar url is kept in _enanoslogueados.
			Host.Frame();
			Assert.Equal("lucia", Host.FindControl("lucia").Text);
			Assert.Equal("uploads/avatares/3", PlayerController.getInstance()._enanoslogueados[0].Avatarurl);
		}
	}

	[Fact]
	public void GuestOnAndroidRegisterElsewhereEscapeQuits()
	{
		using (PlataformaServer srv = Server.Start())
		{
			// On Android the register button is absent and guest access logs in as anonymous,
			// which still meets the subscription alert.
			Game.Start(server: srv.Url, platform: RuntimePlatform.Android);
			Game.ToScene("SceneLogin");
			Assert.Null(Host.FindControl(Game.Text.ButtonRegister));
			Game.Click(Game.Text.ButtonGuestAccess);
			Assert.True(Game.Shows(Game.Text.AlertErrorSuscription));
			Assert.Equal("anonymous", PlayerController.getInstance()._enanoActual.Username);

			// Without a platform argument it is the reverse: no guest button, register opens a
			// url, and Escape requests quit.
			Game.Start(server: srv.Url);
			Game.ToScene("SceneLogin");
			Assert.Null(Host.FindControl(Game.Text.ButtonGuestAccess));
			Game.Click(Game.Text.ButtonRegister);
			Assert.Contains("http://plataforma.game-platform.example/register", Host.OpenedUrls);
			Host.Key(KeyCode.Escape);
			Assert.True(Host.QuitRequested);
		}
	}
}
