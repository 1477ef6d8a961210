/*
 * Spawns in-game power-ups: both Create overloads map the type to a pool key through GetTypeName,
 * then CreatePowerUp fetches that pooled object. CreatePowerUp parents the object to the current
 * generated area, places it and initialises its InGamePowerUp. Without a position, placement is
 * left to whatever listens for the "ADD_TO_RANDOM_POSITION" message.
 */
using IoC;
using UnityEngine;

public class InGamePowerUpFactory : IPowerUpFactory
{
	[Inject]
	public PowerUpModel powerUpModel
	{
		private get;
		set;
	}

	[Inject]
	public IGenerateAreaModel generateAreaModel
	{
		private get;
		set;
	}

	public IActor Create(InGamePowerUpType type)
	{
		string typeName = this.GetTypeName(type);
		// The zero vector is ignored because manualPosition is false.
		return this.CreatePowerUp(typeName, type, Vector3.zero, false);
	}

	public IActor Create(InGamePowerUpType type, Vector3 position)
	{
		string typeName = this.GetTypeName(type);
		return this.CreatePowerUp(typeName, type, position, true);
	}

	/// <summary>
	/// Returns the pool key for a power-up type; a type with no case here leaves the result as
	/// string.Empty, which is still passed to the pool.
	/// </summary>
	private string GetTypeName(InGamePowerUpType type)
	{
		string result = string.Empty;
		switch (type)
		{
		case InGamePowerUpType.Cutlass:
			result = "PowerUpCutlas";
			break;
		case InGamePowerUpType.EnemiesDieOnOneHit:
			result = "PowerUpEnemiesDieOnOneHit";
			break;
		case InGamePowerUpType.DestroyBombAndShield:
			result = "PowerUpDestroyBombAndShield";
			break;
		case InGamePowerUpType.CoinAreas:
			result = "PowerUpCoinArea";
			break;
		case InGamePowerUpType.CoinMagnet:
			result = "PowerUpCoinMagnet";
			break;
		case InGamePowerUpType.MysteryBox:
			result = "PowerUpMysteryBox";
			break;
		case InGamePowerUpType.Ruby:
			result = "PowerUpRuby";
			break;
		case InGamePowerUpType.Mulitplier:
			result = "PowerUpMultiplier";
			break;
		case InGamePowerUpType.PlayerProjectileBomb:
			result = "PowerUpPlayerProjectileBomb";
			break;
		}
		return result;
	}

	private IActor CreatePowerUp(string poolName, InGamePowerUpType type, Vector3 position, bool manualPosition)
	{
		GameObject powerUpObject = ObjectPoolModel.instance.GetObjectForType(poolName, false);
		// Parenting comes first, so the local position written below is relative to the current
		// area.
		powerUpObject.transform.parent = this.generateAreaModel.currentArea;
		if (!manualPosition)
		{
			Messenger.Broadcast<GameObject>("ADD_TO_RANDOM_POSITION", powerUpObject);
		}
		else
		{
			// Only x and z come from the argument; y keeps the object's world-space height, now
			// written as a local value.
			powerUpObject.transform.localPosition = new Vector3(position.x, powerUpObject.transform.position.y, position.z);
		}
		InGamePowerUp powerUp = powerUpObject.GetComponent<InGamePowerUp>();
		powerUp.powerUpModel = this.powerUpModel;
		powerUp.inGamePowerUpType = type;
		powerUp.Init();
		return powerUp;
	}
}
