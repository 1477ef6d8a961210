/*
 * Persists power-up state through an injected store, with an in-memory dictionary or field in
 * front of each value. A getter returns the cached value if present, otherwise it reads the store
 * and caches the result; setters and counters write both cache and store. Upgrades and single-use
 * amounts are cached by prefixed string key, collection counts by enum value. Each collected
 * power-up raises a lifetime count and a per-mission count, and ClearMissionData resets only the
 * per-mission values. storeDataService must be set before any member is used.
 */
using System.Collections.Generic;

namespace PermanentData
{
	public class PowerUpData
	{
		private const string POWER_UP_UPGRADES = "POWER_UP_UPGRADES_";
		private const string POWER_UP_SINGLE_USE = "POWER_UP_SINGLE_USE_";
		private const string POWER_UP_COLLECTED = "POWER_UP_COLLECTED_";
		private const string POWER_UP_COLLECTED_IN_MISSION = "POWER_UP_COLLECTED_IN_MISSION_";
		private const string MYSTERY_BOX_PURCHASED_IN_MISSION = "MYSTERY_BOX_PURCHASED_IN_MISSION";
		private Dictionary<string, string> powerUpUpgrades = new Dictionary<string, string>();
		private Dictionary<string, int> powerUpSingleUse = new Dictionary<string, int>();
		private Dictionary<InGamePowerUpType, int> powerUpCollected;
		private Dictionary<InGamePowerUpType, int> powerUpCollectedInMission;
		private int _mysteryBoxPurchasedInMission;

		public PowerUpData()
		{
			// Both collection maps use comparers from InGamePowerUpTypeEnumComparer in place of
			// default enum equality, while store keys are still built from the enum name.
			powerUpCollected = new Dictionary<InGamePowerUpType, int>(InGamePowerUpTypeEnumComparer.dataInstance);
			powerUpCollectedInMission = new Dictionary<InGamePowerUpType, int>(InGamePowerUpTypeEnumComparer.dataMissionInstance);
		}

		public IStoreDataService storeDataService { private get; set; }

		public void SetPowerUpUpgrade(PowerUp powerUp, PowerUpUpgrade upgrade)
		{
			// The key is the prefix plus the enum name, so a member named X gives
			// POWER_UP_UPGRADES_X; the upgrade is saved as its name.
			string powerUpUpgradesKey = POWER_UP_UPGRADES + powerUp.ToString();
			string powerUpUpgradesValue = upgrade.ToString();
			powerUpUpgrades[powerUpUpgradesKey] = powerUpUpgradesValue;
			storeDataService.SetString(powerUpUpgradesKey, powerUpUpgradesValue);
		}

		public string GetPowerUpUpgrade(PowerUp powerUp)
		{
			string powerUpUpgradesKey = POWER_UP_UPGRADES + powerUp.ToString();
			if (powerUpUpgrades.ContainsKey(powerUpUpgradesKey))
			{
				return powerUpUpgrades[powerUpUpgradesKey];
			}
			// Whatever the store returns for a missing key is cached too, so the store is read
			// only once per key.
			string powerUpUpgradesValue = storeDataService.GetString(powerUpUpgradesKey);
			powerUpUpgrades[powerUpUpgradesKey] = powerUpUpgradesValue;
			return powerUpUpgradesValue;
		}

		public void SetSingleUseAmount(PowerUpSingleUse singleUse, int amount)
		{
			string powerUpSingleUseKey = POWER_UP_SINGLE_USE + singleUse.ToString();
			powerUpSingleUse[powerUpSingleUseKey] = amount;
			storeDataService.SetInt(powerUpSingleUseKey, powerUpSingleUse[powerUpSingleUseKey]);
		}

		public int GetSingleUseAmount(PowerUpSingleUse singleUse)
		{
			string powerUpSingleUseKey = POWER_UP_SINGLE_USE + singleUse.ToString();
			if (powerUpSingleUse.ContainsKey(powerUpSingleUseKey))
			{
				return powerUpSingleUse[powerUpSingleUseKey];
			}
			int powerUpSingleUseAmount;
			// The cutlass starts at 3 when nothing is stored; every other single-use starts at the
			// store's default.
			if (singleUse == PowerUpSingleUse.Cutlas)
			{
				powerUpSingleUseAmount = storeDataService.GetInt(powerUpSingleUseKey, 3);
			}
			else
			{
				powerUpSingleUseAmount = storeDataService.GetInt(powerUpSingleUseKey);
			}
			powerUpSingleUse[powerUpSingleUseKey] = powerUpSingleUseAmount;
			return powerUpSingleUseAmount;
		}

		public void EnumeratePowerUpCollected(InGamePowerUpType powerUp)
		{
			string key = POWER_UP_COLLECTED + powerUp.ToString();
			if (!powerUpCollected.ContainsKey(powerUp))
			{
				powerUpCollected[powerUp] = storeDataService.GetInt(key);
			}
			// For example, if the store holds 4 and the cache is empty, the count loads 4, rises
			// to 5 and 5 is written back; the mission count is then raised the same way.
			int value = ++powerUpCollected[powerUp];
			storeDataService.SetInt(key, value);
			EnumeratePowerUpCollectedInMission(powerUp);
		}

		public int GetPowerUpCollected(InGamePowerUpType powerUp)
		{
			string key = POWER_UP_COLLECTED + powerUp.ToString();
			if (powerUpCollected.ContainsKey(powerUp))
			{
				return powerUpCollected[powerUp];
			}
			int value = storeDataService.GetInt(key);
			powerUpCollected[powerUp] = value;
			return value;
		}

		private void EnumeratePowerUpCollectedInMission(InGamePowerUpType powerUp)
		{
			string key = POWER_UP_COLLECTED_IN_MISSION + powerUp.ToString();
			if (!powerUpCollectedInMission.ContainsKey(powerUp))
			{
				powerUpCollectedInMission[powerUp] = storeDataService.GetInt(key);
			}
			int value = ++powerUpCollectedInMission[powerUp];
			storeDataService.SetInt(key, value);
		}

		public int GetPowerUpCollectedInMission(InGamePowerUpType powerUp)
		{
			if(powerUpCollectedInMission.ContainsKey(powerUp))
			{
				return powerUpCollectedInMission[powerUp];
			}
			string key = POWER_UP_COLLECTED_IN_MISSION + powerUp.ToString();
			int value = storeDataService.GetInt(key);
			powerUpCollectedInMission[powerUp] = value;
			return value;
		}

		public void ClearMissionData()
		{
			// Zeroes the stored mission count of every enum value, not just the cached ones, so
			// counts left from an earlier session are reset too.
			System.Array enums = System.Enum.GetValues(typeof(InGamePowerUpType));
			foreach(InGamePowerUpType powerUp in enums)
			{
				string key = POWER_UP_COLLECTED_IN_MISSION + powerUp.ToString();
				storeDataService.SetInt(key, 0);
			}
			// Clearing the cache makes the next read load the zeros just written.
			powerUpCollectedInMission.Clear();
			mysteryBoxPurchasedInMission = 0;
		}

		public int mysteryBoxPurchasedInMission
		{
			get
			{
				// Zero doubles as not loaded, so while the count is zero every read goes back to
				// the store.
				if (_mysteryBoxPurchasedInMission == 0)
				{
					_mysteryBoxPurchasedInMission = storeDataService.GetInt(MYSTERY_BOX_PURCHASED_IN_MISSION);
				}
				return _mysteryBoxPurchasedInMission;
			}
			set
			{
				storeDataService.SetInt(MYSTERY_BOX_PURCHASED_IN_MISSION, value);
				_mysteryBoxPurchasedInMission = value;
			}
		}

	}
}
