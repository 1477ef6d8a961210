/*
 * Sends analytics events to Flurry on Android through the NerdFlurry wrapper. The wrapper and the
 * connected flag are static, so only the first injection creates the wrapper and starts a session.
 * After that, each pause ends the session, each resume starts it again, and quit ends it. The app
 * id is chosen by the Android build flavour.
 */
using System.Collections.Generic;
using UnityEngine;

public class FlurryAnalyticsAndroid : IoC.IInitialize, IAnalytics
{
	//Stream lined for non-multiple android builds
	private const string GOOGLE_APP_ID = "FLURRY_GOOGLE_APP_ID_PLACEHOLDER";
	private const string AMAZON_APP_ID = "FLURRY_AMAZON_APP_ID_PLACEHOLDER";
	
	private static NerdFlurry flurry;
	private static bool connected = false;
	
	public void OnInject()
	{
		if(!connected) {
			flurry = new NerdFlurry();
			StartSession();
			connected = true;
		}
		Messenger.AddListener<bool>("APPLICATION_PAUSE", PauseApplication);
		Messenger.AddListener("APPLICATION_QUIT", QuitApplication);
	}
	
	private void StartSession() {
		// Builds other than Google and Amazon start no session.
		if(BuildVersion.ANDROID_BUILD == AndroidBuildVersion.Google) {
			flurry.StartSession(GOOGLE_APP_ID);
		}
		else if(BuildVersion.ANDROID_BUILD == AndroidBuildVersion.Amazon) {
			flurry.StartSession(AMAZON_APP_ID);
		}
	}
	
	private void PauseApplication(bool pauseStatus) {
		if(pauseStatus) {
			EndSession();
		}
		else {
			StartSession();
		}
	}
	
	private void QuitApplication() {
		EndSession();
	}
	
	public void LogEvent(string eventName)
	{
		flurry.LogEvent(eventName, false);
	}
	
	public void LogEvent(string eventName, bool isTimed)
	{
		flurry.LogEvent(eventName, isTimed);
	}
	
	public void LogTimedEventWihParams(string eventName, params string[] values)
	{
		// Each parameter becomes both key and value, so {"level1"} is sent as level1=level1.
		// Repeated values make Dictionary.Add throw ArgumentException.
		Dictionary<string,string> dict = new Dictionary<string, string>();
		if(values != null) {
			foreach(string value in values)
			{
				dict.Add(value, value);
			}
		}
		flurry.LogEvent(eventName, dict, true);
	}
	
	public void LogEventWihParams(string eventName, params string[] values)
	{
		Dictionary<string,string> dict = new Dictionary<string, string>();
		if(values != null) {
			foreach(string value in values)
			{
				dict.Add(value, value);
			}
		}
		flurry.LogEvent(eventName, dict, false);
	}
	
	public void EndTimedEvent(string eventName, params string[] values)
	{
		flurry.EndTimedEvent(eventName);
	}
	
	private void EndSession()
	{
		Debug.Log("end session");
		flurry.EndSession();
	}
}
