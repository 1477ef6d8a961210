/// <summary>
/// Player profile: rate-app, login and mute settings, coin and premium balances, scores, area and
/// combo counts, mission progress, and ownership of characters, cutlasses, upgrades, single-use
/// items and tokens. Many counters come in pairs, one overall and one with an InMission suffix,
/// such as totalEverScored and totalEverScoredInMission. EnumerateActorDestroyedCount and
/// EnumeratePowerUpCollected take only a type and no amount, while SetSingleUseAmount and
/// SetUnlockTokens take an explicit value. The selected character and cutlass are strings, with
/// ownership kept per enum value, and GetPowerUpUpgrade returns a string although SetPowerUpUpgrade
/// takes a PowerUpUpgrade.
/// </summary>
public interface IPermanentDataService 
{
	bool rateApp { get; set; }
	int lastDisplayRateApp { get; set; }
	
	bool leaderboardPreviousLogin { get; set; }
	bool achievementsPreviousLogin { get; set; }

	bool muteMusic{ get; set; }
	bool muteSoundEffects{ get; set; }

	int lastLoggedIn{ get ; set ; }
	int consecutiveLogins{ get; set; }
	int lastPlayWithFriendsReminder{ get; set; }
	
	bool playTutorial{ get; set; }

	int playerCoins{ get; set; }
	int playerCoinsInMission{ get; set; }
	int playerCoinsSpentInMission{ get; set; }	
	bool doubleCoins{ get; set; }
	int playerPremiumCurrency{ get; set; }

	bool GetFreeCoinsRewarded( FreeCoinsTypes type );
	void SetFreeCoinsRewarded( FreeCoinsTypes type );

	int bestScore{ get; set; }
	int totalEverScored {get; set; }
	int totalEverScoredInMission {get; set; }

	int totalAmountOfAreasComplete { get; set; }
	int totalAmountOfAreasCompleteInMission { get; set; }
	int highestAmountOfAreasComplete { get; set; }

	int totalAmountOfMaxCombos { get; set; }
	int totalAmountOfMaxCombosInMission { get; set;}

	int missionSetPosition { get; set; }
	int GetScoreMisisonMultiplier();

	bool GetMissionGoalComplete( int goal );
	void SetMissionGoalComplete( int goal, bool complete );

	string playerCharacter{ get; set; }
	bool GetPlayerCharacterOwned( PlayerCharacterType character );
	void SetPlayerCharacterOwned( PlayerCharacterType character );
	
	string playerCutlass{ get; set; }
	bool GetPlayerCutlassOwned( PlayerCutlassType cutlassType );
	void SetPlayerCutlassOwned( PlayerCutlassType cutlassType );

	LanguageType language { get; set; }

	void EnumerateActorDestroyedCount( ActorType actorType );
	int GetActorTypeDestroyedCount( ActorType actorType );
	int GetActorTypeDestroyedInMissionCount( ActorType actorType );
			
	void SetPowerUpUpgrade( PowerUp powerUp, PowerUpUpgrade upgrade );
	string GetPowerUpUpgrade( PowerUp powerUp );
	
	void SetSingleUseAmount( PowerUpSingleUse singleUse, int amount );
	int GetSingleUseAmount( PowerUpSingleUse singleUse );
	
	void EnumeratePowerUpCollected( InGamePowerUpType powerUp );
	int GetPowerUpCollected( InGamePowerUpType powerUp );
	int GetPowerUpCollectedInMission( InGamePowerUpType powerUp );
	int mysteryBoxPurchasedInMission{ get; set; }

	int GetUnlockTokens( UnlockToken token );
	void SetUnlockTokens( UnlockToken token, int value );

	void ClearMissionData();
}
