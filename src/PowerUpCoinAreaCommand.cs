/*
 * Coin-area power-up. It marks coinArea in use, sets a length of 10 s plus upgrade time, resets
 * the coin-area coin count and starts the coin-rush audio before the base timer runs. On finish,
 * if the area is still moving, FINISH_COIN_AREA waits for the next DRAW_NEW_AREA.
 */
using UnityEngine;

public class PowerUpCoinAreaCommand : AbstractPowerUpCommand
{
	const int LENGTH_OF_ITEM = 10;

	[IoC.Inject]
	public CoinsModel coinModel { private get; set; }

	public override void Execute()
	{
		var powerUpLength = powerUpUpgradeModel.GetExtraTimeBasedOnUpgrade(PowerUp.CoinArea);

		model.coinArea = PowerUpInUse.InUse;
		model.powerUpLengthInSeconds = LENGTH_OF_ITEM + powerUpLength;
		model.iconType = "Powerup_CoinFarmer";
		coinModel.coinsCollectedInCoinArea = 0;

		Messenger.Broadcast<AudioType>(ConstantMessages.PLAY_AUDIO, AudioType.ExplodingBarrel);
		Messenger.Broadcast(ConstantMessages.COIN_AREA);
		Messenger.Broadcast(ConstantMessages.PLAY_COIN_RUSH_MUSIC);

		base.Execute();
	}

	protected override void FinishPowerUp()
	{
		model.coinArea = PowerUpInUse.NotInUse;
		Messenger.Broadcast(ConstantMessages.STOP_COIN_RUSH_MUSIC);

		if(!generateAreaModel.movingArea)
			Messenger.Broadcast(ConstantMessages.FINISH_COIN_AREA);
		else
			Messenger.AddListener(ConstantMessages.DRAW_NEW_AREA, PlayerFinishedMoving);

		base.FinishPowerUp();
	}

	void PlayerFinishedMoving()
	{
		// Removing itself first keeps later area draws from finishing the coin area again.
		Messenger.RemoveListener(ConstantMessages.DRAW_NEW_AREA, PlayerFinishedMoving);
		Messenger.Broadcast(ConstantMessages.FINISH_COIN_AREA);
	}
}
