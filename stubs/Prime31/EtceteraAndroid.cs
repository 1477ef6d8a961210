// Stands in for Prime31's Etcetera Android plugin (EtceteraAndroid, EtceteraAndroidManager): the native
// alert logs its title, text and buttons and stays open until answered by answerAlert (the host's
// "answer <button>" line, or a test), which raises alertButtonClickedEvent with that button's label.
// The progress dialog, e-mail composer and web view are logged.
using System;
using UnityEngine;

public static class EtceteraAndroid
{
	private static string[] alertButtons;

	public static void showAlert(string title, string message, string positiveButton)
	{
		showAlert(title, message, positiveButton, null);
	}

	public static void showAlert(string title, string message, string positiveButton, string negativeButton)
	{
		alertButtons = negativeButton == null ? new string[] { positiveButton } : new string[] { positiveButton, negativeButton };
		Debug.Log("Alert: " + title + " | " + message + " | buttons: " + string.Join(", ", alertButtons));
	}

	/// <summary>
	/// The player's answer to the open alert: presses the button with this label. False when no alert
	/// is open or it has no such button.
	/// </summary>
	public static bool answerAlert(string button)
	{
		if(alertButtons == null || Array.IndexOf(alertButtons, button) < 0)
		{
			Debug.Log("Alert: no open alert has the button " + button);
			return false;
		}
		alertButtons = null;
		Debug.Log("Alert: answered " + button);
		EtceteraAndroidManager.alertButtonClicked(button);
		return true;
	}

	public static void showProgressDialog(string title, string message)
	{
		Debug.Log("Progress dialog: " + title + " | " + message);
	}

	public static void hideProgressDialog()
	{
		Debug.Log("Progress dialog hidden");
	}

	public static void showEmailComposer(string toAddress, string subject, string text, bool isHTML)
	{
		Debug.Log("E-mail composer: to " + toAddress + " | " + subject + " | " + text);
	}

	public static void showWebView(string url)
	{
		Debug.Log("Web view: " + url);
	}
}

public static class EtceteraAndroidManager
{
	public static event Action<string> alertButtonClickedEvent;
	public static event Action alertCancelledEvent;

	internal static void alertButtonClicked(string button)
	{
		if(alertButtonClickedEvent != null)
			alertButtonClickedEvent(button);
	}
}
