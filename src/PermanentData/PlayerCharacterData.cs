/*
 * Stores the selected character as a string and an owned flag per PlayerCharacterType. The
 * selection is reread from the store while its cache is null or empty. Ownership is read from the
 * store on every call, keyed by the constant plus the enum name, and is only ever set to 1.
 */
namespace PermanentData {
	
	public class PlayerCharacterData {
		const string PLAYER_CHARACTER_VALUE = "PlayerCharacterValue";
		const string PLAYER_CHARACTER_OWNED = "PlayerCharacterOwned";
		
		string _playerCharacter = string.Empty;
		
		public PlayerCharacterData() {}
		
		public IStoreDataService storeDataService { private get; set; }
		
		public string playerCharacter {
			get {
				if(string.IsNullOrEmpty(_playerCharacter)) {
					_playerCharacter = storeDataService.GetString(PLAYER_CHARACTER_VALUE);
				}
				
				return _playerCharacter;
			}
			set {
				storeDataService.SetString(PLAYER_CHARACTER_VALUE, value);
				_playerCharacter = value;
			}
		}
		
		public bool GetPlayerCharacterOwned(PlayerCharacterType character) {
			return storeDataService.GetInt(PLAYER_CHARACTER_OWNED + character.ToString()) == 0 ? false : true;
		}
		
		public void SetPlayerCharacterOwned(PlayerCharacterType character) {
			storeDataService.SetInt(PLAYER_CHARACTER_OWNED + character.ToString(), 1);
		}
	}
}
