// Stand-in for UnityEngine.SocialPlatforms (ISocialPlatform, ILocalUser) and
// UnityEngine.SocialPlatforms.GameCenter.GameCenterPlatform, which answers not signed in: sign-in and
// reports fail through their callbacks, the Game Center screens are logged.
using System;

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		bool authenticated { get; }
		void Authenticate(Action<bool> callback);
	}

	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
		void ReportProgress(string achievementID, double progress, Action<bool> callback);
		void ReportScore(long score, string board, Action<bool> callback);
		void ShowAchievementsUI();
		void ShowLeaderboardUI();
	}
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
	public class GameCenterPlatform : ISocialPlatform
	{
		private class LocalUser : ILocalUser
		{
			/// <summary>
			/// Always false; Unity's reports the real Game Center sign-in state.
			/// </summary>
			public bool authenticated { get { return false; } }

			public void Authenticate(Action<bool> callback)
			{
				Debug.Log("Game Center: sign-in failed: not signed in");
				callback(false);
			}
		}

		private readonly ILocalUser user = new LocalUser();

		public ILocalUser localUser { get { return user; } }

		public static void ShowDefaultAchievementCompletionBanner(bool value)
		{
			Debug.Log("Game Center: achievement banner " + (value ? "on" : "off"));
		}

		public void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			Debug.Log("Game Center: achievement " + achievementID + " not reported: not signed in");
			callback(false);
		}

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			Debug.Log("Game Center: score " + score + " not reported: not signed in");
			callback(false);
		}

		public void ShowAchievementsUI()
		{
			Debug.Log("Game Center: achievements screen not shown: not signed in");
		}

		public void ShowLeaderboardUI()
		{
			Debug.Log("Game Center: leaderboard screen not shown: not signed in");
		}
	}
}
