/*
 * Hammer power-up. It sets the bombs-and-shields flag and a length of 10 s plus upgrade and
 * character extra time, remembers the player's current cutlass type and swaps the weapon to the
 * hammer. On finish it restores the remembered type.
 */
using UnityEngine;

public class PowerUpDestroyBombAndShieldCommand : AbstractPowerUpCommand
{
	const int LENGTH_OF_ITEM = 10;

	[IoC.Inject]
	public PlayerModel playerModel { private get; set; }

	[IoC.Inject]
	public PlayerCharactersModel playerCharactersModel { private get; set; }

	/// <summary>
	/// Filled in Execute before the hammer swap, so FinishPowerUp puts back the weapon held at
	/// activation.
	/// </summary>
	PlayerCutlassType cutlass;

	public override void Execute()
	{
		int powerUpLength = powerUpUpgradeModel.GetExtraTimeBasedOnUpgrade(PowerUp.DestoryBombsAndShields);
		PlayerCharacterType characterType = playerModel.playerCharacter.playerCharacterType;
		int characterExtraTime = playerCharactersModel.CurrentCharacterPowerUpExtraTime(characterType, PowerUp.DestoryBombsAndShields);

		model.destoryBombsAndShields = PowerUpInUse.InUse;
		model.powerUpLengthInSeconds = LENGTH_OF_ITEM + powerUpLength + characterExtraTime;
		model.iconType = "Powerup_Hammer";

		Messenger.Broadcast(ConstantMessages.POWER_UP_DESTROY_BOMB_AND_SHIELD_START);
		cutlass = playerModel.playerCutlass.type;

		Messenger.Broadcast(ConstantMessages.UPDATE_PLAYER_CUTLASS, PlayerCutlassType.Hammer);
		base.Execute();
	}

	protected override void FinishPowerUp()
	{
		model.destoryBombsAndShields = PowerUpInUse.NotInUse;
		// Restored after the flag is cleared and before the finish message and the base stop
		// broadcasts.
		Messenger.Broadcast(ConstantMessages.UPDATE_PLAYER_CUTLASS, cutlass);
		Messenger.Broadcast(ConstantMessages.POWER_UP_DESTROY_BOMB_AND_SHIELD_FINISH);
		base.FinishPowerUp();
	}
}
