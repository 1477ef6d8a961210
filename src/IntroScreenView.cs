/*
 * Lets the player leave the intro: while enabled, a tap on the skip button, read from the current
 * NGUI touch, broadcasts GO_TO_MENU_SCENE.
 */
using UnityEngine;

public class IntroScreenView : MonoBehaviour
{
	public GameObject skipButton;

	public void OnEnable()
	{
		UIEventListener.Get(UICamera.genericEventHandler).onClick += OnClickDelegate;
	}

	private void OnClickDelegate(GameObject obj)
	{
		if (!(UICamera.currentTouch.current == null))
		{
			GameObject current = UICamera.currentTouch.current;
			if (current == skipButton)
			{
				Messenger.Broadcast("GO_TO_MENU_SCENE");
			}
		}
	}

	public void OnDisable()
	{
		UIEventListener.Get(UICamera.genericEventHandler).onClick -= OnClickDelegate;
	}
}
