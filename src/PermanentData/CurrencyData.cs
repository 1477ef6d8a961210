/*
 * Holds the player's coins, premium currency, double-coins flag, per-mission coin totals and
 * per-type free-coin flags, all written through to the store on each set. Integer getters treat a
 * cached 0 as not loaded and reread the store, and the double-coins flag uses the same dirty-flag
 * reload as the audio flags. ClearMissionData zeroes both mission totals through their setters, so
 * the store is cleared too.
 */
namespace PermanentData {
	
	public class CurrencyData {
		const string PLAYER_COINS_VALUE = "PlayerCoinsValue";
		const string DOUBLE_COINS = "DoubleCoins";
		const string PLAYER_PREMIUM_CURRENCY = "PlayerPremiumCurrency";
		
		const string PLAYER_COINS_IN_MISSION = "PlayerCoinsInMission";
		const string PLAYER_COINS_SPENT_IN_MISSION = "PlayerCoinsSpentInMission";
		const string FREEE_COINS_REWARDED = "FreeCoinsRewarded";
		
		int _playerCoins;
		bool _doubleCoins;
		int _playerPremiumCurrency;
		int _playerCoinsInMission;
		int _playerCoinsSpentInMission;
		
		/// <summary>
		/// Starts true so the first read of doubleCoins loads the stored value.
		/// </summary>
		bool doubleCoinsDirty = true;
		
		public CurrencyData() {}
		
		public IStoreDataService storeDataService { private get; set; }
		
		public int playerCoins {
			get {
				if(_playerCoins == 0) {
					_playerCoins = storeDataService.GetInt(PLAYER_COINS_VALUE);
				}
				return _playerCoins;
			}
			set {
				storeDataService.SetInt(PLAYER_COINS_VALUE, value);
				_playerCoins = value;
			}
		}
		
		public bool doubleCoins {
			get {
				if(_doubleCoins == false && doubleCoinsDirty) {
					_doubleCoins = storeDataService.GetInt(DOUBLE_COINS) == 0 ? false : true;
					doubleCoinsDirty = false;
				}
				
				return _doubleCoins;
			}
			set {
				int doubleCoins = value == true ? 1 : 0;
				storeDataService.SetInt(DOUBLE_COINS, doubleCoins);
				
				_doubleCoins = value;
				doubleCoinsDirty = true;
			}
		}
		
		public int playerPremiumCurrency {
			get {
				if(_playerPremiumCurrency == 0) {
					// Unlike the other reads, this one passes 5 as a second argument to GetInt.
					_playerPremiumCurrency = storeDataService.GetInt(PLAYER_PREMIUM_CURRENCY, 5);
				}
				return _playerPremiumCurrency;
			}
			set {
				storeDataService.SetInt(PLAYER_PREMIUM_CURRENCY, value);
				_playerPremiumCurrency = value;
			}
		}

		public int playerCoinsInMission {
			get {
				if(_playerCoinsInMission == 0) {
					_playerCoinsInMission = storeDataService.GetInt(PLAYER_COINS_IN_MISSION);
				} 
				return _playerCoinsInMission;
			}
			set {
				storeDataService.SetInt(PLAYER_COINS_IN_MISSION, value);
				_playerCoinsInMission = value;
			}
		}

		public int playerCoinsSpentInMission {
			get {
				if(_playerCoinsSpentInMission == 0) {
					_playerCoinsSpentInMission = storeDataService.GetInt(PLAYER_COINS_SPENT_IN_MISSION);
				}

				return _playerCoinsSpentInMission;
			}
			set {
				storeDataService.SetInt(PLAYER_COINS_SPENT_IN_MISSION, value);
				_playerCoinsSpentInMission = value;
			}
		}
		
		public void ClearMissionData() {
			playerCoinsInMission = 0;
			playerCoinsSpentInMission = 0;
		}

		public bool GetFreeCoinsRewarded(FreeCoinsTypes type) {
			// Each FreeCoinsTypes value has its own key, made of the constant followed by the enum
			// name; any nonzero stored value reads as rewarded.
			return storeDataService.GetInt(FREEE_COINS_REWARDED + type.ToString()) == 0 ? false : true;
		}

		/// <summary>
		/// Only ever stores 1, so nothing here clears a rewarded flag once it is set.
		/// </summary>
		public void SetFreeCoinsRewarded(FreeCoinsTypes type) {
			storeDataService.SetInt(FREEE_COINS_REWARDED + type.ToString(), 1);
		}
	}
}
