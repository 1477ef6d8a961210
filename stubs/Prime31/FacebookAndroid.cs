// Stands in for Prime31's Facebook Android plugin (FacebookAndroid, FacebookManager,
// FacebookSessionDefaultAudience, Prime31.Facebook, Prime31.HTTPVerb). It answers not signed in: no
// session is ever valid, a login fails through loginFailedEvent on the next frame, and every Graph
// request answers with an error and no result, without reaching any host. Dialogs are logged.
using System;
using System.Collections.Generic;
using Prime31;
using UnityEngine;

public enum FacebookSessionDefaultAudience
{
	EVERYONE
}

public static class FacebookAndroid
{
	public static void init(bool printKeyHash)
	{
		Debug.Log("Facebook: started, not signed in");
	}

	public static bool isSessionValid()
	{
		return false;
	}

	public static List<object> getSessionPermissions()
	{
		return new List<object>();
	}

	public static void loginWithReadPermissions(string[] permissions)
	{
		Debug.Log("Facebook: login asked for " + string.Join(", ", permissions) + ": not signed in");
		Coroutiner.StartCoroutine(FailLogin());
	}

	// The plugin's answer comes back from the native side on a later frame.
	static System.Collections.IEnumerator FailLogin()
	{
		yield return null;
		FacebookManager.loginFailed(new P31Error("Facebook login failed: not signed in"));
	}

	public static void reauthorizeWithPublishPermissions(string[] permissions, FacebookSessionDefaultAudience defaultAudience)
	{
		Debug.Log("Facebook: publish permissions asked for " + string.Join(", ", permissions) + ": not signed in");
	}

	public static void logout()
	{
		Debug.Log("Facebook: logout");
	}

	public static void showFacebookShareDialog(Dictionary<string, object> parameters)
	{
		Debug.Log("Facebook share dialog: " + string.Join(", ", parameters));
	}

	public static void showDialog(string dialogType, Dictionary<string, string> parameters)
	{
		Debug.Log("Facebook dialog " + dialogType + ": " + string.Join(", ", parameters));
	}
}

public static class FacebookManager
{
	public static event Action sessionOpenedEvent;
	public static event Action<P31Error> loginFailedEvent;
	public static event Action reauthorizationSucceededEvent;

	internal static void loginFailed(P31Error error)
	{
		if(loginFailedEvent != null)
			loginFailedEvent(error);
	}
}

namespace Prime31
{
	public enum HTTPVerb
	{
		GET,
		POST
	}

	public class Facebook
	{
		public static readonly Facebook instance = new Facebook();

		public bool debugRequests;

		public void graphRequest(string path, Action<string, object> completionHandler)
		{
			graphRequest(path, HTTPVerb.GET, null, completionHandler);
		}

		public void graphRequest(string path, HTTPVerb verb, Action<string, object> completionHandler)
		{
			graphRequest(path, verb, null, completionHandler);
		}

		public void graphRequest(string path, HTTPVerb verb, Dictionary<string, object> parameters, Action<string, object> completionHandler)
		{
			if(debugRequests)
				Debug.Log("Facebook graph " + verb + " " + path + ": not signed in");
			if(completionHandler != null)
				completionHandler("An active access token must be used to query information about the current user.", null);
		}
	}
}
