// Stands in for the Google Play Games plugin (GooglePlayGames.PlayGamesPlatform, PlayGamesLocalUser):
// Activate makes it UnityEngine.Social's platform; it answers not signed in: sign-in and reports fail
// through their callbacks, the achievements and leaderboard screens are logged.
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform
	{
		private readonly PlayGamesLocalUser user = new PlayGamesLocalUser();

		public static void Activate()
		{
			Social.Active = new PlayGamesPlatform();
		}

		public ILocalUser localUser { get { return user; } }

		public void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			Debug.Log("Google Play Games: achievement " + achievementID + " not reported: not signed in");
			callback(false);
		}

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			Debug.Log("Google Play Games: score " + score + " not reported: not signed in");
			callback(false);
		}

		public void ShowAchievementsUI()
		{
			Debug.Log("Google Play Games: achievements screen not shown: not signed in");
		}

		public void ShowLeaderboardUI()
		{
			Debug.Log("Google Play Games: leaderboard screen not shown: not signed in");
		}
	}

	public class PlayGamesLocalUser : ILocalUser
	{
		public bool authenticated { get { return false; } }

		public void Authenticate(Action<bool> callback)
		{
			Debug.Log("Google Play Games: sign-in failed: not signed in");
			callback(false);
		}
	}
}
