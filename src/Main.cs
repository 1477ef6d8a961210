/*
 * Composition root for the game scene: the constructor clears Messenger state, frees unused
 * assets, sets the frame rate and initialises HOTween. It then registers services, models,
 * presentations, controllers, factories and managers as container singletons, and afterwards
 * builds them in a fixed sequence. SetupContainer must finish before StartGame, because the Build
 * calls resolve types bound in the first pass. A TickEngine is created first and kept in a field,
 * so StartGame can hand it the controllers and managers that need ticking. Store-specific services
 * switch between Google and Amazon through BuildVersion.ANDROID_BUILD.
 */
using IoC;

public class Main : IContextRoot
{
	public IContainer container { get; private set; }

	/// <summary>
	/// The steps run in a fixed order: global cleanup and engine settings first, then the two
	/// container passes, then the start-up broadcasts once everything is constructed.
	/// </summary>
	public Main()
	{
		// Runs before anything is built, so Messenger state from an earlier scene is cleared
		// before this scene's objects can register with it.
		Messenger.Cleanup();
		UnityEngine.Resources.UnloadUnusedAssets();
		// Unlike the loading screen's fixed 60, the frame rate here is chosen per device by
		// FrameRateManager.
		FrameRateManager.SetDeviceFrameRate();
    
		// HOTween is initialised before the container is set up, so tweening is ready for any
		// object the Build calls create.
		Holoville.HOTween.HOTween.Init(true);
		SetupContainer();
		StartGame();
		// Sent only after StartGame, so the controllers and services built there already exist
		// when the music and store-item requests go out; sent earlier, the messages would find
		// none of them in place.
		Messenger.Broadcast("PLAY_GAME_MUSIC");
		Messenger.Broadcast("EXTERNAL_GET_ITEMS_FOR_SALE");
	}

	/// <summary>
	/// Shared between the two passes: assigned in SetupContainer, then fed in BuildControllers and
	/// BuildManagers with the instances that need ticking.
	/// </summary>
	private TickEngine tickEngine;

	private void SetupContainer()
	{
		container = new UnityContainer();

		// Bound and built at once, ahead of every other binding, because the instance must be in
		// the field before StartGame adds objects to it.
		container.Bind<TickEngine>().AsSingle();
		tickEngine = container.Build<TickEngine>();

		// Bound here rather than in SetUpFactory, and built first in StartGame, ahead of every
		// other Build call.
		container.Bind<Command.ICommandFactory>().AsSingle<Command.CommandFactory>();

		// These calls only register bindings; apart from the TickEngine, nothing is constructed in
		// this pass.
		SetUpServices();
		SetUpModels();
		SetUpPresentations();
		SetUpControllers();
		SetUpFactory();
		SetUpManagers();
	}

	/// <summary>
	/// Services shared by both Android stores are bound unconditionally; the sharing, achievement
	/// and in-app purchase implementations depend on ANDROID_BUILD.
	/// </summary>
	private void SetUpServices()
	{
		container.Bind<IStoreDataService>().AsSingle<EncryptedPlayerPrefs>();
		container.Bind<IPermanentDataService>().AsSingle<PermanentDataService>();
		container.Bind<ILeaderBoardService>().AsSingle<FacebookLeaderBoardService>();
		container.Bind<IAnalytics>().AsSingle<FlurryAnalyticsAndroid>();
		container.Bind<IShowAlert>().AsSingle<NativeAlertAndroid>();
        
		// Uses the same constant as BuildVersion.GetPlatformString, so platform strings and
		// service implementations follow the same store; switching stores means changing that one
		// field.
		if (BuildVersion.ANDROID_BUILD == AndroidBuildVersion.Google)
		{
			container.Bind<IShareService>().AsSingle<GoogleShareServiceAndroid>();
			container.Bind<IAchievementLeaderboard>().AsSingle<GooglePlayAndroid>();
			container.Bind<IExternalStorePurchase>().AsSingle<GoogleInAppPurchaseAndroid>();
		} else if (BuildVersion.ANDROID_BUILD == AndroidBuildVersion.Amazon)
		{
			container.Bind<IShareService>().AsSingle<AmazonShareServiceAndroid>();
			container.Bind<IAchievementLeaderboard>().AsSingle<AmazonGameCircleAndroid>();
			container.Bind<IExternalStorePurchase>().AsSingle<AmazonInAppPurchaseAndroid>();
		}
	}

	/// <summary>
	/// Every model is registered as a singleton here, but BuildModels builds only TileGridModel and
	/// ObjectPoolModel explicitly.
	/// </summary>
	private void SetUpModels()
	{
		container.Bind<PlayerCharactersModel>().AsSingle();
		container.Bind<PlayerCutlassModel>().AsSingle();
		container.Bind<PlayerModel>().AsSingle();
		// The only model bound through an interface; requests for IGenerateAreaModel get a
		// GenerateAreaModel.
		container.Bind<IGenerateAreaModel>().AsSingle<GenerateAreaModel>();
		container.Bind<CoinsModel>().AsSingle();
		container.Bind<PremiumCurrencyModel>().AsSingle();
		container.Bind<CameraModel>().AsSingle();
		container.Bind<ScoreModel>().AsSingle();
		container.Bind<CoinComboModel>().AsSingle();
		container.Bind<ComboModel>().AsSingle();
		container.Bind<AreaModel>().AsSingle();
		container.Bind<PopUpTextModel>().AsSingle();
		container.Bind<PlayerProjectileModel>().AsSingle();
		container.Bind<TargetModel>().AsSingle();
		container.Bind<ActorModel>().AsSingle();
		container.Bind<EnemyProjectilesModel>().AsSingle();
		container.Bind<TileGridModel>().AsSingle();
		container.Bind<LanguageModel>().AsSingle();
		container.Bind<SettingsModel>().AsSingle();
		container.Bind<ScreenModel>().AsSingle();
		container.Bind<ExitModel>().AsSingle();
		container.Bind<GameStateModel>().AsSingle();
		container.Bind<MissionModel>().AsSingle();
		container.Bind<PowerUpModel>().AsSingle();
		container.Bind<PowerUpUpgradeModel>().AsSingle();
		container.Bind<PowerUpSingleUseModel>().AsSingle();
		container.Bind<ObjectPoolModel>().AsSingle();
		container.Bind<AudioModel>().AsSingle();
		container.Bind<PaymentModel>().AsSingle();
		container.Bind<AtlasModel>().AsSingle();
		container.Bind<EffectsModel>().AsSingle();
		container.Bind<TutorialModel>().AsSingle();
		container.Bind<DifficultyModel>().AsSingle();
		container.Bind<MysteryBoxModel>().AsSingle();
		container.Bind<UnlockTokenModel>().AsSingle();
		container.Bind<PopUpQueueModel>().AsSingle();
		container.Bind<LeaderboardModel>().AsSingle();
        container.Bind<FreeCurrencyModel>().AsSingle();
	}

	/// <summary>
	/// Every presentation bound here is also built in BuildPresentations, so a new screen needs an
	/// entry in both methods.
	/// </summary>
	private void SetUpPresentations()
	{
		container.Bind<ContinueScreenPresentation>().AsSingle();
		container.Bind<QuitScreenPresentation>().AsSingle();
		container.Bind<GameOverScreenPresentation>().AsSingle();
		container.Bind<GameScreenPresentation>().AsSingle();
		container.Bind<PauseScreenPresentation>().AsSingle();
		container.Bind<SplatScreenPresentation>().AsSingle();
		container.Bind<MysteryBoxScreenPresentation>().AsSingle();
		container.Bind<EncyclopediaScreenPresentation>().AsSingle();
		container.Bind<SettingsScreenPresentation>().AsSingle();
		container.Bind<LanguageScreenPresentation>().AsSingle();
		container.Bind<PurchaseScreenPresentation>().AsSingle();
		container.Bind<HighScoreScreenPresentation>().AsSingle();
		container.Bind<LeaderBoardScreenPresentation>().AsSingle();
		container.Bind<LevelUpScreenPresentation>().AsSingle();
		container.Bind<GameLeaderBoardScreenPresentation>().AsSingle();
		container.Bind<DoubleCoinsScreenPresentation>().AsSingle();
	}

	/// <summary>
	/// Every controller registered here is built in BuildControllers; four of them are also added
	/// to the tick engine there.
	/// </summary>
	private void SetUpControllers()
	{
		container.Bind<PlayerCharactersController>().AsSingle();
		container.Bind<PlayerCutlassController>().AsSingle();
		container.Bind<PlayerController>().AsSingle();
		container.Bind<AreaController>().AsSingle();
		container.Bind<CameraController>().AsSingle();
		container.Bind<ScoreController>().AsSingle();
		container.Bind<ComboController>().AsSingle();
		container.Bind<CoinController>().AsSingle();
		container.Bind<PopUpLabelController>().AsSingle();
		container.Bind<PlayerProjectileController>().AsSingle();
		container.Bind<TargetController>().AsSingle();
		container.Bind<ActorController>().AsSingle();
		container.Bind<EnemyProjectileController>().AsSingle();
		container.Bind<TileGridController>().AsSingle();
		container.Bind<SettingsController>().AsSingle();
		container.Bind<LanguageController>().AsSingle();
		container.Bind<SceneController>().AsSingle();
		container.Bind<NotEnoughCurrencyController>().AsSingle();
		container.Bind<ExitController>().AsSingle();
		container.Bind<MissionController>().AsSingle();
		container.Bind<InternalPaymentController>().AsSingle();
		container.Bind<ExternalPaymentController>().AsSingle();
        container.Bind<PowerUpController>().AsSingle();
		container.Bind<EffectsController>().AsSingle();
		container.Bind<GameObjectPoolController>().AsSingle();
		container.Bind<AudioController>().AsSingle();
		container.Bind<LeaderboardController>().AsSingle();
		container.Bind<AchievementsController>().AsSingle();
		container.Bind<TutorialController>().AsSingle();
		container.Bind<DifficultyController>().AsSingle();
		container.Bind<MysteryBoxController>().AsSingle();
		container.Bind<GameStateController>().AsSingle();
		container.Bind<PopUpQueueController>().AsSingle();
		container.Bind<ShareController>().AsSingle();
		container.Bind<ScreenController>().AsSingle();
		container.Bind<LevelUpController>().AsSingle();
	}

	/// <summary>
	/// Factories are bound either through an interface (player projectile, actor, enemy
	/// projectiles, power-up) or as concrete types; BuildFactory builds each of them.
	/// </summary>
	private void SetUpFactory()
	{
		container.Bind<MissionGoalCommandFactory>().AsSingle();

		container.Bind<SceneFactory>().AsSingle();

		// Requests for IPlayerProjectileFactory get PlayerProjectileFactory; the three Projetile
		// factories after it are bound under their own concrete types.
		container.Bind<IPlayerProjectileFactory>().AsSingle<PlayerProjectileFactory>();
		container.Bind<PlayerCorkProjetileFactory>().AsSingle();
		container.Bind<PlayerBombProjetileFactory>().AsSingle();
		container.Bind<PlayerOneHitProjetileFactory>().AsSingle();

		container.Bind<IActorFactory>().AsSingle<ActorFactory>();
		container.Bind<ActorSmashableBarrelFactory>().AsSingle();
		container.Bind<ActorSmashableCrateFactory>().AsSingle();
		container.Bind<ActorWallHitFactory>().AsSingle();
		container.Bind<ActorChestFactory>().AsSingle();
		container.Bind<ActorTileSlideFactory>().AsSingle();
		container.Bind<ActorPressurePadFactory>().AsSingle();
		container.Bind<ActorExitFactory>().AsSingle();

		container.Bind<EnemyStaticFactory>().AsSingle();
		container.Bind<EnemyStaticDoubleHitFactory>().AsSingle();
		container.Bind<EnemyWithShieldFactory>().AsSingle();
		container.Bind<EnemyWithShieldBombFactory>().AsSingle();
		container.Bind<EnemyWithShieldBombProjectileFactory>().AsSingle();
		container.Bind<EnemyBombFactory>().AsSingle();
		container.Bind<EnemyBombTranslateFactory>().AsSingle();
		container.Bind<EnemyBombOrbitFactory>().AsSingle();
		container.Bind<EnemyBombOnChainFactory>().AsSingle();
		container.Bind<EnemyFireWallFactory>().AsSingle();
		container.Bind<EnemyMageFactory>().AsSingle();
		container.Bind<EnemyTrapDoorFactory>().AsSingle();
		container.Bind<EnemyCannonFactory>().AsSingle();
		container.Bind<EnemyProjectileFactory>().AsSingle();
		container.Bind<EnemyWithShieldProjectileFactory>().AsSingle();
		container.Bind<EnemyCoinCollectorFactory>().AsSingle();

		container.Bind<ActorSplatFactory>().AsSingle();
		container.Bind<ActorExplodingBarrelFactory>().AsSingle();
		container.Bind<ActorFlipTileFactory>().AsSingle();
		container.Bind<EnemyVenusFlyTrapFactory>().AsSingle();
		container.Bind<EnemyExplodingPlantFactory>().AsSingle();
		container.Bind<EnemyCurvingRockFactory>().AsSingle();
		container.Bind<EnemyCoconutProjectileFactory>().AsSingle();
		container.Bind<EnemyBananaProjectileFactory>().AsSingle();
		container.Bind<EnemyMultipleCannonFactory>().AsSingle();
		container.Bind<ActorShakingCactusFactory>().AsSingle();
		container.Bind<EnemyTotemPillaFactory>().AsSingle();
		container.Bind<EnemyTotemBlockSpikedFactory>().AsSingle();
		container.Bind<EnemyBaboonFactory>().AsSingle();
		container.Bind<IEnemyProjectilesFactory>().AsSingle<EnemyProjectilesFactory>();
        
        // In-game power-ups are served through IPowerUpFactory by InGamePowerUpFactory.
        container.Bind<IPowerUpFactory>().AsSingle<InGamePowerUpFactory>();
	}

	/// <summary>
	/// Managers are bound last; three of them are later added to the tick engine in BuildManagers.
	/// </summary>
	private void SetUpManagers()
	{
		container.Bind<TouchManager>().AsSingle();
		container.Bind<ParticleLineManager>().AsSingle();
		container.Bind<PauseManager>().AsSingle();
		container.Bind<SwipeManager>().AsSingle();
		container.Bind<CursorManager>().AsSingle();
		container.Bind<BackButtonManager>().AsSingle();
	}

	/// <summary>
	/// Build order differs from binding order: after the command factory come services, then
	/// presentations, models, controllers, factories and managers, so presentations are constructed
	/// before the controllers.
	/// </summary>
	private void StartGame()
	{
		container.Build<Command.ICommandFactory>();

		BuildServices();
		BuildPresentations();
		BuildModels();
		BuildControllers();
		BuildFactory();
		BuildManagers();
	}

	/// <summary>
	/// Builds all eight service interfaces, including the three that SetUpServices binds only
	/// inside its store-specific branch.
	/// </summary>
	private void BuildServices()
	{
		container.Build<IShareService>();
		container.Build<IStoreDataService>();
		container.Build<IPermanentDataService>();
		container.Build<IAnalytics>();
		container.Build<IAchievementLeaderboard>();
		container.Build<IExternalStorePurchase>();
		container.Build<IShowAlert>();
		container.Build<ILeaderBoardService>();
	}

	private void BuildPresentations()
	{
		container.Build<GameScreenPresentation>();
		container.Build<PauseScreenPresentation>();
		container.Build<SplatScreenPresentation>();
		container.Build<MysteryBoxScreenPresentation>();
		container.Build<ContinueScreenPresentation>();
		container.Build<QuitScreenPresentation>();
		container.Build<GameOverScreenPresentation>();
		container.Build<EncyclopediaScreenPresentation>();
		container.Build<SettingsScreenPresentation>();
		container.Build<LanguageScreenPresentation>();
		container.Build<PurchaseScreenPresentation>();
		container.Build<HighScoreScreenPresentation>();
		container.Build<LeaderBoardScreenPresentation>();
		container.Build<LevelUpScreenPresentation>();
		container.Build<GameLeaderBoardScreenPresentation>();
		container.Build<DoubleCoinsScreenPresentation>();
	}

	/// <summary>
	/// The return value of most Build calls is ignored; only the last four instances are kept, so
	/// they can be added to the tick engine.
	/// </summary>
	private void BuildControllers()
	{
		container.Build<PlayerCharactersController>();
		container.Build<PlayerCutlassController>();
		container.Build<PlayerController>();
		container.Build<AreaController>();
		container.Build<ScoreController>();
		container.Build<ComboController>();
		container.Build<CoinController>();
		container.Build<PopUpLabelController>();
		container.Build<ActorController>();
		container.Build<EnemyProjectileController>();
		container.Build<TileGridController>();
		container.Build<SettingsController>();
		container.Build<LanguageController>();
		container.Build<SceneController>();
		container.Build<ExitController>();
		container.Build<NotEnoughCurrencyController>();
		container.Build<MissionController>();
		container.Build<InternalPaymentController>();
		container.Build<ExternalPaymentController>();
		container.Build<EffectsController>();
		container.Build<GameObjectPoolController>();
		container.Build<LeaderboardController>();
		container.Build<AchievementsController>();
		container.Build<TutorialController>();
		container.Build<CameraController>();
		container.Build<DifficultyController>();
		container.Build<MysteryBoxController>();
		container.Build<GameStateController>();
		container.Build<PopUpQueueController>();
		container.Build<ShareController>();
		container.Build<ScreenController>();
		container.Build<LevelUpController>();

		// Get instance and add to tick engine
		PlayerProjectileController playerProjectileController = container.Build<PlayerProjectileController>();
		TargetController targetController = container.Build<TargetController>();
		PowerUpController powerUpController = container.Build<PowerUpController>();
		AudioController audioController = container.Build<AudioController>();
		// Registers these instances with the shared tickEngine; a new controller that needs
		// per-tick updates has to be added the same way.
		tickEngine.Add(playerProjectileController);
		tickEngine.Add(targetController);
		tickEngine.Add(powerUpController);
		tickEngine.Add(audioController);
	}

	private void BuildFactory()
	{
		// Builds every factory bound in SetUpFactory, resolving the interface-bound ones through
		// their interface.
		container.Build<MissionGoalCommandFactory>();

		container.Build<SceneFactory>();

		container.Build<IPlayerProjectileFactory>();
		container.Build<PlayerCorkProjetileFactory>();
		container.Build<PlayerBombProjetileFactory>();
		container.Build<PlayerOneHitProjetileFactory>();

		container.Build<IActorFactory>();
		container.Build<ActorSmashableBarrelFactory>();
		container.Build<ActorSmashableCrateFactory>();
		container.Build<ActorWallHitFactory>();
		container.Build<ActorChestFactory>();
		container.Build<ActorTileSlideFactory>();
		container.Build<ActorPressurePadFactory>();
		container.Build<ActorExitFactory>();

		container.Build<EnemyStaticFactory>();
		container.Build<EnemyStaticDoubleHitFactory>();
		container.Build<EnemyWithShieldFactory>();
		container.Build<EnemyWithShieldBombFactory>();
		container.Build<EnemyWithShieldBombProjectileFactory>();
		container.Build<EnemyBombFactory>();
		container.Build<EnemyBombTranslateFactory>();
		container.Build<EnemyBombOrbitFactory>();
		container.Build<EnemyBombOnChainFactory>();
		container.Build<EnemyFireWallFactory>();
		container.Build<EnemyMageFactory>();
		container.Build<EnemyTrapDoorFactory>();
		container.Build<EnemyProjectileFactory>();
		container.Build<EnemyCannonFactory>();
		container.Build<EnemyWithShieldProjectileFactory>();
		container.Build<EnemyCoinCollectorFactory>();
		container.Build<ActorSplatFactory>();
		container.Build<ActorExplodingBarrelFactory>();
		container.Build<ActorFlipTileFactory>();
		container.Build<EnemyVenusFlyTrapFactory>();
		container.Build<EnemyExplodingPlantFactory>();
		container.Build<EnemyCurvingRockFactory>();
		container.Build<EnemyBananaProjectileFactory>();
		container.Build<EnemyCoconutProjectileFactory>();
		container.Build<EnemyMultipleCannonFactory>();
		container.Build<ActorShakingCactusFactory>();
		container.Build<EnemyTotemPillaFactory>();
		container.Build<EnemyTotemBlockSpikedFactory>();
		container.Build<EnemyBaboonFactory>();
		container.Build<IEnemyProjectilesFactory>();
        
		container.Build<IPowerUpFactory>();
	}

	private void BuildManagers()
	{
		// TouchManager and SwipeManager are added to the tick engine, as is BackButtonManager
		// below; the pause, cursor and particle line managers are only built.
		TouchManager touchManager = container.Build<TouchManager>();
		tickEngine.Add(touchManager);

		SwipeManager swipeManager = container.Build<SwipeManager>();
		tickEngine.Add(swipeManager);

		container.Build<PauseManager>();
		container.Build<CursorManager>();
		container.Build<ParticleLineManager>();
        
		var backButtonManager = container.Build<BackButtonManager>();
		tickEngine.Add(backButtonManager);
	}

	/// <summary>
	/// Runs after BuildPresentations and before BuildControllers, and builds only two of the models
	/// bound in SetUpModels.
	/// </summary>
	private void BuildModels()
	{
		container.Build<TileGridModel>();
		container.Build<ObjectPoolModel>();
	}
}
