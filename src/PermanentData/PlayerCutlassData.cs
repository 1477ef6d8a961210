/*
 * Stores the selected cutlass as a string and an owned flag per PlayerCutlassType, keyed by the
 * constant plus the enum name. The selection is cached and reread while empty. Ownership is not
 * cached and can only be set, never cleared, here.
 */
namespace PermanentData {
	
	public class PlayerCutlassData {
		const string PLAYER_CUTLASS_VALUE = "PlayerCutlassValue";
		const string PLAYER_CUTLASS_OWNED = "PlayerCutlassOwned";
		
		string _playerCutlass = string.Empty;
		
		public PlayerCutlassData() {}
		
		public IStoreDataService storeDataService { private get; set; }
		
		public string playerCutlass {
			get {
				if(string.IsNullOrEmpty(_playerCutlass)) {
					_playerCutlass = storeDataService.GetString(PLAYER_CUTLASS_VALUE);
				}
				
				return _playerCutlass;
			}
			set {
				storeDataService.SetString(PLAYER_CUTLASS_VALUE, value);
				_playerCutlass = value;
			}
		}
		
		public bool GetPlayerCutlassOwned(PlayerCutlassType cutlassType) {
			return storeDataService.GetInt(PLAYER_CUTLASS_OWNED + cutlassType.ToString()) == 0 ? false : true;
		}
		
		public void SetPlayerCutlassOwned(PlayerCutlassType cutlassType) {
			storeDataService.SetInt(PLAYER_CUTLASS_OWNED + cutlassType.ToString(), 1);
		}
	}
}
