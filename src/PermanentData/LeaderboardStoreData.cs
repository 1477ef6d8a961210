/*
 * Remembers, as 1 or 0 in the store, whether the player previously logged in to leaderboards and
 * to achievements. Each flag is cached with a dirty marker: a getter reads the store only while
 * the cached flag is false and dirty, then clears the marker.
 */
using UnityEngine;

namespace PermanentData {
	public class LeaderboardStoreData {
		const string LEADERBOARD_PREVIOUSLY_LOGIN = "LeaderboardPreviousLogin";
		const string ACHIEVEMENTS_PREVIOUSLY_LOGIN = "AchievementsPreviousLogin";
		
		bool _leaderboardPreviousLogin;
		bool _achievementsPreviousLogin;
		
		/// <summary>
		/// Both markers start true so the first read loads the stored flag. Each setter sets its
		/// marker again, so after setting false the next read rechecks the store, which then holds
		/// 0.
		/// </summary>
		bool leaderboardPreviousLoginDirty = true;
		bool achievementsPreviousLoginDirty = true;
		
		public LeaderboardStoreData() {}
		
		public IStoreDataService storeDataService { private get; set; }
		
		public bool leaderboardPreviousLogin {
			get {
				if(_leaderboardPreviousLogin == false && leaderboardPreviousLoginDirty) {
					_leaderboardPreviousLogin = storeDataService.GetInt(LEADERBOARD_PREVIOUSLY_LOGIN) == 0 ? false : true;
					leaderboardPreviousLoginDirty = false;
				}
				
				return _leaderboardPreviousLogin;
			}
			set {
				int previousLogin = value == true ? 1 : 0;
				
				storeDataService.SetInt(LEADERBOARD_PREVIOUSLY_LOGIN, previousLogin);
				_leaderboardPreviousLogin = value;
				leaderboardPreviousLoginDirty = true;
			}
		}
		
		public bool achievementsPreviousLogin {
			get {
				if(_achievementsPreviousLogin == false && achievementsPreviousLoginDirty) {
					_achievementsPreviousLogin = storeDataService.GetInt(ACHIEVEMENTS_PREVIOUSLY_LOGIN) == 0 ? false : true;
					achievementsPreviousLoginDirty = false;
				}
				
				return _achievementsPreviousLogin;
			}
			set {
				int previousLogin = value == true ? 1 : 0;
				
				storeDataService.SetInt(ACHIEVEMENTS_PREVIOUSLY_LOGIN, previousLogin);
				_achievementsPreviousLogin = value;
				achievementsPreviousLoginDirty = true;
			}
		}
	}
}
