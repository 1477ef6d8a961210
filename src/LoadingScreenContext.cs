public class LoadingScreenContext : UnityContext<LoadingScreenMain>
{
	protected override void Awake()
	{
		UICamera.genericEventHandler = gameObject;//This makes all input messages be linked by default to this game object

		base.Awake();
	}

	/// <summary>
	/// Unlike GameContext, pause and quit are forwarded without saving settings to disk.
	/// </summary>
	public void OnApplicationPause(bool pauseStatus)
	{
		Messenger.Broadcast("APPLICATION_PAUSE", pauseStatus);
	}

	public void OnApplicationQuit()
	{
		Messenger.Broadcast("APPLICATION_QUIT");
	}
}
