using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// What each scene holds, in the order Unity's scene file would create it: the context first (in the
/// game scene after the main camera, which Main's commands read while the context builds them), then
/// ScreenMediator and the other mediators, then the views. A screen view's object is the screen that
/// ScreenMediator's field points at; screens start hidden and the presentations show them (SCREENS_SET
/// leads to the title or daily reward screen in the title scene and to the menu screen in the menu
/// scene; the game screen is up from the start). Panels sit under their screen, one per item, named
/// "Type Item". setUp gives only what the flow needs: the scene a loading view loads, each panel's item,
/// and the widget a view's code reads from an object (a label's UILabel, a grid's UIGrid), without which
/// its Start stops at a null. No level data, art or layout: areas, actors and mission sets are content
/// (the game scene's rotation holds blank placeholder areas).
/// </summary>
public static class SceneScripts
{
	public const string First = "SplashScene";
	/// <summary>The blank ground template of the game scene's placeholder areas.</summary>
	public const string Ground = "Prefabs/GroundTemplates/BlankGround";

	public static readonly Dictionary<string, ScriptSpec[]> all = new Dictionary<string, ScriptSpec[]> {
		{ "SplashScene", Of(
			new ScriptSpec(typeof(TeldeTixSceneContext)),
			new ScriptSpec(typeof(TeldetixLoadingScreenView))) },

		{ "TitleScene", Of(
			new ScriptSpec(typeof(TitleSceneContext)),
			new ScriptSpec(typeof(ScreenMediator)),
			UiRoot(),
			new ScriptSpec(typeof(TitleScreenView)) { screen = "titleScreen", active = false },
			new ScriptSpec(typeof(DailyRewardScreenView)) { screen = "dailyRewardScreen", active = false },
			PerItem<DailyRewardPanelView, int>(new[] { 0, 1, 2, 3, 4 }, "DailyRewardScreenView", (v, day) => v.day = day, Labels("title", "rewardAmount")),
			new ScriptSpec(typeof(SettingsScreenView)) { screen = "settingsScreen", active = false },
			new ScriptSpec(typeof(LanguageScreenView)) { screen = "languageScreen", active = false },
			new ScriptSpec(typeof(AboutUsScreenView)) { screen = "aboutUsScreen", active = false },
			new ScriptSpec(typeof(RateAppScreenView)) { screen = "rateAppScreen", active = false, setUp = Labels("descriptionText") },
			new ScriptSpec(typeof(LeaderBoardScreenView)) { screen = "leaderBoardScreen", active = false, setUp = With<UIGrid>("grid") }) },

		{ "IntroScene", Of(
			new ScriptSpec(typeof(LoadingScreenContext)),
			UiRoot(),
			new ScriptSpec(typeof(IntroScreenView)),
			new ScriptSpec(typeof(PlayIntroView))) },

		{ "MenuLoadingScene", Of(
			new ScriptSpec(typeof(LoadingScreenContext)),
			UiRoot(),
			new ScriptSpec(typeof(MenuLoadingScreenView)) { setUp = Set<MenuLoadingScreenView>(v => v.sceneToLoad = MenuSceneToLoad.MenuScene) }) },

		{ "MenuScene", Of(
			new ScriptSpec(typeof(MenuSceneContext)),
			new ScriptSpec(typeof(ScreenMediator)),
			Missions(),
			UiRoot(),
			new ScriptSpec(typeof(MenuScreenView)) { screen = "menuScreen", active = false, setUp = Labels("missionsSet", "highScore") },
			// MenuMain builds LeaderBoardScreenPresentation, but only the title shows its screen: here
			// the friends' board is a panel of the menu screen.
			new ScriptSpec(typeof(LeaderBoardScreenView)) { parent = "MenuScreenView", setUp = With<UIGrid>("grid") },
			new ScriptSpec(typeof(GetCoinsScreenView)) { screen = "getCoinsScreen", active = false },
			// The store's clipped panel, whose grid UiGridPositionView moves.
			new ScriptSpec(typeof(UIPanel)) { name = "GetCoinsPanel", parent = "GetCoinsScreenView" },
			new ScriptSpec(typeof(UiGridPositionView)) { parent = "GetCoinsPanel" },
			PerItem<CurrencyPanelView, ExternalStoreItemID>(Values(ExternalStoreItemID.Null), "UiGridPositionView", (v, id) => v.id = id, Labels("currencyCost", "currencyAmount")),
			new ScriptSpec(typeof(GetFreeCoinsScreenView)) { screen = "getFreeCoinsScreen", active = false },
			// DebugExtraCoins is worth no coins (FreeCurrencyModel): a debug entry, not a panel.
			PerItem<GetFreeCoinsPanelView, FreeCoinsTypes>(Values(FreeCoinsTypes.DebugExtraCoins), "GetFreeCoinsScreenView", (v, type) => v.freeCoinsType = type, Labels("coinValueLabelText", "topTitle")),
			new ScriptSpec(typeof(UpgradesScreenView)) { screen = "upgradesScreen", active = false },
			// The level pips are clones of upgradeLevelFull, read as UISprites.
			PerItem<UpgradePanelView, PowerUp>(Values<PowerUp>(), "UpgradesScreenView", (v, powerUp) => v.powerUp = powerUp, Labels("currencyCost") + With<UISprite>("upgradeLevelFull")),
			// The purchase screen is never shown (nothing sends DISPLAY_PURCHASE_SCREEN): the boosts
			// and the mystery box are bought on the upgrades screen, beside its mystery box prizes button.
			PerItem<PurchasePanelView, PowerUpSingleUse>(Values<PowerUpSingleUse>(), "UpgradesScreenView", (v, singleUse) => v.powerUpSingleUse = singleUse, Labels("currencyCost", "singleUseAmount")),
			new ScriptSpec(typeof(MissionGoalsScreenView)) { screen = "goalsScreen", active = false, setUp = Labels("missionGoalTitle", "currentMultipler", "nextMultipler") },
			Goals("MissionGoalsScreenView", false),
			PerItem<GoalSkipPanelView, int>(new[] { 0, 1, 2 }, "GoalView {0}", (v, goal) => v.goal = goal, Labels("currencyCost")),
			new ScriptSpec(typeof(CharacterSelectScreenView)) { screen = "characterSelectScreen", active = false, setUp = Selection() },
			new ScriptSpec(typeof(CutlassSelectScreenView)) { screen = "cutlassSelectScreen", active = false, setUp = Selection() },
			MysteryBox(),
			new ScriptSpec(typeof(MysteryBoxPrizesScreenView)) { screen = "mysteryBoxPrizesScreen", active = false },
			new ScriptSpec(typeof(EncyclopediaScreenView)) { screen = "encyclopediaScreen", active = false },
			new ScriptSpec(typeof(PlayWithYourFriendsScreenView)) { screen = "playWithYourFriendsScreen", active = false, setUp = Labels("coinValueLabelText") },
			LevelUp(),
			new ScriptSpec(typeof(SoftCurrencyView)) { setUp = Labels("softCurrency") },
			new ScriptSpec(typeof(PremiumCurrencyView)) { setUp = Labels("premiumCurrency") }) },

		{ "GameLoadingScene", Of(
			new ScriptSpec(typeof(LoadingScreenContext)),
			UiRoot(),
			new ScriptSpec(typeof(GameLoadingScreenView)) { setUp = Set<GameLoadingScreenView>(v => v.sceneToLoad = SceneToLoad.GameScene) }) },

		{ "GameScene", Of(
			// Before the context: CameraMoveCommand reads Camera.main while GameContext builds Main.
			new ScriptSpec(typeof(Camera)) { name = "Main Camera" },
			new ScriptSpec(typeof(GameContext)),
			// The game scene's file sets only its own screens: the others (title, menu, ...) stay null,
			// so at the start of a run, when no screen is current yet, back pauses (BackButtonManager: null is the title screen).
			new ScriptSpec(typeof(ScreenMediator)) { setUp = script => { foreach (FieldInfo f in typeof(ScreenMediator).GetFields()) if (f.FieldType == typeof(GameObject)) f.SetValue(script, null); } },
			Missions(),
			new ScriptSpec(typeof(CameraMediator)),
			Areas(),
			UiRoot(),
			new ScriptSpec(typeof(GameScreenView)) { screen = "gameScreen", setUp = Labels("coins", "score", "highScore", "multiplier", "areaCounterText") },
			new ScriptSpec(typeof(PauseScreenView)) { screen = "pauseScreen", active = false, setUp = Labels("score", "missionGoalTitle", "currentMultipler", "nextMultipler") },
			Goals("PauseScreenView", true),
			// Its back button returns to the pause screen only when scene is Game.
			new ScriptSpec(typeof(SettingsScreenView)) { screen = "settingsScreen", active = false, setUp = Set<SettingsScreenView>(v => v.scene = GameScenes.Game) },
			new ScriptSpec(typeof(LanguageScreenView)) { screen = "languageScreen", active = false },
			new ScriptSpec(typeof(QuitScreenView)) { screen = "quitScreen", active = false },
			// The countdown runs only with its label, and the cost label's ContineCost sets the rubies
			// that continuing charges.
			new ScriptSpec(typeof(ContinueScreenView)) { screen = "contineScreen", active = false, setUp = Labels("countDown", "premiumCurrency", "premiumCurrencyCost", "reason", "scoreNeeded") },
			new ScriptSpec(typeof(GameOverScreenView)) { screen = "gameOverScreen", active = false, setUp = Labels("areasComplete", "bestAreasComplete", "score", "bestScore", "premiumCurrency", "coinsInSession", "coinsTotal") },
			// Main builds LeaderBoardScreenPresentation and LeaderBoardPanel has a game scene position:
			// the friends' board is a panel of the game over screen.
			new ScriptSpec(typeof(LeaderBoardScreenView)) { parent = "GameOverScreenView", setUp = With<UIGrid>("grid") },
			new ScriptSpec(typeof(DoubleCoinsScreenView)) { screen = "doubleCoinsScreen", active = false, setUp = Labels("doubleCoinCost") },
			MysteryBox(),
			new ScriptSpec(typeof(EncyclopediaScreenView)) { screen = "encyclopediaScreen", active = false },
			// The splat overlay has no script of its own; TweenAlpha fades its widget.
			new ScriptSpec(typeof(UISprite)) { name = "SplatScreen", screen = "splatScreen", active = false },
			// Targets, pop-up labels and the tutorial's finger pointer are put under it.
			new ScriptSpec(typeof(UIPanel)) { name = "PopUpPanel", screen = "popUpPanel" },
			LevelUp(),
			new ScriptSpec(typeof(HighScoreScreenView)),
			new ScriptSpec(typeof(MissionCompleteScreenView)) { setUp = Labels("missionSetCompleteMultiplier", "missionPanelText") },
			new ScriptSpec(typeof(PowerUpActiveScreenView)) { setUp = Labels("powerUpActive", "powerUpLevel") },
			new ScriptSpec(typeof(PowerUpView)) { setUp = With<UISprite>("iconUI") },
			new ScriptSpec(typeof(PowerUpSingleUseView)) { setUp = Labels("areaSkipAmount", "scoreBonusAmount", "cutlassAmount") + With<UIGrid>("grid") },
			new ScriptSpec(typeof(SiegeAreaScreenView)) { setUp = Labels("siegeText", "siegeCounterText") },
			new ScriptSpec(typeof(DifficultyScreenView)),
			new ScriptSpec(typeof(TutorialScreenView)) { setUp = Labels("popUpText") },
			new ScriptSpec(typeof(GameLeaderBoardScreenView)) { setUp = Labels("playerScore") }) },
	};

	/// <summary>
	/// The area generator. The intro area's IntroAreaMediator sends GENERATE_INTRO_AREA, which places the
	/// player and starts the countdown; after it the rotation holds one blank placeholder area and one
	/// blank siege area, with their default values, on a blank ground template: no actors, no art. The
	/// level designer's areas, their actors and ground templates are content.
	/// </summary>
	static ScriptSpec Areas()
	{
		return new ScriptSpec(typeof(GenerateRandomAreaMediator)) { setUp = With<IntroAreaMediator>("introArea") + Set<GenerateRandomAreaMediator>(generator => {
			GameObject ground = (GameObject)Resources.Load(Ground);
			generator.groundTemplates.Add(ground);
			Area<AreaMediator>(generator.areas).groundTemplate = ground;
			Area<SiegeAreaMediator>(generator.siegeAreas).groundTemplate = ground;
		}) };
	}

	static T Area<T>(GameObject holder) where T : MonoBehaviour
	{
		GameObject area = new GameObject("Blank" + typeof(T).Name.Replace("Mediator", ""));
		area.transform.parent = holder.transform;
		return area.AddComponent<T>();
	}

	/// <summary>The UI root: UiSettingsMediator reads the UIRoot on its own object.</summary>
	static ScriptSpec UiRoot()
	{
		return new ScriptSpec(typeof(UiSettingsMediator)) { name = "UI Root", setUp = script => script.gameObject.AddComponent<UIRoot>() };
	}

	/// <summary>
	/// The missions. The sets themselves are content (a test adds its own); an empty list lets the
	/// goals be set without them.
	/// </summary>
	static ScriptSpec Missions()
	{
		return new ScriptSpec(typeof(MissionMediator)) { setUp = Set<MissionMediator>(m => m.missionMediatorData.missionGoals = new List<MissionGoals>()) };
	}

	/// <summary>The three goals of the current set; in the game they offer no skip.</summary>
	static IEnumerable<ScriptSpec> Goals(string parent, bool inGame)
	{
		return PerItem<GoalView, int>(new[] { 0, 1, 2 }, parent, (v, goal) => { v.goal = goal; v.inGame = inGame; }, Labels("title", "description", "goalValue"));
	}

	/// <summary>The pirate and cutlass carousels: their grid, the shown item's labels and the select button's sprite.</summary>
	static Action<MonoBehaviour> Selection()
	{
		return With<UIGrid>("grid") + Labels("selectLabel", "nameLabel", "descriptionLabel", "specialAbilityLabel") + With<UISprite>("selectButton");
	}

	/// <summary>The box's opening plays its particles and then shows the prize.</summary>
	static ScriptSpec MysteryBox()
	{
		return new ScriptSpec(typeof(MysteryBoxScreenView)) { screen = "mysteryBoxScreen", active = false, setUp = Labels("prizeText") + With<ParticleSystem>("particles") };
	}

	/// <summary>Shown as a pop-up: its Start must run at once to hand levelUpHolder to the presentation.</summary>
	static ScriptSpec LevelUp()
	{
		return new ScriptSpec(typeof(LevelUpScreenView)) { screen = "levelUpScreen", setUp = Labels("title", "multiplierText", "rubyText", "coinsText") };
	}

	/// <summary>One panel per item, named "Type Item", under parent (whose "{0}" is the item).</summary>
	static IEnumerable<ScriptSpec> PerItem<T, V>(IEnumerable<V> items, string parent, Action<T, V> set, Action<MonoBehaviour> widgets) where T : MonoBehaviour
	{
		foreach (V item in items) {
			V value = item;
			yield return new ScriptSpec(typeof(T)) {
				name = typeof(T).Name + " " + value,
				parent = string.Format(parent, value),
				setUp = widgets + Set<T>(panel => set(panel, value)),
			};
		}
	}

	static IEnumerable<E> Values<E>(params E[] except)
	{
		foreach (E value in Enum.GetValues(typeof(E)))
			if (Array.IndexOf(except, value) < 0) yield return value;
	}

	static Action<MonoBehaviour> Set<T>(Action<T> set) where T : MonoBehaviour
	{
		return script => set((T)script);
	}

	static Action<MonoBehaviour> Labels(params string[] fields)
	{
		return With<UILabel>(fields);
	}

	/// <summary>Gives the objects in the script's named GameObject fields the component T that its code reads from them.</summary>
	static Action<MonoBehaviour> With<T>(params string[] fields) where T : Component
	{
		return script => {
			foreach (string field in fields) {
				FieldInfo info = script.GetType().GetField(field);
				GameObject holder = (GameObject)info.GetValue(script);
				if (holder == null) {
					holder = new GameObject(field);
					holder.transform.parent = script.transform;
					info.SetValue(script, holder);
				}
				if (holder.GetComponent<T>() == null) holder.AddComponent<T>();
			}
		};
	}

	static ScriptSpec[] Of(params object[] items)
	{
		List<ScriptSpec> list = new List<ScriptSpec>();
		foreach (object item in items)
			if (item is ScriptSpec) list.Add((ScriptSpec)item);
			else list.AddRange((IEnumerable<ScriptSpec>)item);
		return list.ToArray();
	}
}
