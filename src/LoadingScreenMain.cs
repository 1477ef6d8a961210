/*
 * Composition root for the loading screen: the constructor clears Messenger state, unloads unused
 * assets, fixes the frame rate at 60, binds data services, analytics, scene, atlas, settings and
 * language types as singletons, then builds analytics, the scene factory and three controllers.
 */
using IoC;

public class LoadingScreenMain : IContextRoot
{
	public IContainer container { get; private set; }

	public LoadingScreenMain()
	{
		Messenger.Cleanup();
		UnityEngine.Resources.UnloadUnusedAssets();
		UnityEngine.Application.targetFrameRate = 60;
    
		SetupContainer();
		StartGame();
	}

	private void SetupContainer()
	{
		container = new UnityContainer();

		container.Bind<IStoreDataService>().AsSingle<EncryptedPlayerPrefs>();
		container.Bind<IPermanentDataService>().AsSingle<PermanentDataService>();
		container.Bind<IAnalytics>().AsSingle<FlurryAnalyticsAndroid>();

		container.Bind<SceneFactory>().AsSingle();
		container.Bind<SceneController>().AsSingle();

		container.Bind<AtlasModel>().AsSingle();
		container.Bind<SettingsModel>().AsSingle();
		container.Bind<SettingsController>().AsSingle();

		container.Bind<LanguageModel>().AsSingle();
		container.Bind<LanguageController>().AsSingle();
	}

	/// <summary>
	/// The models and data services bound above are not built directly here.
	/// </summary>
	private void StartGame()
	{
		container.Build<IAnalytics>();
		container.Build<SceneFactory>();
		container.Build<SceneController>();
		container.Build<SettingsController>();
		container.Build<LanguageController>();
	}
}
