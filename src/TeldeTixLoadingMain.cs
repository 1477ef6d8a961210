/*
 * Composition root for the loading scene, much smaller than the menu and title roots. It fixes the
 * target frame rate at 60, binds store data, analytics and scene services, and builds only
 * SceneFactory and SceneController.
 */
using IoC;

using UnityEngine;

public class TeldeTixLoadingMain : IContextRoot {
	public IContainer container { get; private set; }

	public TeldeTixLoadingMain() {
		Messenger.Cleanup();

		Application.targetFrameRate = 60;

		SetupContainer();
		StartGame();
	}

	void SetupContainer() {
		container = new UnityContainer();

		container.Bind<IStoreDataService>().AsSingle<EncryptedPlayerPrefs>();

		container.Bind<IAnalytics>().AsSingle<FlurryAnalyticsAndroid>();

		container.Bind<SceneFactory>().AsSingle();
		container.Bind<SceneController>().AsSingle();
	}

	void StartGame() {
		container.Build<SceneFactory>();
		container.Build<SceneController>();
	}
}
