/*
 * Handles the quit confirmation: keep playing broadcasts GAMESCREEN_PAUSE and quit broadcasts
 * GO_TO_MENU_SCENE, with the click handler attached only while enabled.
 */
using UnityEngine;

public class QuitScreenView : MonoBehaviour 
{
	public GameObject keepPlayingButton;
	public GameObject quitButton;
	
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
		if(UICamera.currentTouch.current != null)
		{
			GameObject go = UICamera.currentTouch.current;
			// Sends the same GAMESCREEN_PAUSE message as the settings back button in the Game
			// scene.
			if(go == keepPlayingButton)
			{
				Messenger.Broadcast("GAMESCREEN_PAUSE");
			}
			if(go == quitButton)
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
