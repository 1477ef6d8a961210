/*
 * Score multiplier power-up, lasting 10 s plus upgrade and character extra time.
 */
using UnityEngine;

public class PowerUpMultiplierCommand : AbstractPowerUpCommand
{
	const int LENGTH_OF_ITEM = 10;

	[IoC.Inject]
	public PlayerModel playerModel { private get; set; }

	[IoC.Inject]
	public PlayerCharactersModel playerCharactersModel { private get; set; }

	public override void Execute()
	{
		int powerUpLength = powerUpUpgradeModel.GetExtraTimeBasedOnUpgrade(PowerUp.Multiplier);
		PlayerCharacterType characterType = playerModel.playerCharacter.playerCharacterType;
		int characterExtraTime = playerCharactersModel.CurrentCharacterPowerUpExtraTime(characterType, PowerUp.Multiplier);

		model.multiplier = PowerUpInUse.InUse;
		model.powerUpLengthInSeconds = LENGTH_OF_ITEM + powerUpLength + characterExtraTime;
		model.iconType = "Powerup_X2";

		// Broadcast after the flag is set, so listeners read the multiplier as active.
		Messenger.Broadcast(ConstantMessages.MULTIPLIER_UPDATE);

		base.Execute();
	}

	protected override void FinishPowerUp()
	{
		model.multiplier = PowerUpInUse.NotInUse;
		// The same update message is used on finish, sent after the flag is cleared, so listeners
		// read it as inactive.
		Messenger.Broadcast(ConstantMessages.MULTIPLIER_UPDATE);

		base.FinishPowerUp();
	}
}
