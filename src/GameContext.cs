public class GameContext : UnityContext<Main>
{
	protected override void Awake()
	{
		UICamera.genericEventHandler = gameObject;//This makes all input messages be linked by default to this game object

		base.Awake();
	}

	public void OnApplicationPause(bool pauseStatus)
	{
		// Resume is announced only outside the editor. Saving happens on pause, and
		// APPLICATION_PAUSE is sent in both directions.
		if (pauseStatus == false)
		{
			if (UnityEngine.Application.isEditor == false)
			{
				Messenger.Broadcast("APPLICATION_PAUSE_RESUME");
			}
		}
		else
		{
			PreviewLabs.PlayerPrefs.Flush();
		}

		Messenger.Broadcast("APPLICATION_PAUSE", pauseStatus);
	}

	public void OnApplicationQuit()
	{
		// Settings are written to disk before the quit message goes out.
		PreviewLabs.PlayerPrefs.Flush();
		Messenger.Broadcast("APPLICATION_QUIT");
	}
}
