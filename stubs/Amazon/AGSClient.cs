// Stands in for Amazon GameCircle (AGSClient, AGSAchievementsClient, AGSLeaderboardsClient,
// GameCirclePopupLocation). It answers not signed in: Init reports ServiceNotReadyEvent; the overlay,
// achievements and scores are logged.
using System;
using UnityEngine;

public enum GameCirclePopupLocation
{
	TOP_CENTER
}

public static class AGSClient
{
	public static event Action ServiceReadyEvent;
	public static event Action<string> ServiceNotReadyEvent;

	/// <summary>
	/// Raises ServiceNotReadyEvent at once and ignores its arguments, so ServiceReadyEvent never
	/// fires in this stub, whereas GameCircle answers later with one of the two.
	/// </summary>
	public static void Init(bool enableOverlay, bool enablePopups, bool enableFireflyLogging)
	{
		Debug.Log("GameCircle: not signed in");
		if(ServiceNotReadyEvent != null)
			ServiceNotReadyEvent("not signed in");
	}

	public static void SetPopUpEnabled(bool enabled)
	{
		Debug.Log("GameCircle: pop-ups " + (enabled ? "on" : "off"));
	}

	public static void SetPopUpLocation(GameCirclePopupLocation location)
	{
		Debug.Log("GameCircle: pop-ups at " + location);
	}

	public static void ShowGameCircleOverlay()
	{
		Debug.Log("GameCircle: overlay, not signed in");
	}
}

public static class AGSAchievementsClient
{
	public static void UpdateAchievementProgress(string achievementId, float progress)
	{
		Debug.Log("GameCircle: achievement " + achievementId + " " + progress + "% not reported: not signed in");
	}
}

public static class AGSLeaderboardsClient
{
	public static void SubmitScore(string leaderboardId, long score)
	{
		Debug.Log("GameCircle: score " + score + " to " + leaderboardId + " not submitted: not signed in");
	}
}
