/*
 * Connects achievements and the leaderboard to Google Play Games. Injection activates the platform
 * once per process and signs in silently only if the saved flag says the user signed in before.
 * Auth either reports that sign-in already happened or starts it and stores an action that
 * ProcessAuthentication runs on success. Success sets the static flags, saves the login flag and
 * shows the achievement icon; a sign-out later found by CheckIfUserIsLoggedIn reverses all of
 * that.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;
using IoC;

/// <summary>
/// Google play android service implementation.
/// </summary>
public class GooglePlayAndroid : IAchievementLeaderboard, IInitialize
{
	private const string LEADERBOARD = "YOUR_LEADERBOARD_ID";
	/// <summary>
	/// auth and signedIn are static, so every instance shares one sign-in state; they are set and
	/// cleared together.
	/// </summary>
	private static bool auth;
	private static bool active = false;
	private Action afterAuth;
	private static bool signedIn = false;

	[Inject]
	public IPermanentDataService permanentDataService { private get; set; }


	public void OnInject()
	{
		if(!active)
		{
			PlayGamesPlatform.Activate();
			LoginUser();
			active = true;
		}
	}

        private void LoginUser()
        {
         if(permanentDataService.achievementsPreviousLogin && !signedIn)
         {
            Auth();
         }
        }

	private IEnumerator CheckIfUserIsLoggedIn()
	{
		// Polls every half second and reschedules itself while the user stays authenticated; the
		// first poll that finds no authentication ends the loop.
		yield return new WaitForSeconds(0.5f);
		Debug.Log("CheckIfUserIsLoggedIn "+((PlayGamesLocalUser)Social.localUser).authenticated);
		if(!((PlayGamesLocalUser)Social.localUser).authenticated)
		{
			signedIn = false;
			auth = false;
			permanentDataService.achievementsPreviousLogin = false;
			Messenger.Broadcast(UIMessages.SHOW_GOOGLE_PLUS_ICON);
		}else{
			Coroutiner.StartCoroutine(CheckIfUserIsLoggedIn());
		}
	}

	public bool GetSignedIn()
	{
		return signedIn;
	}

        private bool Auth(Action action = null)
        {
		if(!auth)
		{
		   	// Only the latest pending action is kept, so a call made while sign-in is still
		   	// pending replaces the earlier one.
		   	afterAuth = action;
		   	Social.localUser.Authenticate(ProcessAuthentication);
		   	return false;
		}
            	return true;
        }

	#region IAchievementLeaderboard implementation

	public void ShowAchievements()
	{
		// When not signed in, a tap only signs in and does not open the achievements UI; a second
		// tap after success shows it.
		if(!signedIn)
		{
			Auth();
		}
		else if(Auth(Social.ShowAchievementsUI))
		{
			Social.ShowAchievementsUI();
			Coroutiner.StartCoroutine(CheckIfUserIsLoggedIn());
		}
	}

	public void ShowLeaderboard()
	{
		// Unlike achievements, the leaderboard opens right after a successful sign-in because its
		// UI call is passed as the pending action.
		if(Auth(Social.ShowLeaderboardUI))
			Social.ShowLeaderboardUI();
	}

	public void SetAchievement(string achievementId, double progress)
	{
		string googleAchievementId = AchievementTypes.ConvertAchievementTypeForGooglePlay(achievementId);
		if(!Application.isEditor)
		{
			Social.ReportProgress(googleAchievementId, progress, AchievementReported);
		}
	}

	public void SetLeaderboardScore(int score)
	{
		if(!Application.isEditor)
		{
			Social.ReportScore(score, LEADERBOARD, ScoreReported);
		}
	}

	#endregion

	void ProcessAuthentication(bool success)
	{
		if(success)
		{
			signedIn = true;
			auth = true;
			permanentDataService.achievementsPreviousLogin = true;
                     Messenger.Broadcast(UIMessages.SHOW_ACHIEVEMENT_ICON);

			if(afterAuth!=null)
				afterAuth();
		}
		else {
			Debug.Log("Failed to authenticate");
		}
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
}
