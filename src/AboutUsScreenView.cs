/*
 * Turns taps on the About Us screen into broadcast messages. While enabled, it listens to every
 * click through the shared NGUI event handler and compares the touched object with its three
 * assigned buttons.
 */
using UnityEngine;

public class AboutUsScreenView : MonoBehaviour {

	public GameObject visitWebsiteButton;
	public GameObject rateAppButton;
	public GameObject backButton;

	public void Start()
	{
		MonoInjection.Inject(this);
	}

	public void OnEnable()
	{
		UIEventListener.Get(UICamera.genericEventHandler).onClick += OnClickDelegate;
	}

	void OnClickDelegate(GameObject obj)
	{
		// The touched object decides which message is sent, not the handler argument. A touch on
		// none of the buttons sends nothing.
		if (UICamera.currentTouch.current != null)
		{
			GameObject current = UICamera.currentTouch.current;
			if(current == visitWebsiteButton)
			{
				Messenger.Broadcast(ShareMessage.VISIT_WEBSITE);
			}
			if(current == rateAppButton)
			{
				Messenger.Broadcast(ShareMessage.RATE_APP_IMMEDIATELY);
			}
			if(current == backButton)
			{
				Messenger.Broadcast(UIMessages.TITLE_SCREEN);
			}
		}
	}

	public void OnDisable()
	{
		UIEventListener.Get(UICamera.genericEventHandler).onClick -= OnClickDelegate;
	}
}
