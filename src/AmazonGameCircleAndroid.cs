/*
 * Connects achievements and the leaderboard to Amazon GameCircle. OnInject subscribes the
 * readiness handlers and sets popups on every injection, but a static flag limits starting the
 * client and instantiating the manager prefab to once per process. A scene change broadcast calls
 * CleanListeners, which unsubscribes the readiness handlers until the next injection subscribes
 * them again.
 */
using UnityEngine;

/// <summary>
/// Amazon game circle android service implementation.
/// </summary>
public class AmazonGameCircleAndroid : IAchievementLeaderboard, IoC.IInitialize
{
	private const string LEADERBOARD = "HighScore";
	private const string GAME_CIRCLE_MANAGER = "Prefabs/AmazonGameCircleManager";
	private static bool gameCircleCreated = false;

	/// <summary>
	/// Raises the inject event.
	/// </summary>
	public void OnInject()
	{
		AGSClient.ServiceReadyEvent += serviceReadyHandler;
		AGSClient.ServiceNotReadyEvent += serviceNotReadyHandler;

		AGSClient.SetPopUpEnabled(true);
		AGSClient.SetPopUpLocation(GameCirclePopupLocation.TOP_CENTER);

		// The flag is static, so an instance injected later reuses the client and manager already
		// created.
		if(!gameCircleCreated)
		{
			gameCircleCreated = true;
			bool enableOverlay = true;
			bool enablePopups = true;
			bool enableFireflyLogging = false;

			AGSClient.Init(enableOverlay, enablePopups, enableFireflyLogging);
			// The prefab is loaded by Resources path, and the instantiated object is not kept in a
			// field.
			Object amazonGameCircleManagerResource = Resources.Load(GAME_CIRCLE_MANAGER);
			Object.Instantiate(amazonGameCircleManagerResource);
		}

		Messenger.AddListener(Messages.SCENE_CHANGE, CleanListeners);
	}

	void serviceNotReadyHandler(string error)
	{
		Debug.Log("Service is not ready");
	}

	void serviceReadyHandler()
	{
		Debug.Log("Service is ready");
	}

	public void ShowAchievements()
	{
		AGSClient.ShowGameCircleOverlay();
	}

	public void ShowLeaderboard()
	{
	}

	public void SetAchievement(string achievementId, double progress)
	{
		Debug.Log("set achievementId "+achievementId);
		if(!Application.isEditor)
		{
			AGSAchievementsClient.UpdateAchievementProgress(achievementId, 100.0f);// update progress to specific achievement
		}
	}

	public void SetLeaderboardScore(int score)
	{
		// Editor runs skip the submission; the score is widened to long for the leaderboard call.
		if(!Application.isEditor)
		{
			AGSLeaderboardsClient.SubmitScore(LEADERBOARD, (long)score); // long score value
		}
	}

	private void CleanListeners()
	{
		//remove event handlers
		AGSClient.ServiceReadyEvent -= serviceReadyHandler;
		AGSClient.ServiceNotReadyEvent -= serviceNotReadyHandler;
	}

	public bool GetSignedIn()
	{
		return false;
	}
}
