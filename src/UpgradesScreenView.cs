/*
 * Turns clicks on four navigation buttons of the upgrades screen into Messenger broadcasts,
 * listening to the generic event handler only while enabled.
 */
using IoC;
using UnityEngine;

public class UpgradesScreenView : MonoBehaviour {

	public GameObject 				moreCoinsButton;
	public GameObject 				menuButton;
	public GameObject 				mysteryBoxPrizesButton;
	public GameObject 				encyclopediaButton;

	public void OnEnable() {
		UIEventListener.Get(UICamera.genericEventHandler).onClick += OnClickDelegate;
	}

	void OnClickDelegate(GameObject obj) {
		// Clicks on nothing are ignored.
		if(UICamera.currentTouch.current != null) {
			GameObject button = UICamera.currentTouch.current;
			// Separate ifs: each assigned button that equals the touched object sends its message.
			if(button == moreCoinsButton) {
				Messenger.Broadcast("GET_COINS_SCREEN");
			} if(button == menuButton) {
				Messenger.Broadcast("MENU_SCREEN");
			} if(button == mysteryBoxPrizesButton) {
				Messenger.Broadcast("MYSTERY_BOX_PRIZES");
			} if(button == encyclopediaButton) {
				Messenger.Broadcast("ENCYCLOPEDIA_SCREEN");
			}
		}
	}

	public void OnDisable() {
		UIEventListener.Get(UICamera.genericEventHandler).onClick -= OnClickDelegate;
	}

}
