/*
 * One-hit power-up. It switches the player's projectile to OneHit for 10 s plus upgrade and
 * character extra time.
 */
using UnityEngine;

public class PowerUpEnemiesDieOnOneHitCommand : AbstractPowerUpCommand
{
	const int LENGTH_OF_ITEM = 10;

	[IoC.Inject]
	public PlayerProjectileModel playerProjectileModel { private get; set; }

	[IoC.Inject]
	public PlayerCharactersModel playerCharactersModel { private get; set; }

	[IoC.Inject]
	public PlayerModel playerModel { private get; set; }

	public override void Execute()
	{
		int powerUpLength = powerUpUpgradeModel.GetExtraTimeBasedOnUpgrade(PowerUp.EnemiesDieOnOneHit);
		PlayerCharacterType characterType = playerModel.playerCharacter.playerCharacterType;
		int characterExtraTime = playerCharactersModel.CurrentCharacterPowerUpExtraTime(characterType, PowerUp.EnemiesDieOnOneHit);

		model.enemiesDieOnOneHit = PowerUpInUse.InUse;
		model.powerUpLengthInSeconds = LENGTH_OF_ITEM + powerUpLength + characterExtraTime;
		model.iconType = "Powerup_One_Hit";

		// Set before base.Execute, so the projectile is already changed when the activation
		// broadcast goes out.
		playerProjectileModel.projectileType = PlayerProjectileType.OneHit;
		base.Execute();
	}

	protected override void FinishPowerUp()
	{
		// Finish always sets Cork, whatever projectile type was active before Execute.
		playerProjectileModel.projectileType = PlayerProjectileType.Cork;
		model.enemiesDieOnOneHit = PowerUpInUse.NotInUse;
		base.FinishPowerUp();
	}
}
