/*
 * Coin magnet power-up. Its length adds upgrade and character extra time to the base, for example
 * 10 + 2 + 3 = 15 s. On start it touches every coin in the current area that has not been touched
 * yet, with model.coinMagnet already set to InUse.
 */
using UnityEngine;

public class PowerUpCoinMagnetCommand : AbstractPowerUpCommand
{
	const int LENGTH_OF_ITEM = 10;

	[IoC.Inject]
	public CoinsModel coinsModel { private get; set; } 

	[IoC.Inject]
	public PlayerModel playerModel { private get; set; }

	[IoC.Inject]
	public PlayerCharactersModel playerCharactersModel { private get; set; }

	public override void Execute()
	{
		int powerUpLength = powerUpUpgradeModel.GetExtraTimeBasedOnUpgrade(PowerUp.CoinMagnet);
		PlayerCharacterType characterType = playerModel.playerCharacter.playerCharacterType;
		int characterExtraTime = playerCharactersModel.CurrentCharacterPowerUpExtraTime(characterType, PowerUp.CoinMagnet);

		model.coinMagnet = PowerUpInUse.InUse;
		model.powerUpLengthInSeconds = LENGTH_OF_ITEM + powerUpLength + characterExtraTime;
		model.iconType = "Powerup_CoinMagnet";

		// Runs before base.Execute, so existing coins are collected before the activation
		// broadcast.
		CollectExistingCoins();
		base.Execute();
	}

	void CollectExistingCoins()
	{
		GameObject currentArea = generateAreaModel.currentArea.gameObject;

		// A null list means no coins are registered for this area, and the loop is skipped.
		if(coinsModel.GetAllCoins(currentArea) != null)
		{
			foreach(GameObject coin in coinsModel.GetAllCoins(currentArea))
			{
				CoinTouchObject coinTouchObject = coin.GetComponent<CoinTouchObject>();

				// Already-touched coins are skipped, so Touched runs at most once per coin here.
				if(!coinTouchObject.touched)
					coinTouchObject.Touched();
			}
		}
	}

	protected override void FinishPowerUp()
	{
		model.coinMagnet = PowerUpInUse.NotInUse;

		base.FinishPowerUp();
	}
}
