using UnityEngine;

/// <summary>
/// The game scene's run from its start to its end, back on its screens and the
/// store kept from one start to the next, through the host's scenes and input. A returning
/// player (the tutorial played); what an actor of a level does is sent as it sends it.
/// </summary>
[TestFixture]
public class GameFlowJobsTest : JobTestBase
{
	static GameStateModel game { get { return Get<GameStateModel>(); } }
	static ScreenModel screens { get { return Get<ScreenModel>(); } }

	/// <summary>From the title (after its lines) through the menu to a running game.</summary>
	void StartRun(params string[] title)
	{
		Seed("PLAY_TUTORIAL", 1);
		Start("wait 4");
		Run(title);
		Run("click TitleScreenView.startButton", "wait 4", "click MenuScreenView.startGameButton", "wait 4");
	}

	/// <summary>What a destroyed enemy and a touched coin send.</summary>
	static void Score()
	{
		Messenger.Broadcast("CALCULATE_SCORE", new AddScore { actorType = ActorType.Static, addScore = true, multiplier = true });
		Messenger.Broadcast("INCREASE_COIN_AMOUNT", 1);
	}

	/// <summary>What a touched bomb sends; then the continue screen's button pops up (2 s).</summary>
	void Hit()
	{
		Messenger.Broadcast("GAME_OVER_HIT", GameOverReason.Bomb);
		Run("wait 3");
	}

	[Test]
	public void StartRun_CountsDownToRunning()
	{
		Seed("PLAY_TUTORIAL", 1);
		Start("wait 4", "click TitleScreenView.startButton", "wait 4", "click MenuScreenView.startGameButton");
		Assert.IsTrue(host.scene == "GameLoadingScene");
		Run("wait 1");
		Assert.IsTrue(host.scene == "GameScene" && game.state == GameState.Intro);
		Run("wait 3");
		Assert.IsTrue(game.state == GameState.Running && Time.timeScale == 1f);
		// Past the intro area the run goes on in the rotation's next area.
		Run("wait 10");
		Assert.IsTrue(game.state == GameState.Running && Get<IGenerateAreaModel>().areaCounter == 1 && !Get<AreaModel>().introArea);
	}

	[Test]
	public void PauseResumeAndQuitToMenu_KeepsCoinsAndScore()
	{
		StartRun();
		Score();
		int best = store.GetInt("BEST_SCORE"), coins = store.GetInt("PlayerCoinsValue");
		Run("click GameScreenView.pauseButton");
		Assert.IsTrue(best > 0 && coins > 0 && game.state == GameState.Paused && Time.timeScale == 0f && screens.pauseScreen.activeSelf);
		Run("click PauseScreenView.resumeButton");
		Assert.IsTrue(Time.timeScale == 0f && !screens.pauseScreen.activeSelf);
		Run("wait 3");
		Assert.IsTrue(game.state == GameState.Running && Time.timeScale == 1f);
		Run("click GameScreenView.pauseButton", "click PauseScreenView.menuButton", "click QuitScreenView.quitButton", "wait 4");
		Assert.IsTrue(host.scene == "MenuScene" && Time.timeScale == 1f && store.GetInt("BEST_SCORE") == best && store.GetInt("PlayerCoinsValue") == coins);
	}

	[Test]
	public void Background_PausesAndFlushesTheStore()
	{
		StartRun();
		Score();
		int best = store.GetInt("BEST_SCORE");
		Run("pause", "resume");
		Assert.IsTrue(game.state == GameState.Paused && Time.timeScale == 0f && screens.currentScreen == screens.pauseScreen && screens.pauseScreen.activeSelf);
		// The system may end an application in the background: a new start reads what the pause wrote.
		Start();
		Assert.IsTrue(store.GetInt("BEST_SCORE") == best);
	}

	[Test]
	public void DieAndContinueWithRubies()
	{
		StartRun();
		Hit();
		Assert.IsTrue(game.state == GameState.Paused && Time.timeScale == 0f && screens.contineScreen.activeSelf);
		Run("click ContinueScreenView.continueButton", "wait 3");
		Assert.IsTrue(store.GetInt("PlayerPremiumCurrency") == 4 && !screens.contineScreen.activeSelf && game.state == GameState.Running && Time.timeScale == 1f);
	}

	[Test]
	public void WithoutRubies_TheAlertOffersAPack_CancelEndsTheGame()
	{
		Seed("PlayerPremiumCurrency", 0);
		GoogleIAB.TestAnswerPaid(new GoogleSkuInfo { productId = "com.tikimonkeys.pileofrubies", price = "0.99" });
		StartRun();
		Hit();
		Run("click ContinueScreenView.continueButton");
		Assert.IsTrue(EtceteraAndroid.answerAlert("notEnoughCurrencyCancel"));
		Run("wait 1");
		Assert.IsTrue(game.state == GameState.Finished && screens.currentScreen == screens.gameOverScreen);
		// The offer is over: the app to the background and back does not end the game again.
		Assert.IsTrue(!Logged("pause", "resume", "wait 1").Contains("GAME_OVER_SCREEN"));
	}

	[Test]
	public void GameOver_OpensTheBoxesThenShowsScores_AndItsButtons()
	{
		StartRun();
		Score();
		// Many coins count up on the game over screen in steps of more than one.
		Messenger.Broadcast("INCREASE_COIN_AMOUNT", 1000);
		// A touched mystery box pick-up; the continue countdown then runs out.
		Messenger.Broadcast("POWER_UP_COLLECTED", InGamePowerUpType.MysteryBox);
		Hit();
		Run("wait 5");
		Assert.IsTrue(game.state == GameState.Finished && screens.currentScreen == screens.mysteryBoxScreen && store.GetInt("POWER_UP_SINGLE_USE_MysteryBox") == 0);
		Run("wait 2", "click MysteryBoxScreenView.continueButton", "wait 3");
		GameOverScreenView view = host.Find<GameOverScreenView>(null);
		Assert.IsTrue(screens.currentScreen == screens.gameOverScreen && view.score.GetComponent<UILabel>().text == Get<ScoreModel>().score.ToString()
			&& view.bestScore.GetComponent<UILabel>().text == store.GetInt("BEST_SCORE").ToString() && view.coinsTotal.GetComponent<UILabel>().text == store.GetInt("PlayerCoinsValue").ToString());
		Run("click GameOverScreenView.playButton", "wait 4");
		Assert.IsTrue(host.scene == "GameScene" && game.state == GameState.Running);
		Hit();
		Run("wait 5", "click GameOverScreenView.homeButton", "wait 4");
		Assert.IsTrue(host.scene == "MenuScene" && screens.currentScreen == screens.menuScreen);
		Run("click MenuScreenView.startGameButton", "wait 4");
		Hit();
		Run("wait 5", "click GameOverScreenView.boostsButton", "wait 4");
		Assert.IsTrue(host.scene == "MenuScene" && screens.currentScreen == screens.upgradesScreen);
	}

	[Test]
	public void BackOnEachGameScreen()
	{
		StartRun();
		Run("back");
		Assert.IsTrue(game.state == GameState.Paused && screens.currentScreen == screens.pauseScreen);
		Run("click PauseScreenView.menuButton", "back");
		Assert.IsTrue(screens.currentScreen == screens.pauseScreen && !screens.quitScreen.activeSelf);
		Run("click PauseScreenView.settingsButton", "back");
		Assert.IsTrue(screens.currentScreen == screens.pauseScreen && !screens.settingsScreen.activeSelf);
		Run("click PauseScreenView.settingsButton", "click SettingsScreenView.languageButton", "back");
		Assert.IsTrue(screens.currentScreen == screens.settingsScreen && !screens.languageScreen.activeSelf);
		Run("back");
		Assert.IsTrue(screens.currentScreen == screens.pauseScreen && screens.pauseScreen.activeSelf);
		Run("back", "wait 3");
		Assert.IsTrue(game.state == GameState.Running && screens.currentScreen == screens.gameScreen);
		Hit();
		Run("click ContinueScreenView.continueButton", "wait 3", "back");
		Assert.IsTrue(game.state == GameState.Paused && screens.currentScreen == screens.pauseScreen);
		Run("back", "wait 3");
		Hit();
		Run("back");
		Assert.IsTrue(game.state == GameState.Finished && screens.currentScreen == screens.gameOverScreen);
		Run("back");
		Assert.IsTrue(host.scene == "GameLoadingScene");
	}

	[Test]
	public void CoinsBestScoreAndSettings_AreThereInTheNextStart()
	{
		StartRun("click TitleScreenView.settingsButton", "click SettingsScreenView.musicButton", "click SettingsScreenView.backButton");
		Score();
		int best = store.GetInt("BEST_SCORE"), coins = store.GetInt("PlayerCoinsValue");
		Run("quit");
		Start("wait 4");
		Assert.IsTrue(best > 0 && store.GetInt("BEST_SCORE") == best && store.GetInt("PlayerCoinsValue") == coins && store.GetInt("MuteMusic") == 1);
	}
}
