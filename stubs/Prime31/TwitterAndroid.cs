// Stands in for Prime31's Twitter Android plugin (TwitterAndroid, TwitterManager). It answers not
// signed in: the login dialog fails through loginFailedEvent; posts and requests are logged.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class TwitterAndroid
{
	public static void init(string consumerKey, string consumerSecret)
	{
		Debug.Log("Twitter: started, not signed in");
	}

	public static bool isLoggedIn()
	{
		return false;
	}

	public static void showLoginDialog()
	{
		Debug.Log("Twitter: login dialog: not signed in");
		TwitterManager.loginFailed("Twitter login failed: not signed in");
	}

	public static void postStatusUpdate(string status)
	{
		Debug.Log("Twitter: status update " + status);
	}

	public static void performRequest(string methodType, string path, Dictionary<string, string> parameters)
	{
		Debug.Log("Twitter: " + methodType + " " + path + " " + string.Join(", ", parameters));
	}
}

public static class TwitterManager
{
	public static event Action<string> loginSucceededEvent;
	public static event Action<string> loginFailedEvent;

	internal static void loginFailed(string error)
	{
		if(loginFailedEvent != null)
			loginFailedEvent(error);
	}
}
