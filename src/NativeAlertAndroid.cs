/*
 * Shows native Android alert dialogs through the Etcetera plugin and routes the user's answer back
 * to a callback supplied by the caller. Only one alert is tracked at a time: Alert stores the
 * callback and sets inUse, and the plugin's button-clicked or cancelled event clears both.
 * Purchase success and failure dialogs are built from localized strings and go through Alert.
 */
using System;
using UnityEngine;

public class NativeAlertAndroid : IoC.IInitialize, IShowAlert
{
	private Action<string> systemCallback;
	private bool inUse;
	
	public void OnInject()
	{
		EtceteraAndroidManager.alertButtonClickedEvent += AlertButtonClicked;
		EtceteraAndroidManager.alertCancelledEvent += AlertCancelled;
		Messenger.AddListener("SCENE_CHANGE", CleanListeners);
	}

	/// <summary>
	/// Calls made while an alert is open are dropped, and their callback is never invoked. buttons
	/// needs at least one entry. With {"Cancel","OK"}, the first becomes the left button and the
	/// second the right; with one entry only a right button is shown, and entries past the second
	/// are ignored.
	/// </summary>
	public void Alert(string title, string body, string[] buttons, Action<string> actionCallback = null)
	{
		if(!inUse)
		{
			inUse = true;
			systemCallback = actionCallback;
		
			string leftButton = null;
			string rightButton = buttons[0];
			
			if(buttons.Length > 1) {
				leftButton = buttons[0];
				rightButton = buttons[1];
			}
			
			if(String.IsNullOrEmpty(leftButton)) {
				EtceteraAndroid.showAlert(title, body, rightButton);
			}
			else
			{
				EtceteraAndroid.showAlert(title, body, rightButton, leftButton);
			}
		}
	}
	
	private void AlertButtonClicked( string clickedButton )
	{
		inUse = false;
		if(systemCallback != null) {
			systemCallback(clickedButton);
			systemCallback = null;
		}
	}
	
	/// <summary>
	/// Cancelling drops the callback without calling it and broadcasts BACK_BUTTON_ALERT instead.
	/// </summary>
	private void AlertCancelled()
	{
		inUse = false;
		systemCallback = null;
		Messenger.Broadcast("BACK_BUTTON_ALERT");
	}
	
	public void SuccessfulPurchase(Action<string> actionCallback = null)
	{
		if(!inUse) {
			String title = Localization.instance.Get("purchaseSuccessTitle");
			String body = Localization.instance.Get("purchaseSuccessBody");
			String button = Localization.instance.Get("ok");
			
			Alert(title, body, new String[]{button}, actionCallback);
		}
	}

	public void FailPurchase()
	{
		String title = Localization.instance.Get("purchaseFailTitle");
		String body = Localization.instance.Get("purchaseFailBody");
		String button = Localization.instance.Get("ok");
		
		Alert(title, body, new String[]{button}, null);
	}
	
	public void CleanListeners() {
		EtceteraAndroidManager.alertButtonClickedEvent -= AlertButtonClicked;
		EtceteraAndroidManager.alertCancelledEvent -= AlertCancelled;
		systemCallback = null;
	}
}
