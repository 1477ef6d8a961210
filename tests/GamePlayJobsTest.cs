using System.Linq;
using UnityEngine;

/// <summary>
/// The game scene's play jobs, on a small level that LevelBuilder makes:
/// two areas of the rotation, each with two one-hit enemies and a bomb, and two kills to end it.
/// </summary>
[TestFixture]
public class GamePlayJobsTest : JobTestBase
{
	IGenerateAreaModel areas;

	/// <summary>From the title to a run, past its intro area: one of the two areas is current.</summary>
	void Play(System.Action level = null, bool firstRun = false)
	{
		if (!firstRun) Seed("PLAY_TUTORIAL", 1);
		Start("wait 4", "click TitleScreenView.startButton", "wait 20");
		LevelBuilder.Prefabs();
		Run("click MenuScreenView.startGameButton");
		for (int i = 0; i < 600 && host.scene != "GameScene"; i++) host.Frame();
		Random.seed = 1;
		LevelBuilder.Area(host, 2, ActorType.Static, ActorType.Static, ActorType.Bomb);
		LevelBuilder.Area(host, 2, ActorType.Static, ActorType.Static, ActorType.Bomb);
		if (level != null) level();
		host.Wait(6);
		areas = Get<IGenerateAreaModel>();
	}

	GameObject[] Actors<T>() where T : Component
	{
		return areas.currentArea.GetComponentsInChildren<T>().Select(c => c.gameObject).ToArray();
	}

	/// <summary>Touches the current area's two enemies in one stroke and waits for the shots.</summary>
	void KillEnemies()
	{
		LevelBuilder.Touch(host, Actors<EnemyStatic>());
		host.Wait(0.5f);
	}

	[Test]
	public void TouchedEnemiesAreShotScoredWithComboDropCoinsAndEndTheArea()
	{
		Seed("BEST_SCORE", 5);
		Play();
		Transform first = areas.currentArea;
		int multiplier = Get<ScoreModel>().GetScoreMultiplier();
		KillEnemies();
		// A one-hit enemy scores 1 and a combo of two 20, each times the multiplier.
		Assert.IsTrue(Get<ScoreModel>().score == 22 * multiplier && store.GetInt("BEST_SCORE") == 22 * multiplier);
		GameObject coin = Actors<CoinTouchObject>().First(c => c.name == "SmallCoin");
		LevelBuilder.Touch(host, coin);
		host.Wait(3);
		Assert.IsTrue(store.GetInt("PlayerCoinsValue") == 1);
		Assert.IsTrue(areas.currentArea != first && Actors<EnemyStatic>().Length == 2);
	}

	[Test]
	public void ARockThrownAtThePlayer_HitsIt()
	{
		Play();
		// What a projectile enemy sends when it throws a rock.
		Messenger.Broadcast("ADD_ENEMY_PROJECTILE", EnemyProjectileType.CurvingRock, new Vector3(2, 0, 0));
		host.Wait(5);
		Assert.IsTrue(Get<GameStateModel>().state == GameState.Paused && Get<ScreenModel>().contineScreen.activeSelf);
	}

	[Test]
	public void ACoconutBackFromThePool_WaitsAtItsNewThrower()
	{
		Play();
		// What a cannon sends when it fires: a coconut that slides out and flies at the player a second later.
		Messenger.Broadcast("ADD_ENEMY_PROJECTILE", EnemyProjectileType.Coconut, new Vector3(-2, 0, 0));
		host.Wait(1.5f);
		GameObject coconut = Get<EnemyProjectilesModel>().GetAllProjectiles()[0];
		LevelBuilder.Touch(host, coconut);
		Messenger.Broadcast("ADD_ENEMY_PROJECTILE", EnemyProjectileType.Coconut, new Vector3(2, 0, 0));
		host.Wait(0.5f);
		Assert.IsTrue(coconut.activeSelf && coconut.transform.position.x == 2);
	}

	[Test]
	public void TheTargetMarkerFollowsItsEnemyWhileTheTouchIsHeld()
	{
		Play();
		GameObject enemy = Actors<EnemyStatic>()[0];
		Vector3 point = Camera.main.WorldToScreenPoint(enemy.transform.position);
		Input.SetTouches(new Touch { position = new Vector2(point.x, point.y), phase = TouchPhase.Began });
		host.Wait(0.1f);
		Transform marker = Get<TargetModel>().GetTargets()[enemy.transform].transform;
		float x = marker.localPosition.x;
		// The enemy moves a step to the right, as a moving one does.
		enemy.transform.position += Vector3.right;
		host.Wait(0.1f);
		Assert.IsTrue(marker.localPosition.x > x);
		Input.SetTouches();
	}

	[Test]
	public void MultiplierPickUpDoublesScoreForItsGradedTimeAndIsCounted()
	{
		store.SetString("POWER_UP_UPGRADES_Multiplier", "Grade1");
		store.Save();
		Play();
		// The roll for the next area (WorkOutPowerUpForNextAreaCommand) gives the multiplier.
		Get<PowerUpModel>().nextAreaPowerUp = InGamePowerUpType.Mulitplier;
		KillEnemies();
		host.Wait(5);
		ScoreModel score = Get<ScoreModel>();
		int before = score.score, multiplier = score.GetScoreMultiplier();
		LevelBuilder.Touch(host, Actors<InGamePowerUp>());
		KillEnemies();
		PowerUpModel powerUps = Get<PowerUpModel>();
		Assert.IsTrue(score.score - before == 2 * 22 * multiplier && powerUps.multiplier == PowerUpInUse.InUse && powerUps.powerUpLengthInSeconds == 12);
		host.Wait(20);
		Assert.IsTrue(powerUps.multiplier == PowerUpInUse.NotInUse && store.GetInt("POWER_UP_COLLECTED_Mulitplier") == 1);
	}

	[Test]
	public void BoostButtonsUseOneOfTheStoredBoosts()
	{
		Seed("POWER_UP_SINGLE_USE_ScoreBonus", 1);
		Seed("POWER_UP_SINGLE_USE_AreaSkip", 1);
		Play();
		int multiplier = Get<ScoreModel>().GetScoreMultiplier();
		Run("click PowerUpSingleUseView.scoreBonusButton");
		// Score bonus and area skip are offered together: using one takes both off the screen.
		Assert.IsTrue(store.GetInt("POWER_UP_SINGLE_USE_ScoreBonus") == 0 && !host.Find<PowerUpSingleUseView>(null).areaSkipHolder.activeSelf);
		LevelBuilder.Touch(host, Actors<EnemyStatic>()[0]);
		host.Wait(0.5f);
		Assert.IsTrue(Get<ScoreModel>().score == multiplier + 6);
		// The cutlass comes with three.
		Run("click PowerUpSingleUseView.cutlassButton");
		Assert.IsTrue(store.GetInt("POWER_UP_SINGLE_USE_Cutlas") == 2 && Get<PowerUpModel>().cutlass == PowerUpInUse.InUse);
	}

	[Test]
	public void TheCutlassBoostAndTheFootstepsStopWhenTheRunIsLeftOnTheWay()
	{
		Seed("POWER_UP_SINGLE_USE_Cutlas", 1);
		Play();
		Run("click PowerUpSingleUseView.cutlassButton");
		KillEnemies();
		Run("wait 1", "click GameScreenView.pauseButton", "click PauseScreenView.menuButton", "click QuitScreenView.quitButton", "wait 4");
		int slashes = 0, steps = 0;
		Messenger.AddListener<PlayerAnimation>("PLAYER_ANIMATION", a => { if (a == PlayerAnimation.GameSlash) slashes++; });
		Messenger.AddListener<AudioType>("PLAY_AUDIO", a => { if (a == AudioType.Footsteps) steps++; });
		host.Wait(5);
		Assert.IsTrue(host.scene == "MenuScene" && slashes == 0 && steps == 0);
	}

	[Test]
	public void MetGoalsCompleteOnceThenTheSetLevelsUpWithItsReward()
	{
		MissionGoal score = new MissionGoal { goal = MissionTypes.ScoreInSession, amount = 10 };
		MissionGoal kills = new MissionGoal { goal = MissionTypes.ActorTypeInSession, actorType = ActorType.Static, amount = 2 };
		MissionGoal areasCleared = new MissionGoal { goal = MissionTypes.ClearAreasInSession, amount = 2 };
		Play(() => host.Find<MissionMediator>(null).missionMediatorData.missionGoals.AddRange(new[] {
			new MissionGoals { firstGoal = score, secondGoal = kills, thridGoal = areasCleared, missionReward = MissionReward.Coins250 },
			new MissionGoals { firstGoal = score, secondGoal = kills, thridGoal = new MissionGoal { goal = MissionTypes.ScoreInSession, amount = 100000 } } }));
		KillEnemies();
		host.Wait(5);
		// Met goals are checked again on each event; each set completes once.
		Assert.IsTrue(store.GetInt("MissionSetPosition") == 1);
		// The multiplier's pulse, restarted by the completions, still runs from its own scale.
		Transform multiplier = host.Find<GameScreenView>(null).multiplier.transform;
		float low = 2f, high = 0f;
		for (int i = 0; i < 60; i++, host.Frame()) { low = System.Math.Min(low, multiplier.localScale.x); high = System.Math.Max(high, multiplier.localScale.x); }
		Assert.IsTrue(low == 1f && high <= 1.5f);
		// The level-up comes at the end of the run: a bomb, and no continue.
		LevelBuilder.Touch(host, Actors<EnemyBomb>());
		LevelUpScreenView levelUp = host.Find<LevelUpScreenView>(null);
		UILabel reward = levelUp.coinsText.GetComponent<UILabel>();
		for (int i = 0; i < 1200 && reward.text != "250"; i++) host.Frame();
		Assert.IsTrue(reward.text == "250" && levelUp.levelUpHolder.activeSelf && store.GetInt("PlayerCoinsValue") == 250);
	}

	[Test]
	public void FirstRunPlaysTheTutorialStepsThenSettingsReplayIt()
	{
		Play(() => LevelBuilder.TutorialArea(host), true);
		TutorialScreenView tutorial = host.Find<TutorialScreenView>(null);
		// Step one: three targets, one at a time, each pointed at by the hand.
		for (int i = 0; i < 3; i++) {
			Assert.IsTrue(tutorial.popUp.activeSelf && tutorial.popUpText.GetComponent<UILabel>().text == "tutorialStepOne" && Get<TutorialModel>().pointer.activeSelf);
			LevelBuilder.Touch(host, Actors<EnemyStatic>());
			host.Wait(1);
		}
		host.Wait(3);
		Assert.IsTrue(store.GetInt("PLAY_TUTORIAL") == 1 && !areas.tutorialAreas.Contains(areas.currentArea.gameObject) && Actors<EnemyStatic>().Length == 2);
		Start("wait 4", "click TitleScreenView.settingsButton", "click SettingsScreenView.tutorialButton");
		Assert.IsTrue(store.GetInt("PLAY_TUTORIAL") == 0 && host.scene == "IntroScene");
	}

	[Test]
	public void ComboStepCompletesOnAFullSwipeAfterAFailedOne()
	{
		Play(() => { for (int i = 0; i < 3; i++) LevelBuilder.TutorialArea(host); }, true);
		for (int i = 0; i < 3; i++) { LevelBuilder.Touch(host, Actors<EnemyStatic>()); host.Wait(1); }
		host.Wait(3);
		// Step two: the player picks up three coins.
		Messenger.Broadcast("INCREASE_COIN_AMOUNT", 3);
		host.Wait(4);
		// Step three: a swipe over two of the three targets rebuilds them, and its shots, thrown
		// after, hit the new ones; a touch held on the third while they land is no full combo.
		GameObject[] targets = Actors<EnemyStatic>();
		LevelBuilder.Touch(host, targets[0], targets[1]);
		Vector3 point = Camera.main.WorldToScreenPoint(targets[2].transform.position);
		Input.SetTouches(new Touch { position = new Vector2(point.x, point.y), phase = TouchPhase.Began });
		host.Wait(1);
		Assert.IsTrue(Get<TutorialModel>().tutorialStep == 2);
		// Letting go rebuilds the three, and so does picking up the coins of the hit ones; a swipe
		// over all three completes the step.
		LevelBuilder.Touch(host, targets[2]);
		host.Wait(1);
		LevelBuilder.Touch(host, Actors<CoinTouchObject>());
		host.Wait(1);
		LevelBuilder.Touch(host, Actors<EnemyStatic>());
		host.Wait(1);
		Assert.IsTrue(Get<TutorialModel>().tutorialStep == 3 && store.GetInt("PLAY_TUTORIAL") == 1);
	}

	[Test]
	public void CoinAreaPickUp_MakesCoinAreasUntilItEnds()
	{
		Play();
		Get<PowerUpModel>().nextAreaPowerUp = InGamePowerUpType.CoinAreas;
		KillEnemies();
		host.Wait(5);
		LevelBuilder.Touch(host, Actors<InGamePowerUp>());
		host.Wait(3);
		// A coin area is a bare ground template filled with coins.
		Assert.IsTrue(Actors<CoinTouchObject>().Length == 28 && Actors<EnemyStatic>().Length == 0);
		host.Wait(15);
		Assert.IsTrue(Actors<EnemyStatic>().Length == 2);
	}

	[Test]
	public void CoinAreaPickUp_TappedWhileTheNextAreaMovesIn_LeavesThatAreaAlone()
	{
		Play();
		Get<PowerUpModel>().nextAreaPowerUp = InGamePowerUpType.CoinAreas;
		LevelBuilder.Touch(host, Actors<EnemyStatic>());
		// The power-up is tapped as soon as the next area shows it, while that area moves in.
		for (int i = 0; i < 300 && Actors<InGamePowerUp>().Length == 0; i++) host.Frame();
		LevelBuilder.Touch(host, Actors<InGamePowerUp>());
		host.Wait(3);
		// No coin area starts over the move: the area that moved in keeps its enemies.
		Assert.IsTrue(Actors<EnemyStatic>().Length == 2);
	}
}
