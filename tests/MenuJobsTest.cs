/*
 * Drives the menu scene through the test host and checks results in the stored prefs, the
 * ScreenModel's current screen, and the views' labels and active flags. Most tests seed stored
 * values, call Menu to start a returning player straight in MenuScene, then run scripted steps
 * such as "wait", "click View.field" and "back" before asserting on what changed. Sell stages
 * billing answers before the start so store purchases can go through, and Until keeps running
 * frames while a receipt check answers. Coins and screens read shared state on every use, so each
 * assert sees the values left by the latest frames.
 */
using System;
using System.IO;
using System.Threading;
using UnityEngine;

/// <summary>
/// The jobs of the menu scene (and of the intro to it), through the host's scenes
/// and input. A returning player (the tutorial played) starts straight in the menu scene.
/// </summary>
[TestFixture]
public class MenuJobsTest : JobTestBase
{
	/// <summary>A new start straight into the menu scene (its first frame not run yet).</summary>
	void Menu()
	{
		// Seeded before Start so the new start already sees the tutorial as played.
		Seed("PLAY_TUTORIAL", 1);
		Start();
		// Loads MenuScene directly instead of stepping through the title and loading scenes; the
		// caller's first Run then runs its first frame.
		host.Load("MenuScene");
	}

	/// <summary>Billing sells these products (and the receipt server accepts their receipts).</summary>
	static void Sell(params string[] skus)
	{
		// Each sku becomes a product id under the game's package prefix, all priced at 0.99; once
		// sold, that price is what a coin-store panel shows as its cost (see CoinStore_paid).
		GoogleIAB.TestAnswerPaid(Array.ConvertAll(skus, sku => new GoogleSkuInfo { productId = "com.tikimonkeys." + sku, price = "0.99" }));
	}

	/// <summary>Frames until the receipt check over HTTP has answered and done is true (3 s at most).</summary>
	void Until(Func<bool> done)
	{
		// Up to 300 frames with a 10 ms sleep after each, about 3 s, so a reply on another thread
		// has wall-clock time to arrive; the loop stops as soon as done holds.
		for (int i = 0; i < 300 && !done(); i++) { host.Frame(); Thread.Sleep(10); }
		// Done is checked again after the loop so that a timeout fails the test instead of passing
		// silently.
		Assert.IsTrue(done());
	}

	/// <summary>
	/// Read from the store on each access, so it reflects coins credited or spent in the frames
	/// just run.
	/// </summary>
	static int Coins { get { return store.GetInt("PlayerCoinsValue"); } }

	static string Label(GameObject holder) { return holder.GetComponent<UILabel>().text; }

	/// <summary>
	/// Fetched through Get on every use, so an assert made after a scene load sees that scene's
	/// model.
	/// </summary>
	static ScreenModel screens { get { return Get<ScreenModel>(); } }

	[Test]
	public void Intro_movieEndSkipOrBack_loadsMenu()
	{
		// Each of the three ways out of the intro (the 5 s movie ending, the skip button, the back
		// key) gets its own pass, and each pass calls Start again.
		foreach (string skip in new[] { "wait 5", "click IntroScreenView.skipButton", "back" }) {
			// No PLAY_TUTORIAL is seeded, so the start button leads from the title to the intro.
			Start("wait 4", "click TitleScreenView.startButton", "wait 0.1");
			Assert.IsTrue(host.scene == "IntroScene");
			Run(skip, "wait 0.1");
			Assert.IsTrue(host.scene == "MenuLoadingScene");
			Run("wait 3");
			Assert.IsTrue(host.scene == "MenuScene" && screens.currentScreen == screens.menuScreen);
		}
	}

	[Test]
	public void Menu_buttonsShowScreens_menuButtonsReturn_titleAndBackGoToTitle()
	{
		Menu();
		Run("wait 1");
		// Each row holds the menu button's field, the screen view whose menuButton returns, and
		// the ScreenModel field for that screen; the third column is read by reflection, so the
		// table can name the field as a string.
		string[,] screensOf = {
			{ "missionGoalsScreenButton", "MissionGoalsScreenView", "goalsScreen" },
			{ "freeCoinsButton", "GetFreeCoinsScreenView", "getFreeCoinsScreen" },
			{ "upgradesButton", "UpgradesScreenView", "upgradesScreen" },
			{ "characterSelectButton", "CharacterSelectScreenView", "characterSelectScreen" },
			{ "cutlassScreenButton", "CutlassSelectScreenView", "cutlassSelectScreen" },
			{ "coinsStoreButton", "GetCoinsScreenView", "getCoinsScreen" } };
		for (int i = 0; i < screensOf.GetLength(0); i++) {
			Run("click MenuScreenView." + screensOf[i, 0]);
			GameObject screen = (GameObject)typeof(ScreenModel).GetField(screensOf[i, 2]).GetValue(screens);
			// Opening a screen must both activate it and deactivate the menu screen, and the menu
			// button has to undo both.
			Assert.IsTrue(screens.currentScreen == screen && screen.activeSelf && !screens.menuScreen.activeSelf);
			Run("click " + screensOf[i, 1] + ".menuButton");
			Assert.IsTrue(screens.currentScreen == screens.menuScreen && screens.menuScreen.activeSelf && !screen.activeSelf);
		}
		Run("click MenuScreenView.titleScreenButton", "wait 0.1");
		Assert.IsTrue(host.scene == "TitleScene");
		// A second start checks the back key as the other way from the menu to the title.
		Menu();
		Run("wait 1", "back", "wait 0.1");
		Assert.IsTrue(host.scene == "TitleScene");
	}

	[Test]
	public void Pirates_buyPricedWithCoins_selectOwned_recreatesPlayer()
	{
		Seed("PlayerCoinsValue", 20000);
		Menu();
		// Grid cell 3 is the character bought here: starting from 20000 coins, the asserts below
		// show a price of 10000, and the purchase also selects it.
		Run("wait 1", "click MenuScreenView.characterSelectButton", "click CharacterSelectScreenView.grid/3_playerCharacter", "click CharacterSelectScreenView.selectButton");
		Assert.IsTrue(Coins == 10000 && store.GetInt("PlayerCharacterOwnedalice") == 1 && store.GetString("PlayerCharacterValue") == "alice");
		Assert.IsTrue(screens.currentScreen == screens.menuScreen && Get<PlayerModel>().playerInGame.name == "CH_HER_Alice(Clone)");
		// Cell 1 is already owned, so selecting it changes the stored choice and the spawned
		// player but leaves coins at 10000.
		Run("click MenuScreenView.characterSelectButton", "click CharacterSelectScreenView.grid/1_playerCharacter", "click CharacterSelectScreenView.selectButton");
		Assert.IsTrue(Coins == 10000 && store.GetString("PlayerCharacterValue") == "erric" && Get<PlayerModel>().playerInGame.name == "CH_HER_EricPirate(Clone)");
	}

	[Test]
	public void Pirates_dragSelectsTheCentredCell_releaseSpringsToIt()
	{
		Menu();
		Run("wait 1", "click MenuScreenView.characterSelectButton");
		CharacterSelectScreenView view = host.Find<CharacterSelectScreenView>(null);
		// Drag and release go straight to the generic event handler's listener, not through
		// touches, so the panel position set next is where the drag starts.
		UIEventListener input = UIEventListener.Get(UICamera.genericEventHandler);
		// Dragged to just short of the third cell (200 apart), then released.
		view.dragPanel.transform.localPosition = new Vector3(-390f, 0f, 0f);
		// The -10 delta on top of -390 comes to -400. After the release and spring, the panel must
		// sit at -400, two cells of 200 from zero, with cell 3 at full scale.
		input.onDrag(view.dragPanel, new Vector2(-10f, 0f));
		// Release (press false) is what starts the spring toward the centred cell; the 2 s wait
		// lets it settle.
		input.onPress(view.dragPanel, false);
		Run("wait 2");
		Assert.IsTrue(view.dragPanel.transform.localPosition.x == -400f && view.grid.transform.Find("3_playerCharacter").localScale.x == 1f);
	}

	[Test]
	public void NotEnoughCoins_offersCoinPack_cancelKeepsCoinsAndOwnership()
	{
		// The coin pack is sold so that the not-enough-coins alert has a pack to offer.
		Sell("bagofcoins");
		Seed("PlayerCoinsValue", 4000);
		Menu();
		// 4000 coins is below the 10000 price seen in the buy test, so an alert is raised instead
		// of a purchase.
		string log = Logged("wait 1", "click MenuScreenView.characterSelectButton", "click CharacterSelectScreenView.grid/3_playerCharacter", "click CharacterSelectScreenView.selectButton");
		Assert.IsTrue(log.Contains("Alert:  | notEnoughCurrencySoft | buttons: notEnoughCurrencyBuy, notEnoughCurrencyCancel"));
		Assert.IsTrue(EtceteraAndroid.answerAlert("notEnoughCurrencyCancel"));
		Run("wait 1");
		// Nothing was taken or granted: coins stay at 4000, the character stays unowned, and the
		// default selection is kept.
		Assert.IsTrue(Coins == 4000 && store.GetInt("PlayerCharacterOwnedalice") == 0 && store.GetString("PlayerCharacterValue") == "erric");
		// The payment is over: the same purchase asks again.
		Assert.IsTrue(Logged("click CharacterSelectScreenView.selectButton").Contains("notEnoughCurrencySoft"));
	}

	[Test]
	public void Cutlasses_buyPricedWithCoins_selectOwned()
	{
		Seed("PlayerCoinsValue", 20000);
		Menu();
		// Cutlass cell 3 costs 15000 here: 20000 falls to 5000.
		Run("wait 1", "click MenuScreenView.cutlassScreenButton", "click CutlassSelectScreenView.grid/3_playerCutlass", "click CutlassSelectScreenView.selectButton");
		Assert.IsTrue(Coins == 5000 && store.GetInt("PlayerCutlassOwnedCandy") == 1 && store.GetString("PlayerCutlassValue") == "Candy");
		Assert.IsTrue(screens.currentScreen == screens.menuScreen);
		// Cell 1 is owned, so selecting it costs nothing.
		Run("click MenuScreenView.cutlassScreenButton", "click CutlassSelectScreenView.grid/1_playerCutlass", "click CutlassSelectScreenView.selectButton");
		Assert.IsTrue(Coins == 5000 && store.GetString("PlayerCutlassValue") == "Wooden");
	}

	[Test]
	public void Upgrade_takesGradePrice_raisesGrade_upToTop()
	{
		Seed("PlayerCoinsValue", 60000);
		// The grade is seeded one step below the top, so a single purchase reaches the last grade.
		store.SetString("POWER_UP_UPGRADES_Multiplier", "Grade5");
		Menu();
		Run("wait 1", "click MenuScreenView.upgradesButton");
		// The Grade5 to Grade6 step costs 50000, so 60000 drops to 10000.
		Assert.IsTrue(Label(host.Find<UpgradePanelView>("Multiplier").currencyCost) == "50000");
		Run("click UpgradePanelView[Multiplier].currencyButton");
		Assert.IsTrue(Coins == 10000 && store.GetString("POWER_UP_UPGRADES_Multiplier") == "Grade6");
		// At the top the panel shows it completed and offers no more.
		Assert.IsTrue(Label(host.Find<UpgradePanelView>("Multiplier").currencyCost) == "completed");
		// The second click must not go through, and coins stay at 10000.
		Assert.IsTrue(!host.Run("click UpgradePanelView[Multiplier].currencyButton") && Coins == 10000);
	}

	[Test]
	public void Boost_takesPrice_addsOne()
	{
		Seed("PlayerCoinsValue", 2500);
		Menu();
		// Area skip costs 2000: 2500 falls to 500, and one use is stored and shown on the panel.
		Run("wait 1", "click MenuScreenView.upgradesButton", "click PurchasePanelView[AreaSkip].currencyButton");
		Assert.IsTrue(Coins == 500 && store.GetInt("POWER_UP_SINGLE_USE_AreaSkip") == 1);
		Assert.IsTrue(Label(host.Find<PurchasePanelView>("AreaSkip").singleUseAmount) == "1");
	}

	[Test]
	public void MysteryBox_takes500_creditsDrawnPrize_continue_prizeList()
	{
		Seed("PlayerCoinsValue", 1000);
		Menu();
		Run("wait 1", "click MenuScreenView.upgradesButton");
		// The draw is 8608, in the band of 500 coins (8554..9053).
		UnityEngine.Random.seed = 6;
		// Buying the box opens its screen at once, and the stored single-use count stays 0.
		Run("click PurchasePanelView[MysteryBox].currencyButton");
		Assert.IsTrue(screens.currentScreen == screens.mysteryBoxScreen && store.GetInt("POWER_UP_SINGLE_USE_MysteryBox") == 0);
		// The 2.5 s wait lets the reveal finish before the prize label is read.
		Run("wait 2.5");
		MysteryBoxScreenView box = host.Find<MysteryBoxScreenView>(null);
		// Coins are back at 1000: the box took 500 and the drawn prize gave 500.
		Assert.IsTrue(Label(box.prizeText) == "500 mysteryBoxScreenViewCoins" && box.regularPrizeCoins.activeSelf && Coins == 1000);
		Run("click MysteryBoxScreenView.continueButton");
		Assert.IsTrue(!box.gameObject.activeSelf && screens.currentScreen == screens.upgradesScreen);
		Run("click UpgradesScreenView.mysteryBoxPrizesButton");
		Assert.IsTrue(screens.currentScreen == screens.mysteryBoxPrizesScreen && !screens.upgradesScreen.activeSelf);
	}

	[Test]
	public void FreeCoins_creditedOnce_flagStored_socialActionOpened()
	{
		Menu();
		// The reward button is clicked twice; the asserts show the reward is credited once (500
		// coins) and the flag is stored.
		string log = Logged("wait 1", "click MenuScreenView.freeCoinsButton", "click GetFreeCoinsPanelView[LikeGameFacebook].getCoinsButton", "click GetFreeCoinsPanelView[LikeGameFacebook].getCoinsButton");
		Assert.IsTrue(Coins == 500 && store.GetInt("FreeCoinsRewardedLikeGameFacebook") == 1);
		Assert.IsTrue(log.Contains("Application.OpenURL https://facebook.com/ExampleGame"));
		// After 1.1 s the panel's button is hidden, so the reward cannot be claimed from the
		// screen again.
		Run("wait 1.1");
		Assert.IsTrue(!host.Find<GetFreeCoinsPanelView>("LikeGameFacebook").getCoinsButton.activeSelf);
	}

	[Test]
	public void CoinStore_unpaid_notAvailable_purchaseFailsWithNoCoins()
	{
		// Nothing is sold here, so the panel shows its not-applicable label and a purchase ends in
		// a failure alert.
		Menu();
		Run("wait 1", "click MenuScreenView.coinsStoreButton");
		Assert.IsTrue(Label(host.Find<CurrencyPanelView>("BagOfCoins").currencyCost) == "getCoinsNotApplicable");
		Assert.IsTrue(Logged("click CurrencyPanelView[BagOfCoins].currencyButton").Contains("Alert: purchaseFailTitle"));
		// Dismissing the alert leaves coins at 0 and the payment-in-progress flag cleared.
		Assert.IsTrue(EtceteraAndroid.answerAlert("ok") && Coins == 0 && !Get<PaymentModel>().paymentInProgress);
	}

	[Test]
	public void CoinStore_paid_packCreditedAfterReceiptCheck()
	{
		// Two packs are sold; the first pack's alert is answered before the second purchase
		// starts.
		Sell("bagofcoins", "pileofrubies");
		Menu();
		Run("wait 1", "click MenuScreenView.coinsStoreButton");
		Assert.IsTrue(Label(host.Find<CurrencyPanelView>("BagOfCoins").currencyCost) == "0.99");
		Run("click CurrencyPanelView[BagOfCoins].currencyButton");
		Until(() => Coins == 10000);
		Assert.IsTrue(EtceteraAndroid.answerAlert("ok"));
		Run("click CurrencyPanelView[PileOfRubies].currencyButton");
		Until(() => store.GetInt("PlayerPremiumCurrency") == 5 + 8);
	}

	[Test]
	public void DoubleCoins_paid_storedAndLaterGainsDoubled()
	{
		Sell("doublecoins");
		Menu();
		Run("wait 1", "click MenuScreenView.coinsStoreButton", "click CurrencyPanelView[DoubleCoins].currencyButton");
		Until(() => store.GetInt("DoubleCoins") == 1);
		Assert.IsTrue(Label(host.Find<CurrencyPanelView>("DoubleCoins").currencyCost) == "completed");
		// With double coins owned, the same free-coins reward that gave 500 in
		// FreeCoins_creditedOnce now gives 1000.
		Run("click GetCoinsScreenView.freeCoinsButton", "click GetFreeCoinsPanelView[LikeGameFacebook].getCoinsButton");
		Assert.IsTrue(Coins == 1000);
	}

	[Test]
	public void DoubleCoins_ownedInStoreInventoryAtStart_restoredSilently()
	{
		Sell("doublecoins");
		Menu();
		Run("wait 1", "click MenuScreenView.coinsStoreButton", "click CurrencyPanelView[DoubleCoins].currencyButton");
		Until(() => store.GetInt("DoubleCoins") == 1);
		// The game reinstalled: its data gone, the store still holds the purchase.
		host.Quit();
		Directory.Delete(dataPath, true);
		// A new path, passed through the environment variable, makes the next start use an empty
		// data folder.
		dataPath += "-reinstalled";
		Environment.SetEnvironmentVariable("GAME_DATA_PATH", dataPath);
		Menu();
		string log = Logged("wait 1");
		// The flag comes back from the billing inventory with no purchaseSuccess logged.
		Assert.IsTrue(store.GetInt("DoubleCoins") == 1 && !log.Contains("purchaseSuccess"));
	}

	[Test]
	public void Missions_goalsShown_skipTakesCostAndCompletesGoal()
	{
		Seed("PlayerCoinsValue", 5000);
		Menu();
		// A mission set is appended to the mediator's data before the first frame, so the goals
		// screen has one set of three goals to show.
		host.Find<MissionMediator>(null).missionMediatorData.missionGoals.Add(new MissionGoals {
			firstGoal = new MissionGoal { goal = MissionTypes.Score, amount = 1000 },
			secondGoal = new MissionGoal { goal = MissionTypes.MaxCombo, amount = 10 },
			thridGoal = new MissionGoal { goal = MissionTypes.ClearAreas, amount = 5 } });
		Run("wait 1", "click MenuScreenView.missionGoalsScreenButton", "wait 0.1");
		// The title reads set 1, and goal views 0 and 2 carry the score and clear-areas titles,
		// matching the first and third goals added.
		Assert.IsTrue(screens.currentScreen == screens.goalsScreen && Label(host.Find<MissionGoalsScreenView>(null).missionGoalTitle) == "menuScreenMissionSet 1");
		Assert.IsTrue(Label(host.Find<GoalView>("0").title) == "missionGoalScore" && Label(host.Find<GoalView>("2").title) == "missionGoalClearAreas");
		Run("click GoalSkipPanelView[1].currencyButton", "wait 0.1");
		// Skipping goal 1 takes skipGoalCost from 5000 and marks only that goal complete; goal 0
		// stays open.
		Assert.IsTrue(Coins == 5000 - Get<MissionModel>().skipGoalCost && store.GetInt("MissionGoalComplete1") == 1);
		Assert.IsTrue(host.Find<GoalView>("1").goalTick.activeSelf && store.GetInt("MissionGoalComplete0") == 0);
	}

	[Test]
	public void Encyclopedia_fromEachScreen_tabsSwitch_backReturns()
	{
		Menu();
		Run("wait 1");
		// Each row pairs a menu button with the view of the screen it opens; each of those screens
		// has an encyclopedia button.
		string[,] from = {
			{ "upgradesButton", "UpgradesScreenView" }, { "characterSelectButton", "CharacterSelectScreenView" },
			{ "cutlassScreenButton", "CutlassSelectScreenView" }, { "coinsStoreButton", "GetCoinsScreenView" },
			{ "freeCoinsButton", "GetFreeCoinsScreenView" } };
		EncyclopediaScreenView encyclopedia = host.Find<EncyclopediaScreenView>(null);
		for (int i = 0; i < from.GetLength(0); i++) {
			Run("click MenuScreenView." + from[i, 0]);
			// The current screen is kept so that back from the encyclopedia can be checked against
			// it.
			GameObject screen = screens.currentScreen;
			Run("click " + from[i, 1] + ".encyclopediaButton");
			// The encyclopedia opens on the enemies tab.
			Assert.IsTrue(screens.currentScreen == screens.encyclopediaScreen && encyclopedia.enemies.activeSelf && !screen.activeSelf);
			Run("click EncyclopediaScreenView.obstaclesTab");
			Assert.IsTrue(encyclopedia.obstacles.activeSelf && !encyclopedia.enemies.activeSelf && encyclopedia.obstaclesTabOn.activeSelf);
			Run("click EncyclopediaScreenView.backButton");
			Assert.IsTrue(screens.currentScreen == screen && screen.activeSelf && !encyclopedia.gameObject.activeSelf);
			// Returns to the menu before the next row, so every row starts from the menu screen.
			Run("click " + from[i, 1] + ".menuButton");
		}
	}
}
