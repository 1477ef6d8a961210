/*
 * Bomb projectile power-up, lasting 10 s plus upgrade time, with no character extra time.
 */
using UnityEngine;

public class PowerUpPlayerProjectileBombCommand : AbstractPowerUpCommand
{
	const int LENGTH_OF_ITEM = 10;

	[IoC.Inject]
	public PlayerProjectileModel playerProjectileModel { private get; set; }

	[IoC.Inject]
	public ObjectPoolModel objectPoolModel { private get; set; }

	public override void Execute()
	{
		int powerUpLength = powerUpUpgradeModel.GetExtraTimeBasedOnUpgrade(PowerUp.PlayerProjectileBomb);

		model.playerProjectileBomb = PowerUpInUse.InUse;
		model.powerUpLengthInSeconds = LENGTH_OF_ITEM + powerUpLength;
		model.iconType = "Powerup_Bomb";

		playerProjectileModel.projectileType = PlayerProjectileType.Bomb;

		// The same message goes out on start and on finish, each time after
		// model.playerProjectileBomb has changed.
		Messenger.Broadcast(ConstantMessages.ADD_ENVIRONMENT_POWER_UP_BOMB);

		base.Execute();
	}

	protected override void FinishPowerUp()
	{
		// Finish returns the projectile to Cork before the flag is cleared.
		playerProjectileModel.projectileType = PlayerProjectileType.Cork;
		model.playerProjectileBomb = PowerUpInUse.NotInUse;

		Messenger.Broadcast(ConstantMessages.ADD_ENVIRONMENT_POWER_UP_BOMB);
		base.FinishPowerUp();
	}
}
