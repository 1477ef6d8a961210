/*
 * Composition root for the title scene, following the same Cleanup, bind, build and broadcast
 * sequence as the menu root but with its own set of screens. It sets the frame rate directly to 60
 * instead of going through FrameRateManager. It binds title-only pieces such as the daily reward,
 * rate-app, settings and language screens, and it broadcasts RATE_APP after startup. Unlike the
 * menu root, it registers no SCREENS_SET listener, so nothing here re-broadcasts MENU_SCREEN.
 */
using IoC;

using Command;

using UnityEngine;
using Holoville.HOTween;

public class TitleMain : IContextRoot {
	/// <summary>
	/// Exposed through IContextRoot and assigned in SetupContainer before StartGame uses it.
	/// </summary>
	public IContainer container { get; private set; }

	public TitleMain() {
		// Called before any object is built, so listeners added during StartGame come after it.
		Messenger.Cleanup();

		Resources.UnloadUnusedAssets();

		HOTween.Init(true);

		Application.targetFrameRate = 60;
		
		SetupContainer();
		StartGame();

		// Both broadcasts follow StartGame, so only listeners registered by then receive them.
		Messenger.Broadcast( "PLAY_MENU_MUSIC" );
		Messenger.Broadcast( "RATE_APP" );
	}

	void SetupContainer() {
		container = new UnityContainer();

		container.Bind<Command.ICommandFactory>().AsSingle<Command.CommandFactory>();

		container.Bind<IPermanentDataService>().AsSingle<PermanentDataService>();
		container.Bind<IStoreDataService>().AsSingle<EncryptedPlayerPrefs>();

		container.Bind<ILeaderBoardService>().AsSingle<FacebookLeaderBoardService>();
		container.Bind<IAnalytics>().AsSingle<FlurryAnalyticsAndroid>();
		container.Bind<IShowAlert>().AsSingle<NativeAlertAndroid>();

		// This is the same store branch as in the menu root: any other build value leaves the
		// share, achievement and purchase interfaces unbound.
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

       	container.Bind<SettingsModel>().AsSingle();
		container.Bind<SettingsController>().AsSingle();

		container.Bind<CoinsModel>().AsSingle();

       	container.Bind<LanguageModel>().AsSingle();
		container.Bind<LanguageController>().AsSingle();

		container.Bind<ScreenModel>().AsSingle();

 		container.Bind<SettingsScreenPresentation>().AsSingle();
 		container.Bind<LanguageScreenPresentation>().AsSingle();
       	container.Bind<LeaderBoardScreenPresentation>().AsSingle();
       	container.Bind<AboutUsScreenPresentation>().AsSingle();
		container.Bind<TitleScreenPresentation>().AsSingle();
		container.Bind<RateAppScreenPresentation>().AsSingle();

		container.Bind<AtlasModel>().AsSingle();

		container.Bind<LeaderboardController>().AsSingle();
		container.Bind<LeaderboardModel>().AsSingle();
		// Bound and built here as well, so the title scene has its own AchievementsController
		// instance.
		container.Bind<AchievementsController>().AsSingle();

		container.Bind<TutorialModel>().AsSingle();
		container.Bind<TutorialController>().AsSingle();

		// Daily reward and rate-app pieces are bound only in this root, not in the menu root.
		container.Bind<DailyRewardModel>().AsSingle();
		container.Bind<DailyRewardController>().AsSingle();

		container.Bind<ObjectPoolModel>().AsSingle();
		container.Bind<MenuObjectPoolController>().AsSingle();

		container.Bind<DailyRewardScreenPresentation>().AsSingle();

		container.Bind<AudioModel>().AsSingle();
		container.Bind<AudioController>().AsSingle();

		container.Bind<ScreenController>().AsSingle();

		container.Bind<RateAppModel>().AsSingle();
		container.Bind<RateAppController>().AsSingle();

		// Bound but not built in StartGame, like CoinsModel, ScoreModel and the other models here.
		container.Bind<FreeCurrencyModel>().AsSingle();
		container.Bind<PremiumCurrencyModel>().AsSingle();

		container.Bind<ScoreModel>().AsSingle();

		container.Bind<BackButtonManager>().AsSingle();
	}

	void StartGame() {
		// Built first, before AchievementsController needs it to create its commands.
		container.Build<Command.ICommandFactory>();

		container.Build<IPermanentDataService>();
		container.Build<IStoreDataService>();

		container.Build<IShareService>();

		container.Build<IAnalytics>();
		container.Build<IExternalStorePurchase>();
		container.Build<IShowAlert>();
		container.Build<ILeaderBoardService>();
		// Built ahead of AchievementsController, whose award and show commands inject it.
		container.Build<IAchievementLeaderboard>();
		container.Build<ShareController>();

		container.Build<SceneFactory>();
		container.Build<SceneController>();

		container.Build<SettingsController>();
		container.Build<LanguageController>();

 		container.Build<SettingsScreenPresentation>();
 		container.Build<LanguageScreenPresentation>();
       	container.Build<LeaderBoardScreenPresentation>();
       	container.Build<AboutUsScreenPresentation>();
		container.Build<TitleScreenPresentation>();
		container.Build<RateAppScreenPresentation>();

		container.Build<LeaderboardController>();
		container.Build<AchievementsController>();

		container.Build<TutorialController>();

		container.Build<DailyRewardController>();

		container.Build<MenuObjectPoolController>();

		// The daily reward screen is built after its controller and the object pool controller,
		// unlike the other screens built above.
		container.Build<DailyRewardScreenPresentation>();

		container.Build<ScreenController>();

		container.Build<RateAppController>();

		// As in the menu root, audio and the back button manager are the two objects added to the
		// tick engine.
		AudioController audio = container.Build<AudioController>();

		TickEngine tickEngine = new TickEngine();
		tickEngine.Add( audio );

		BackButtonManager backButtonManager = container.Build<BackButtonManager>();
		tickEngine.Add( backButtonManager );
	}
}
