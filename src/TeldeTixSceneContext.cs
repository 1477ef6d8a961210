/// <summary>
/// Hosts TeldeTixLoadingMain; unlike the menu and title contexts, it only broadcasts pause and quit
/// and does not flush PlayerPrefs.
/// </summary>
public class TeldeTixSceneContext : UnityContext<TeldeTixLoadingMain> {

	protected override void Awake() {
		UICamera.genericEventHandler = this.gameObject;
		base.Awake();
	}

	public void OnApplicationPause( bool pauseStatus ) {
		Messenger.Broadcast<bool>( "APPLICATION_PAUSE", pauseStatus );
	}

	public void OnApplicationQuit() {
		Messenger.Broadcast( "APPLICATION_QUIT" );
	}
}
