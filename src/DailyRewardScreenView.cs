/*
 * Returns from the daily-reward screen to the title screen when its collect button is clicked. The
 * click handler is attached on enable and removed on disable.
 */
using UnityEngine;

public class DailyRewardScreenView : MonoBehaviour
{
	#region Unity editor parameters
	
	public GameObject collectButton;
	
	#endregion

	#region Mono methods
	
	public void OnEnable()
	{
		UIEventListener.Get( UICamera.genericEventHandler ).onClick += this.OnClickDelegate;
	}
	
	#endregion
	
	#region NGUI click
	
	private void OnClickDelegate( GameObject obj )
	{
		if( UICamera.currentTouch.current != null && this.enabled )
		{
			var hit = UICamera.currentTouch.current;

			if( hit == this.collectButton )
			{
				CollectButtonClicked();
			}
		}
	}
	
	private void CollectButtonClicked()
	{
		Messenger.Broadcast("TITLE_SCREEN");
	}
	
	#endregion
	
	#region OnDisable
	
	public void OnDisable()
	{
		UIEventListener.Get( UICamera.genericEventHandler ).onClick -= this.OnClickDelegate;
	}
	
	#endregion
}
