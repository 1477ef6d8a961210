/// <summary>
/// Hosts MenuMain. Sets this object as UICamera's generic event handler before base Awake, flushes
/// PreviewLabs PlayerPrefs when pausing or quitting, then broadcasts the event.
/// </summary>
public class MenuSceneContext : UnityContext<MenuMain> {

	protected override void Awake() {
		UICamera.genericEventHandler = this.gameObject;
		base.Awake();
	}

	public void OnApplicationPause( bool pauseStatus ) {
		if( pauseStatus ) {
			PreviewLabs.PlayerPrefs.Flush();
		}

		Messenger.Broadcast<bool>( "APPLICATION_PAUSE", pauseStatus );
	}
	
	public void OnApplicationQuit() {
		PreviewLabs.PlayerPrefs.Flush();
		Messenger.Broadcast( "APPLICATION_QUIT" );
	}
}
