/*
 * Holds the player's scene objects and spawn values, and resolves the selected character and
 * cutlass from the permanent data service. Each selection property caches a record taken from
 * PlayerCharactersModel or PlayerCutlassModel, parsing the stored enum name on the first read.
 * When no name is stored, the property stores a default instead: erric for the character and
 * Wooden for the cutlass. Setting either property updates the cache and the stored name together,
 * so both models must already hold their records before the first read.
 */
using UnityEngine;
using IoC;

public class PlayerModel{

    public GameObject playerPrefab;
    public GameObject playerCurrentCutlass;
    public GameObject playerInGame;
    public GameObject playerInGameHammer;
    public GameObject playerInGameCutlass;
    public GameObject playerInGamePistol;

    [Inject]
    public IPermanentDataService permanentDataService{ private get; set; }

    [Inject]
    public PlayerCharactersModel playerCharactersModel{ private get; set; }

    [Inject]
    public PlayerCutlassModel playerCutlassModel{ private get; set; }

    private Transform _playerTransform;
    public Transform playerTransform{
        get{
            // Cached on first access, so playerInGame must be set before then. Later reassignments
            // of playerInGame are not picked up.
            return _playerTransform ?? (_playerTransform = playerInGame.transform);
        }
    }

    private PlayerCharacter _playerCharacter;
    public PlayerCharacter playerCharacter{
        get{ 
            // With no stored name, erric is selected and written back, so later reads parse that
            // name instead of applying the default again.
            if(string.IsNullOrEmpty(permanentDataService.playerCharacter)){
                _playerCharacter = playerCharactersModel.GetPlayerCharacter(PlayerCharacterType.erric);
                permanentDataService.playerCharacter = _playerCharacter.playerCharacterType.ToString();
            }
            if(_playerCharacter == null){
                // Enum.Parse is called with ignoreCase true, so a stored name in any letter case
                // resolves. A name that is not in the enum throws.
                PlayerCharacterType playerCharacterType = (PlayerCharacterType)System.Enum.Parse(typeof(PlayerCharacterType), permanentDataService.playerCharacter, true);
                _playerCharacter = playerCharactersModel.GetPlayerCharacter(playerCharacterType);
            }
            return _playerCharacter;
        }
        set{
            _playerCharacter = value;
            permanentDataService.playerCharacter = _playerCharacter.playerCharacterType.ToString();
        }
    }

    private PlayerCutlass _playerCutlass;
    public PlayerCutlass playerCutlass{
        get{ 
            if(string.IsNullOrEmpty(permanentDataService.playerCutlass)){
                _playerCutlass = playerCutlassModel.GetPlayerCutlass(PlayerCutlassType.Wooden);
                permanentDataService.playerCutlass = _playerCutlass.type.ToString();
            }

            if(_playerCutlass == null){
                PlayerCutlassType playerCutlassType = (PlayerCutlassType)System.Enum.Parse(typeof(PlayerCutlassType), permanentDataService.playerCutlass, true);
                _playerCutlass = playerCutlassModel.GetPlayerCutlass(playerCutlassType);
                
            }
            return _playerCutlass;
        }
        set{
            _playerCutlass = value;
            permanentDataService.playerCutlass = _playerCutlass.type.ToString();
        }
    }
    public float xpos;
    public float ypos;
    public float zpos = -4.25f;
    public Vector3 position = new Vector3(0,0,-4.25f);
    public float introZpos = -1f;
    public float playerYRotate = 180f;
    public float characterSelectRotateX = 270f;

}
