/*
 * Stores the last login value and the consecutive-login count as plain integers, writing each set
 * straight to the store. Each getter rereads the store while its cached field is 0, so a stored 0
 * is fetched again on every read.
 */
namespace PermanentData {
	
	public class DailyRewardData {
		const string LAST_LOGGED_IN = "LAST_LOGGED_IN";
		const string CONSECUTIVE_LOGINS = "CONSECUTIVE_LOGINS";
		
		int _lastLoggedIn;
		int _consecutiveLogins;
		
		public DailyRewardData() {}
		
		public IStoreDataService storeDataService { private get; set; }
		
		public int lastLoggedIn {
			get {
				if(_lastLoggedIn == 0) {
					_lastLoggedIn = storeDataService.GetInt(LAST_LOGGED_IN);
				}
				
				return _lastLoggedIn;
			}
			set {
				storeDataService.SetInt(LAST_LOGGED_IN, value);
				_lastLoggedIn = value;
			}
		}
		
		public int consecutiveLogins {
			get {
				if(_consecutiveLogins == 0) {
					_consecutiveLogins = storeDataService.GetInt(CONSECUTIVE_LOGINS);
				}
				
				return _consecutiveLogins;
			}
			set {
				storeDataService.SetInt(CONSECUTIVE_LOGINS, value);
				_consecutiveLogins = value;
			}
		}
	}
}
