/*
 * Exposes all saved player data through one object by forwarding each property and method to one
 * of the PermanentData stores. OnInject creates every store and hands each the same injected
 * storeDataService, so all of them read and write one underlying store. Until OnInject runs, the
 * store fields are null and any forwarded call throws. The facade adds no caching or checks of its
 * own, so each member behaves exactly like the store it forwards to. ClearMissionData is the one
 * member that reaches across several stores.
 */
using UnityEngine;

// It suppose to persist on game data's range
public class PermanentDataService : IoC.IInitialize, IPermanentDataService {

	/// <summary>
	/// OnInject copies this reference into each store, so it must be set before OnInject runs;
	/// assigning it later does not reach stores already created.
	/// </summary>
	[IoC.Inject]
	public IStoreDataService storeDataService { private get; set; }
	
	#region RateAppData
	/// <summary>
	/// Each store field below stays null until OnInject assigns it.
	/// </summary>
	PermanentData.RateAppData rateAppData;
	#endregion

	#region LeaderboardStoreData
	PermanentData.LeaderboardStoreData leaderboardStoreData;
	#endregion

	#region AudioData
	PermanentData.AudioData audioData;
	#endregion

	#region DailyRewardData
	PermanentData.DailyRewardData dailyRewardData;
	#endregion

	#region PlayWithFriendsReminderData
	PermanentData.PlayWithFriendsReminderData playWithFriendsReminderData;
	#endregion

	#region TutorialData
	PermanentData.TutorialData tutorialData;
	#endregion

	#region CurrencyData
	PermanentData.CurrencyData currencyData;
	#endregion

	#region ScoreData
	PermanentData.ScoreData scoreData;
	#endregion

	#region AreaData
	PermanentData.AreaData areaData;
	#endregion

	#region ComboData
	PermanentData.ComboData comboData;
	#endregion

	#region MissionPositionData
	PermanentData.MissionPositionData missionPositionData;
	#endregion

	#region PlayerCharacterData
	PermanentData.PlayerCharacterData playerCharacterData;
	#endregion

	#region PlayerCutlassData
	PermanentData.PlayerCutlassData playerCutlassData;
	#endregion

	#region LanguageData
	PermanentData.LanguageData languageData;
	#endregion

	#region ActorDestroyData
	PermanentData.ActorDestroyData actorDestroyData;
	#endregion

	#region PowerUpData
	PermanentData.PowerUpData powerUpData;
	#endregion

	#region UnlockTokenData
	PermanentData.UnlockTokenData unlockTokenData;
	#endregion
	
	/// <summary>
	/// Construction does nothing; all stores are built in OnInject.
	/// </summary>
	public PermanentDataService() {}
	
	/// <summary>
	/// Each store is created and then given storeDataService. None depends on another, so the order
	/// here does not matter. Calling OnInject again replaces every store, discarding their cached
	/// values.
	/// </summary>
	public void OnInject() {
		rateAppData = new PermanentData.RateAppData();
		rateAppData.storeDataService = storeDataService;
		
		leaderboardStoreData = new PermanentData.LeaderboardStoreData();
		leaderboardStoreData.storeDataService = storeDataService;
		
		audioData = new PermanentData.AudioData();
		audioData.storeDataService = storeDataService;
		
		dailyRewardData = new PermanentData.DailyRewardData();
		dailyRewardData.storeDataService = storeDataService;
		
		playWithFriendsReminderData = new PermanentData.PlayWithFriendsReminderData();
		playWithFriendsReminderData.storeDataService = storeDataService;
		
		tutorialData = new PermanentData.TutorialData();
		tutorialData.storeDataService = storeDataService;
		
		currencyData = new PermanentData.CurrencyData();
		currencyData.storeDataService = storeDataService;
		
		scoreData = new PermanentData.ScoreData();
		scoreData.storeDataService = storeDataService;
		
		areaData = new PermanentData.AreaData();
		areaData.storeDataService = storeDataService;
		
		comboData = new PermanentData.ComboData();
		comboData.storeDataService = storeDataService;
		
		missionPositionData = new PermanentData.MissionPositionData();
		missionPositionData.storeDataService = storeDataService;
		
		playerCharacterData = new PermanentData.PlayerCharacterData();
		playerCharacterData.storeDataService = storeDataService;
		
		playerCutlassData = new PermanentData.PlayerCutlassData();
		playerCutlassData.storeDataService = storeDataService;
		
		languageData = new PermanentData.LanguageData();
		languageData.storeDataService = storeDataService;

		// ActorDestroyData builds its dictionaries in its constructor, so it needs nothing beyond
		// the store assignment.
		actorDestroyData = new PermanentData.ActorDestroyData();
		actorDestroyData.storeDataService = storeDataService;

		powerUpData = new PermanentData.PowerUpData();
		powerUpData.storeDataService = storeDataService;

		unlockTokenData = new PermanentData.UnlockTokenData();
		unlockTokenData.storeDataService = storeDataService;
	}
	
	// Rate App
	public bool rateApp {
		get { return rateAppData.rateApp; }
		set { rateAppData.rateApp = value; }
	}
	
	public int lastDisplayRateApp {
		get { return rateAppData.lastDisplayRateApp; }
		set { rateAppData.lastDisplayRateApp = value; }
	}
	
	// Leaderboard Login
	public bool leaderboardPreviousLogin {
		// Login flags are cached in LeaderboardStoreData and reloaded from the store only while
		// false and marked dirty.
		get { return leaderboardStoreData.leaderboardPreviousLogin; }
		set { leaderboardStoreData.leaderboardPreviousLogin = value; }
	}
	
	public bool achievementsPreviousLogin {
		get { return leaderboardStoreData.achievementsPreviousLogin; }
		set { leaderboardStoreData.achievementsPreviousLogin = value; }
	}
	
	// Audio
	public bool muteMusic {
		// Mute flags are persisted as 1 or 0 and cached the same way.
		get { return audioData.muteMusic; }
		set { audioData.muteMusic = value; }
	}
		
	public bool muteSoundEffects {
		get { return audioData.muteSoundEffects; }
		set { audioData.muteSoundEffects = value; }
	}
	
	// Daily Rewards
	public int lastLoggedIn {
		// Login values are written straight through; a value of 0 is reread from the store on each
		// get.
		get { return dailyRewardData.lastLoggedIn; }
		set { dailyRewardData.lastLoggedIn = value; }
	}
	
	public int consecutiveLogins {
		get { return dailyRewardData.consecutiveLogins; }
		set { dailyRewardData.consecutiveLogins = value; }
	}
	
	// Play With Friends Reminder
	public int lastPlayWithFriendsReminder {
		get { return playWithFriendsReminderData.lastPlayWithFriendsReminder; }
		set { playWithFriendsReminderData.lastPlayWithFriendsReminder = value; }
	}
	
	// Tutorial
	public bool playTutorial {
		get { return tutorialData.playTutorial; }
		set { tutorialData.playTutorial = value; }
	}
	
	// Currency
	public int playerCoins {
		// Every coin set is written to the store immediately, with no range check, so a negative
		// result is saved as given.
		get { return currencyData.playerCoins; }
		set { currencyData.playerCoins = value; }
	}
	
	public int playerCoinsInMission {
		get { return currencyData.playerCoinsInMission; }
		set { currencyData.playerCoinsInMission = value; }
	}
	
	public int playerCoinsSpentInMission {
		get { return currencyData.playerCoinsSpentInMission; }
		set { currencyData.playerCoinsSpentInMission = value; }
	}
	
	/// <summary>
	/// Setting writes 1 or 0 to the store and marks the cached flag for reload.
	/// </summary>
	public bool doubleCoins {
		get { return currencyData.doubleCoins; }
		set { currencyData.doubleCoins = value; }
	}
	
	public int playerPremiumCurrency {
		// When the cached amount is 0 the getter rereads the store, passing 5 as the second
		// argument to GetInt.
		get { return currencyData.playerPremiumCurrency; }
		set { currencyData.playerPremiumCurrency = value; }
	}
	
	//Free Coins
	public bool GetFreeCoinsRewarded(FreeCoinsTypes type) {
		// Free-coin flags are read from the store on every call, one key per FreeCoinsTypes value.
		return currencyData.GetFreeCoinsRewarded(type);
	}
	
	public void SetFreeCoinsRewarded(FreeCoinsTypes type) {
		currencyData.SetFreeCoinsRewarded(type);
	}
	
	// Score
	public int bestScore {
		get { return scoreData.bestScore; }
		set {scoreData.bestScore = value; }
	}
	
	public int totalEverScored {
		get { return scoreData.totalEverScored; }
		set { scoreData.totalEverScored = value; }
	}
	
	public int totalEverScoredInMission {
		get { return scoreData.totalEverScoredInMission; }
		set { scoreData.totalEverScoredInMission = value; }
	}
	
	// Area Data
	public int totalAmountOfAreasComplete {
		get { return areaData.totalAmountOfAreasComplete; }
		// The store is updated only if value exceeds the cached count; the cache takes value
		// either way.
		set { areaData.totalAmountOfAreasComplete = value; }
	}
	
	public int totalAmountOfAreasCompleteInMission {
		get { return areaData.totalAmountOfAreasCompleteInMission; }
		// Always written through; ClearMissionData sets it to 0.
		set { areaData.totalAmountOfAreasCompleteInMission = value; }
	}
	
	public int highestAmountOfAreasComplete {
		get { return areaData.highestAmountOfAreasComplete; }
		set { areaData.highestAmountOfAreasComplete = value; }
	}
	
	// Combo Data
	public int totalAmountOfMaxCombos {
		get { return comboData.totalAmountOfMaxCombos; }
		// Written to the store only when larger than the cached count.
		set { comboData.totalAmountOfMaxCombos = value; }
	}
	
	public int totalAmountOfMaxCombosInMission {
		get { return comboData.totalAmountOfMaxCombosInMission; }
		set { comboData.totalAmountOfMaxCombosInMission = value; }
	}
	
	// Mission Position
	public int GetScoreMisisonMultiplier() {
		// Returns missionSetPosition + 1, so position 0 gives a multiplier of 1.
		return missionPositionData.GetScoreMisisonMultiplier();
	}
	
	public int missionSetPosition {
		get { return missionPositionData.missionSetPosition; }
		set { missionPositionData.missionSetPosition = value; }
	}
	
	// Mission Goal
	public bool GetMissionGoalComplete(int goal) {
		// Each goal's flag is read from the store once and then served from MissionPositionData's
		// dictionary.
		return missionPositionData.GetMissionGoalComplete(goal);
	}
	
	public void SetMissionGoalComplete(int goal, bool complete) {
		// Writes 1 or 0 under the goal's key and updates the cached flag.
		missionPositionData.SetMissionGoalComplete(goal, complete);
	}
	
	// Player Character
	public string playerCharacter {
		// An empty cached selection is reread from the store on each get.
		get { return playerCharacterData.playerCharacter; }
		set { playerCharacterData.playerCharacter = value; }
	}
	
	public bool GetPlayerCharacterOwned(PlayerCharacterType character) {
		return playerCharacterData.GetPlayerCharacterOwned(character);
	}
	
	public void SetPlayerCharacterOwned(PlayerCharacterType character) {
		playerCharacterData.SetPlayerCharacterOwned(character);
	}
	
	// Player Cutlass
	public string playerCutlass {
		get { return playerCutlassData.playerCutlass; }
		set { playerCutlassData.playerCutlass = value; }
	}
	
	public bool GetPlayerCutlassOwned(PlayerCutlassType cutlassType) {
		return playerCutlassData.GetPlayerCutlassOwned(cutlassType);
	}
	
	public void SetPlayerCutlassOwned(PlayerCutlassType cutlassType) {
		// Like character ownership, cutlass ownership is stored as 1 and is never cleared through
		// this facade.
		playerCutlassData.SetPlayerCutlassOwned(cutlassType);
	}
	
	// Language
	public LanguageType language {
		get { return languageData.language; }
		// The language is saved as its integer enum value and reread while the cache is undefined.
		set { languageData.language = value; }
	}

	// Actor Destroyed Count
	public void EnumerateActorDestroyedCount(ActorType actorType) {
		// Raises both the lifetime and the mission count for actorType and saves both.
		actorDestroyData.EnumerateActorDestroyedCount(actorType);
	}
	
	public int GetActorTypeDestroyedCount(ActorType actorType) { 
		return actorDestroyData.GetActorTypeDestroyedCount(actorType);
	}
	
	public int GetActorTypeDestroyedInMissionCount(ActorType actorType) { 
		// Mission counts return to 0 after ClearMissionData, which zeroes every mission key.
		return actorDestroyData.GetActorTypeDestroyedInMissionCount(actorType);
	}

	// Power Up
	public void SetPowerUpUpgrade(PowerUp powerUp, PowerUpUpgrade upgrade) {
		powerUpData.SetPowerUpUpgrade(powerUp, upgrade);
	}

	public string GetPowerUpUpgrade(PowerUp powerUp) {
		return powerUpData.GetPowerUpUpgrade(powerUp);
	}

	public void SetSingleUseAmount(PowerUpSingleUse singleUse, int amount) {
		powerUpData.SetSingleUseAmount(singleUse, amount);
	}

	public int GetSingleUseAmount(PowerUpSingleUse singleUse) {
		return powerUpData.GetSingleUseAmount(singleUse);
	}

	public void EnumeratePowerUpCollected(InGamePowerUpType powerUp) {
		powerUpData.EnumeratePowerUpCollected(powerUp);
	}

	public int GetPowerUpCollected(InGamePowerUpType powerUp) {
		return powerUpData.GetPowerUpCollected(powerUp);
	}

	public int GetPowerUpCollectedInMission(InGamePowerUpType powerUp) {
		return powerUpData.GetPowerUpCollectedInMission(powerUp);
	}

	public int mysteryBoxPurchasedInMission {
		get{ return powerUpData.mysteryBoxPurchasedInMission;}
		set{ powerUpData.mysteryBoxPurchasedInMission = value;}
	}

	public int GetUnlockTokens(UnlockToken token) {
		return unlockTokenData.GetUnlockTokens(token);
	}

	public void SetUnlockTokens(UnlockToken token, int value) {
		unlockTokenData.SetUnlockTokens(token, value);
	}

	/// <summary>
	/// Resets mission-scoped data in six stores; the mission set position, mission goal flags and
	/// the remaining stores are left as they are.
	/// </summary>
	public void ClearMissionData() {
		actorDestroyData.ClearMissionData();
		areaData.ClearMissionData();
		comboData.ClearMissionData();
		currencyData.ClearMissionData();
		scoreData.ClearMissionData();
		powerUpData.ClearMissionData();
	}
}
