// Stands in for the Flurry analytics plugins (Android: NerdFlurry; iOS: FlurryManager): sessions and
// events are logged, nothing else.
using System.Collections.Generic;
using UnityEngine;

public class NerdFlurry
{
	/// <summary>
	/// The apiKey is ignored here and in FlurryConnect, and only a log line is written, whereas
	/// Flurry starts a session under that key.
	/// </summary>
	public void StartSession(string apiKey)
	{
		Debug.Log("Flurry: session started");
	}

	public void EndSession()
	{
		Debug.Log("Flurry: session ended");
	}

	public void LogEvent(string eventName, bool isTimed)
	{
		Debug.Log("Flurry: event " + eventName + (isTimed ? " (timed)" : ""));
	}

	public void LogEvent(string eventName, Dictionary<string, string> parameters, bool isTimed)
	{
		Debug.Log("Flurry: event " + eventName + " " + string.Join(", ", parameters.Keys) + (isTimed ? " (timed)" : ""));
	}

	public void EndTimedEvent(string eventName)
	{
		Debug.Log("Flurry: timed event ended " + eventName);
	}
}

public static class FlurryManager
{
	public static void FlurryConnect(string apiKey)
	{
		Debug.Log("Flurry: session started");
	}

	public static void logEvent(string eventName)
	{
		logEvent(eventName, false);
	}

	public static void logEvent(string eventName, bool isTimed)
	{
		Debug.Log("Flurry: event " + eventName + (isTimed ? " (timed)" : ""));
	}

	public static void logTimedEventWihParams(string eventName, string[] values)
	{
		Debug.Log("Flurry: event " + eventName + " " + string.Join(", ", values ?? new string[0]) + " (timed)");
	}

	public static void logEventWihParams(string eventName, string[] values)
	{
		Debug.Log("Flurry: event " + eventName + " " + string.Join(", ", values ?? new string[0]));
	}

	public static void endTimedEvent(string eventName, string[] values)
	{
		Debug.Log("Flurry: timed event ended " + eventName);
	}
}
