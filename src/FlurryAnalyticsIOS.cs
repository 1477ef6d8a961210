/*
 * Passes analytics calls unchanged to the iOS FlurryManager plugin. The static connected flag
 * makes only the first injected instance connect with the app id, and later instances use that
 * connection.
 */
using UnityEngine;

public class FlurryAnalyticsIOS : IoC.IInitialize, IAnalytics
{
	private const string APP_ID = "FLURRY_IOS_APP_ID_PLACEHOLDER";
	
	private static bool connected = false;
	
	public void OnInject()
	{
		if(!connected) {
			FlurryManager.FlurryConnect(APP_ID);
			connected = true;
		}
	}
	
	public void LogEvent(string eventName)
	{
		FlurryManager.logEvent(eventName);
	}
	
	public void LogEvent(string eventName, bool isTimed)
	{
		FlurryManager.logEvent(eventName, isTimed);
	}
	
	/// <summary>
	/// The params array is passed through as is, without the key/value pairing the Android version
	/// builds.
	/// </summary>
	public void LogTimedEventWihParams(string eventName, params string[] values)
	{
		FlurryManager.logTimedEventWihParams(eventName, values);
	}
	
	public void LogEventWihParams(string eventName, params string[] values)
	{
		FlurryManager.logEventWihParams(eventName, values);
	}
	
	public void EndTimedEvent(string eventName, params string[] values)
	{
		FlurryManager.endTimedEvent(eventName, values);
	}
}
