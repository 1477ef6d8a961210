/*
 * Composition root for the menu scene. The constructor first calls Messenger.Cleanup and unloads
 * unused assets, then declares every binding, then builds the objects needed up front, and only
 * after that broadcasts the startup messages. SetupContainer only records bindings, nearly all of
 * them AsSingle. StartGame then asks the container for each service, presentation and controller
 * in a fixed order, with the command factory and data services first and the ticked objects last.
 */
using IoC;

using UnityEngine;
using Holoville.HOTween;

public class MenuMain : IContextRoot {
	/// <summary>
	/// Exposed through IContextRoot and set only by SetupContainer, which must run before
	/// StartGame.
	/// </summary>
	public IContainer container { get; private set; }

	public MenuMain() {
		// Runs before anything is built, so listeners registered while StartGame builds objects
		// are added after it.
		Messenger.Cleanup();

		Resources.UnloadUnusedAssets();

		// Device frame rate and HOTween are set up before any presentation is built.
		FrameRateManager.SetDeviceFrameRate();
		HOTween.Init(true);

		SetupContainer();
		StartGame();

		// Broadcast only after StartGame, because objects register their Messenger listeners while
		// being built, as AchievementsController does in OnInject.
		Messenger.Broadcast( "PLAY_MENU_MUSIC" );

		Messenger.Broadcast( "EXTERNAL_GET_ITEMS_FOR_SALE" );

		// Registered last, after the startup broadcasts.
		Messenger.AddListener( "SCREENS_SET", MenuScreen );
	}

	/// <summary>
	/// Each SCREENS_SET becomes MENU_SCREEN, which AchievementsController answers by running
	/// CheckPirateUnlockCommand.
	/// </summary>
	void MenuScreen() {
		Messenger.Broadcast( "MENU_SCREEN" );
	}

	void SetupContainer() {
		container = new UnityContainer();

		// AchievementsController builds its commands through this factory.
		container.Bind<Command.ICommandFactory>().AsSingle<Command.CommandFactory>();

		container.Bind<IPermanentDataService>().AsSingle<PermanentDataService>();
		container.Bind<IStoreDataService>().AsSingle<EncryptedPlayerPrefs>();

		container.Bind<ILeaderBoardService>().AsSingle<FacebookLeaderBoardService>();

		container.Bind<IAnalytics>().AsSingle<FlurryAnalyticsAndroid>();

		container.Bind<IShowAlert>().AsSingle<NativeAlertAndroid>();

		// The store build picks the share, achievement and purchase implementations; a value
		// matching neither Google nor Amazon leaves these three interfaces unbound.
		if( BuildVersion.ANDROID_BUILD == AndroidBuildVersion.Google ) {
			container.Bind<IShareService>().AsSingle<GoogleShareServiceAndroid>();
			container.Bind<IAchievementLeaderboard>().AsSingle<GooglePlayAndroid>();
			container.Bind<IExternalStorePurchase>().AsSingle<GoogleInAppPurchaseAndroid>();
		}
		else if( BuildVersion.ANDROID_BUILD == AndroidBuildVersion.Amazon ) {
			container.Bind<IShareService>().AsSingle<AmazonShareServiceAndroid>();
			container.Bind<IAchievementLeaderboard>().AsSingle<AmazonGameCircleAndroid>();
			container.Bind<IExternalStorePurchase>().AsSingle<AmazonInAppPurchaseAndroid>();
		}

		container.Bind<ShareController>().AsSingle();

		container.Bind<SceneFactory>().AsSingle();
		container.Bind<SceneController>().AsSingle();

		// The models in this block are not built in StartGame, except AreaModel.
		container.Bind<ActorModel>().AsSingle();
		container.Bind<AreaModel>().AsSingle();
		container.Bind<CoinsModel>().AsSingle();
		container.Bind<PremiumCurrencyModel>().AsSingle();
		container.Bind<ScoreModel>().AsSingle();
		container.Bind<ComboModel>().AsSingle();
		container.Bind<FreeCurrencyModel>().AsSingle();

		container.Bind<ScreenModel>().AsSingle();
		container.Bind<MenuScreenPresentation>().AsSingle();
		container.Bind<GetCoinsScreenPresentation>().AsSingle();
		container.Bind<GetFreeCoinsScreenPresentation>().AsSingle();
		container.Bind<UpgradesScreenPresentation>().AsSingle();
		container.Bind<GoalsScreenPresentation>().AsSingle();
		container.Bind<NotEnoughCurrencyController>().AsSingle();
		container.Bind<CharacterSelectScreenPresentation>().AsSingle();
		container.Bind<CutlassSelectScreenPresentation>().AsSingle();
       	container.Bind<MysteryBoxScreenPresentation>().AsSingle();
       	container.Bind<MysteryBoxPrizesScreenPresentation>().AsSingle();
		container.Bind<PurchaseScreenPresentation>().AsSingle();
		container.Bind<LeaderBoardScreenPresentation>().AsSingle();
		container.Bind<EncyclopediaScreenPresentation>().AsSingle();
		container.Bind<LevelUpScreenPresentation>().AsSingle();
		container.Bind<PlayWithYourFriendsScreenPresentation>().AsSingle();
		container.Bind<PlayWithYourFriendsController>().AsSingle();

		container.Bind<MissionModel>().AsSingle();
		container.Bind<MissionController>().AsSingle();
		container.Bind<MissionGoalCommandFactory>().AsSingle();

		container.Bind<InternalPaymentController>().AsSingle();
		container.Bind<ExternalPaymentController>().AsSingle();
		container.Bind<PaymentModel>().AsSingle();

		container.Bind<PlayerCharactersController>().AsSingle();
		container.Bind<PlayerCharactersModel>().AsSingle();
		container.Bind<PlayerCutlassController>().AsSingle();
		container.Bind<PlayerCutlassModel>().AsSingle();
		container.Bind<PlayerController>().AsSingle();
		container.Bind<PlayerModel>().AsSingle();

		container.Bind<AtlasModel>().AsSingle();

		container.Bind<LeaderboardController>().AsSingle();
		container.Bind<LeaderboardModel>().AsSingle();
		// Its commands inject ActorModel, AreaModel, CoinsModel, PlayerCharactersModel,
		// PowerUpUpgradeModel and IAchievementLeaderboard, all of which are bound in this method.
		container.Bind<AchievementsController>().AsSingle();

		container.Bind<PowerUpController>().AsSingle();
		container.Bind<PowerUpModel>().AsSingle();
		container.Bind<PowerUpUpgradeModel>().AsSingle();
		container.Bind<PowerUpSingleUseModel>().AsSingle();

		container.Bind<TutorialModel>().AsSingle();
		container.Bind<TutorialController>().AsSingle();

       	container.Bind<MysteryBoxModel>().AsSingle();
       	container.Bind<MysteryBoxController>().AsSingle();

		container.Bind<ObjectPoolModel>().AsSingle();
		container.Bind<MenuObjectPoolController>().AsSingle();

		container.Bind<AudioModel>().AsSingle();
		container.Bind<AudioController>().AsSingle();

		container.Bind<UnlockTokenModel>().AsSingle();

		container.Bind<PopUpQueueModel>().AsSingle();
		container.Bind<PopUpQueueController>().AsSingle();

		container.Bind<ScreenController>().AsSingle();

		container.Bind<LevelUpController>().AsSingle();

       	container.Bind<SettingsModel>().AsSingle();
		container.Bind<SettingsController>().AsSingle();

       	container.Bind<LanguageModel>().AsSingle();
		container.Bind<LanguageController>().AsSingle();

		container.Bind<BackButtonManager>().AsSingle();
	}

	void StartGame() {
		// Built first, because AchievementsController needs the command factory when it is built
		// below.
		container.Build<Command.ICommandFactory>();

		// Data services are built ahead of the controllers and presentations that follow.
		container.Build<IPermanentDataService>();
		container.Build<IStoreDataService>();

		container.Build<IShareService>();
		container.Build<IAnalytics>();
		container.Build<IExternalStorePurchase>();
		container.Build<IShowAlert>();
		container.Build<ILeaderBoardService>();
		// Built before AchievementsController, whose award and show commands inject it.
		container.Build<IAchievementLeaderboard>();
		container.Build<AreaModel>();
		container.Build<ShareController>();

		container.Build<SceneFactory>();
		container.Build<SceneController>();

		container.Build<MenuScreenPresentation>();
		container.Build<GetCoinsScreenPresentation>();
		container.Build<GetFreeCoinsScreenPresentation>();
		container.Build<UpgradesScreenPresentation>();
		container.Build<GoalsScreenPresentation>();
		container.Build<NotEnoughCurrencyController>();
		container.Build<CharacterSelectScreenPresentation>();
		container.Build<CutlassSelectScreenPresentation>();
       	container.Build<MysteryBoxScreenPresentation>();
       	container.Build<MysteryBoxPrizesScreenPresentation>();
		container.Build<PurchaseScreenPresentation>();
		container.Build<LeaderBoardScreenPresentation>();
		container.Build<EncyclopediaScreenPresentation>();
		container.Build<LevelUpScreenPresentation>();
		container.Build<PlayWithYourFriendsScreenPresentation>();

		container.Build<MissionController>();
		container.Build<MissionGoalCommandFactory>();

		container.Build<InternalPaymentController>();
		container.Build<ExternalPaymentController>();

		container.Build<PlayerCharactersController>();
		container.Build<PlayerCutlassController>();
		container.Build<PlayerController>();

		container.Build<LeaderboardController>();
		container.Build<AchievementsController>();

		container.Build<PowerUpController>();
		container.Build<TutorialController>();
       	container.Build<MysteryBoxController>();

		container.Build<MenuObjectPoolController>();

		// PopUpQueueController and ScreenController are built after every screen presentation
		// above.
		container.Build<PopUpQueueController>();
		container.Build<ScreenController>();

		container.Build<LevelUpController>();
		container.Build<PlayWithYourFriendsController>();

		container.Build<SettingsController>();
		container.Build<LanguageController>();

		// AudioController and BackButtonManager are the two objects registered with the TickEngine
		// created below.
		AudioController audio = container.Build<AudioController>();

		TickEngine tickEngine = new TickEngine();
		tickEngine.Add( audio );

		// Built after the screen objects, then added as the second ticked object after audio.
		BackButtonManager backButtonManager = container.Build<BackButtonManager>();
		tickEngine.Add( backButtonManager );
	}
}
