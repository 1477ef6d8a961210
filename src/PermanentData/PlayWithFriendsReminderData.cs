/*
 * Persists one integer, the last play-with-friends reminder value, writing each set through to the
 * store and rereading the store while the cached value is 0.
 */
namespace PermanentData {
	
	public class PlayWithFriendsReminderData {
		const string LAST_PLAY_WITH_FRIENDS_REMINDER = "LAST_PLAY_WITH_FRIENDS_REMINDER";
		
		int _lastPlayWithFriendsReminder;
		
		public PlayWithFriendsReminderData() {}
		
		public IStoreDataService storeDataService { private get; set; }
		
		public int lastPlayWithFriendsReminder {
			get {
				if(_lastPlayWithFriendsReminder == 0) {
					_lastPlayWithFriendsReminder = storeDataService.GetInt(LAST_PLAY_WITH_FRIENDS_REMINDER);
				}
				
				return _lastPlayWithFriendsReminder;
			}
			set {
				storeDataService.SetInt(LAST_PLAY_WITH_FRIENDS_REMINDER, value);
				_lastPlayWithFriendsReminder = value;
			}
		}
	}
}
