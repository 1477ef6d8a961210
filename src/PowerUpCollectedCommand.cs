/*
 * Turns a collected in-game power-up type into its activation message name. It records the pickup
 * in the model and then broadcasts that message, so the controller's listener for it starts the
 * matching command.
 */
using UnityEngine;

public class PowerUpCollectedCommand : Command.ICommand
{
	[IoC.Inject]
	public PowerUpModel powerUpModel { private get; set; }

	public InGamePowerUpType inGamePowerUpType { private get; set; }

	public void Execute()
	{
		// A type without a case below, such as None, keeps this empty message, and it is still
		// recorded and broadcast.
		string message = string.Empty;

		switch(inGamePowerUpType)
		{
			case InGamePowerUpType.Cutlass: 					message = ConstantMessages.POWER_UP_CUTLAS; break;
			case InGamePowerUpType.EnemiesDieOnOneHit: 			message = ConstantMessages.POWER_UP_ENEMIES_DIE_ON_ONE_HIT; break;
			case InGamePowerUpType.DestroyBombAndShield: 		message = ConstantMessages.POWER_UP_DESTROY_BOMB_AND_SHIELD; break;
			case InGamePowerUpType.CoinAreas: 					message = ConstantMessages.POWER_UP_COIN_AREA; break;
			case InGamePowerUpType.CoinMagnet: 					message = ConstantMessages.POWER_UP_COIN_MAGNET; break;
			case InGamePowerUpType.MysteryBox: 					message = ConstantMessages.POWER_UP_MYSTERY_BOX; break;
			case InGamePowerUpType.Ruby: 						message = ConstantMessages.POWER_UP_RUBY; break;
			case InGamePowerUpType.Mulitplier:					message = ConstantMessages.POWER_UP_MULTIPLIER; break;
			case InGamePowerUpType.PlayerProjectileBomb:		message = ConstantMessages.POWER_UP_PLAYER_PROJECTILE_BOMB; break;
		}

		// Recording comes first, so the model has counted the pickup before any listener runs the
		// power-up.
		powerUpModel.EnumeratePowerUpCollected(inGamePowerUpType);
		Messenger.Broadcast(message);
	}
}
