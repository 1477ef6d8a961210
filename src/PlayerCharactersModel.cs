/*
 * Keeps the in-memory list of character records and answers lookups and per-character bonuses
 * against it. Records are added one at a time through AddPlayerCharacter. Lookups and OwnCharacter
 * scan the list in insertion order and act on the first record with a matching type, so a later
 * record with the same type is never reached. Owning a character sets the in-memory flag and
 * persists ownership through the permanent data service in the same step. The bonus methods depend
 * only on the type passed in, not on the list.
 */
using System.Collections.Generic;
using IoC;

public class PlayerCharactersModel{

    [Inject]
    public IPermanentDataService permanentDataService{ private get; set; }

    /// <summary>
    /// GetAllPlayerCharacters hands out this same list rather than a copy, so changes made by a
    /// caller change the model.
    /// </summary>
    private List<PlayerCharacter> playerCharacters = new List<PlayerCharacter>();
    /// <summary>
    /// Kept only in this instance and never persisted, so the misa gift is granted once per model
    /// instance.
    /// </summary>
    private bool givenFirstFree = false;

    public void AddPlayerCharacter(PlayerCharacter playerCharacter){
        playerCharacters.Add(playerCharacter);
    }

    public PlayerCharacter GetPlayerCharacter(PlayerCharacterType playerCharacterType){
        foreach(PlayerCharacter playerCharacter in playerCharacters){
            if(playerCharacter.playerCharacterType == playerCharacterType){
                return playerCharacter;
            }
        }
        return null;
    }

    public List<PlayerCharacter> GetAllPlayerCharacters(){
        return playerCharacters;
    }

    /// <summary>
    /// When no record has the type, nothing is flagged and nothing is persisted.
    /// </summary>
    public void OwnCharacter(PlayerCharacterType playerCharacterType){
        foreach(PlayerCharacter playerCharacter in playerCharacters){
            if(playerCharacter.playerCharacterType == playerCharacterType){
                playerCharacter.isOwned = true;
                permanentDataService.SetPlayerCharacterOwned(playerCharacterType);
                break;
            }
        }
    }

    public int PlayerOwnCount(){
        int owned = 0;
        foreach(PlayerCharacter playerCharacter in playerCharacters){
            if(playerCharacter.isOwned){
                owned++;
            }
        }
        return owned;
    }

    /// <summary>
    /// Returns 3 only when the character and the power-up form one of the four listed pairs. For
    /// example, ricki with Multiplier gives 3, while ricki with CoinMagnet gives 0.
    /// </summary>
    public int CurrentCharacterPowerUpExtraTime(PlayerCharacterType type, PowerUp powerUp){
        if(type == PlayerCharacterType.alice && powerUp == PowerUp.EnemiesDieOnOneHit)
            return 3;
        if(type == PlayerCharacterType.wally && powerUp == PowerUp.DestoryBombsAndShields)
            return 3;
        if(type == PlayerCharacterType.captinBeard && powerUp == PowerUp.CoinMagnet)
            return 3;
        if(type == PlayerCharacterType.ricki && powerUp == PowerUp.Multiplier)
            return 3;
        return 0;
    }

    public int CurrentCharacterMultiplierBoost(PlayerCharacterType type){
        if(type == PlayerCharacterType.bamboo)
            return 2;
        return 0;
    }

    /// <summary>
    /// Returns true only on the first call with misa for this instance. The call itself sets the
    /// flag, so merely asking uses up the gift.
    /// </summary>
    public bool CurrentCharacterPremiumCurrencyGivenFirstFree(PlayerCharacterType type){
        if(type == PlayerCharacterType.misa && !givenFirstFree){
            givenFirstFree = true;
            return true;
        }
        return false;
    }

}
