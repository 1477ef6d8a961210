/// <summary>
/// Hosts TitleMain, behaving like the menu context: it sets the UICamera event handler before base
/// Awake, flushes PlayerPrefs when pausing or quitting, then broadcasts the event.
/// </summary>
public class TitleSceneContext : UnityContext<TitleMain> {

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
