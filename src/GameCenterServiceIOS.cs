/*
 * Reports achievements and scores to Game Center on iOS through Unity's Social API. Constructing
 * the service starts sign-in and turns on Game Center's own completion banner. Progress and score
 * reports are skipped in the editor, and their callbacks only log the outcome.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms.GameCenter;

/// <summary>
/// Game center service (IOS).
/// </summary>
public class GameCenterServiceIOS : IAchievementLeaderboard 
{
	const string LEADERBOARD = "highscores";

	public GameCenterServiceIOS () 
	{
		Social.localUser.Authenticate(ProcessAuthentication);
		GameCenterPlatform.ShowDefaultAchievementCompletionBanner(true);
	}

	#region IAchievementLeaderboard implementation

	public void ShowAchievements()
	{
		Debug.Log("ShowAchievements");
		Social.ShowAchievementsUI();
	}

	public void ShowLeaderboard()
	{
		Debug.Log("ShowLeaderboard");
		Social.ShowLeaderboardUI();
	}

	public void SetAchievement(string achievementId, double progress)
	{
		// Progress is passed through unchanged, and Social.ReportProgress takes a percentage, so
		// 100.0 marks an achievement complete.
		if(!Application.isEditor)
			Social.ReportProgress(achievementId, progress, AchievementReported);
	}

	public void SetLeaderboardScore(int score)
	{
		Debug.Log("set score "+score);
		if(!Application.isEditor)
			Social.ReportScore(score, LEADERBOARD, ScoreReported);
	}

	#endregion

	/// <summary>
	/// This only logs; no field records whether sign-in succeeded.
	/// </summary>
	void ProcessAuthentication(bool success)
	{
		if(success)
		{		
			Debug.Log("Authenticated, checking achievements");
		}
		else
			Debug.Log("Failed to authenticate");
	}

	// This function gets called when the achievement report call
	// is complete and will indicate if it has been successful
	void AchievementReported(bool success)
	{
		if (success)
		{
			Debug.Log("Successfully reported achievement progress");
		}
		else
		{
			Debug.Log("Failed to report achievement");
		}
	}
	
	void ScoreReported(bool success)
	{
		if (success)
		{
			Debug.Log("Score added");
		}
		else
		{
			Debug.Log("Score failed");
		}
	}

	public bool GetSignedIn()
	{
		return false;
	}
}
