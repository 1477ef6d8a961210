/*
 * Tracks the player's coins. Persisted totals are read and written through the injected permanent
 * data service, and per-session counts are kept in memory. The increase, decrease and reset
 * methods change several counters together and broadcast COINS_UPDATE with the new total. A second
 * part maps each area object to the coin objects made for it, so pooled areas can find their coins
 * again.
 */
using UnityEngine;
using System.Collections.Generic;
using IoC;

public class CoinsModel
{
    [Inject]
    public IPermanentDataService permanentDataService { private get; set; }

    /// <summary>
    /// These three totals have private setters, so they change only through the methods below, and
    /// each change goes to permanent storage.
    /// </summary>
    public int playerCoins { 
        get {
            return permanentDataService.playerCoins;
        }
        private set {
            permanentDataService.playerCoins = value;
        }
    }
    public int playerCoinsInMission {
        get {
            return permanentDataService.playerCoinsInMission;
        }
        private set {
            permanentDataService.playerCoinsInMission = value;
        }
    }
    public int playerCoinsSpentInMission { 
        get {
            return permanentDataService.playerCoinsSpentInMission;
        }
        private set {
            permanentDataService.playerCoinsSpentInMission = value;
        }
    }

    // COINS YOU PICKED UP
    private int _sessionCoins;
    public int sessionCoins {
        get { return _sessionCoins; }
        private set { _sessionCoins = value; }
    }

    // Mission coins pick up
    private int _missionSessionCoins;
    public int missionSessionCoins {
        get { return _missionSessionCoins; }
        private set { _missionSessionCoins = value; }
    }

    public int coinsCollectedInCoinArea;

    /// <summary>
    /// Only DoubleCoins sets this, and it broadcasts DOUBLE_COINS_UPDATE only when the value
    /// becomes true.
    /// </summary>
    public bool doubleCoins {
        get {
            return permanentDataService.doubleCoins;
        }
        private set {
            permanentDataService.doubleCoins = value;
            if(value)
            {
                Messenger.Broadcast("DOUBLE_COINS_UPDATE");
            }
        }
    }

    public void IncreaseUserCoinAmount(int amount) {
        // Only increases are doubled. For example, amount 5 with doubleCoins on adds 10 to each of
        // the four counters.
        int multiplyer = (doubleCoins) ? 2 : 1;
        playerCoins += (amount * multiplyer);
        sessionCoins += (amount * multiplyer);
        playerCoinsInMission += (amount * multiplyer);
        missionSessionCoins += (amount * multiplyer);
        Messenger.Broadcast<int>("COINS_UPDATE", playerCoins);
    }

    /// <summary>
    /// A decrease is not multiplied and leaves the two mission-earned counters as they are; the
    /// spent counter grows instead.
    /// </summary>
    public void DecreaseUserCoinAmount(int amount) {
        playerCoins -= amount;
        sessionCoins -= amount;
        playerCoinsSpentInMission += amount;
        Messenger.Broadcast<int>("COINS_UPDATE", playerCoins);
    }

    /// <summary>
    /// This takes back the coins picked up this session. For example, with sessionCoins 30 and
    /// playerCoins 130, playerCoins becomes 100, the two mission counters each drop by 30, and
    /// sessionCoins becomes 0.
    /// </summary>
    public void ResetCoins() {
        playerCoins -= sessionCoins;
        playerCoinsInMission -= sessionCoins;
        missionSessionCoins -= sessionCoins;
        sessionCoins = sessionCoins - sessionCoins;
        Messenger.Broadcast<int>("COINS_UPDATE", playerCoins);
    }

    public void DoubleCoins() {
        doubleCoins = true;
    }

    public void ClearSessionData() {
        missionSessionCoins = 0;
    }

    // COIN OBJECTS

    // a map to have a list of coins objects per area. since the generated areas use pooling,
    // this allows for keeping track of all the coins that were generated for a specific area, 
    // which allows for keeping track of where each of those coins are.
    // when then need to be recollected later on.
    private Dictionary<GameObject, List<GameObject>> coinObjects = new Dictionary<GameObject, List<GameObject>>();
    public CoinToCreate endAreaCoinToCreate;

    /// <summary>
    /// The list for an area is created the first time a coin is added to it.
    /// </summary>
    public void AddCoinObject(GameObject coin, GameObject area) {
        if (!coinObjects.ContainsKey(area)) {
            coinObjects[area] = new List<GameObject>();
        }
        coinObjects[area].Add(coin);
    }

    public List<GameObject> GetAllCoins(GameObject area) {
        return (coinObjects.ContainsKey(area)) ? coinObjects[area] : null;
    }

    public int CoinObjectCount(GameObject area) {
        return (coinObjects.ContainsKey(area)) ? coinObjects[area].Count : 0;
    }

    /// <summary>
    /// Returns null for an unknown area, but an out-of-range pos on a known area throws.
    /// </summary>
    public GameObject GetCoinAtPosition(int pos, GameObject area) {
        return (coinObjects.ContainsKey(area)) ? coinObjects[area][pos] : null;
    }

    public bool IsCoin(GameObject coin, GameObject area) {
        return (coinObjects.ContainsKey(area)) ? coinObjects[area].Contains(coin) : false;
    }
    public void RemoveCoinObject(GameObject coin, GameObject area) {
        if (coinObjects.ContainsKey(area)) {
            coinObjects[area].Remove(coin);
        }
    }
    /// <summary>
    /// Empties the area's list but keeps its key, so CoinObjectCount then returns 0 instead of
    /// looking up a missing area.
    /// </summary>
    public void ClearCoinObjects(GameObject area) {
        if (coinObjects.ContainsKey(area)) {
            coinObjects[area].Clear();
        }
    }
}
