/*
 * Routes taps on the coins screen's navigation buttons to screen-change messages. Either
 * free-coins button opens the free-coins screen, and the others open the menu or the encyclopedia.
 * It listens on the shared NGUI generic event handler only while enabled and matches the touched
 * object, not the obj argument.
 */
using UnityEngine;

public class GetCoinsScreenView : MonoBehaviour
{
	public GameObject freeCoinsButton;

	public GameObject freeCoinsPanelButton;

	public GameObject menuButton;

	public GameObject encyclopediaButton;

	public void OnEnable()
	{
		UIEventListener.Get(UICamera.genericEventHandler).onClick += OnClickDelegate;
	}

	private void OnClickDelegate(GameObject obj)
	{
		if (!(UICamera.currentTouch.current == null) && base.enabled)
		{
			GameObject current = UICamera.currentTouch.current;
			if (current == freeCoinsButton || current == freeCoinsPanelButton)
			{
				Messenger.Broadcast("GET_FREE_COINS_SCREEN");
			}
			if (current == menuButton)
			{
				Messenger.Broadcast("MENU_SCREEN");
			}
			if (current == encyclopediaButton)
			{
				Messenger.Broadcast("ENCYCLOPEDIA_SCREEN");
			}
		}
	}

	public void OnDisable()
	{
		UIEventListener.Get(UICamera.genericEventHandler).onClick -= OnClickDelegate;
	}
}
